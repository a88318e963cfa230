/*
 * Converter built on AbstractGit whose ChangeScript returns an empty string.
 */
using OfficeOpenXml;
using Newtonsoft.Json;
using Server.System;

namespace Server.Git {
    public class XlsxToJson : AbstractGit {
        #region 체인지할 스트립트 이름
        public override string ChangeScript() {
            return "";
        }
        #endregion
    }
}
