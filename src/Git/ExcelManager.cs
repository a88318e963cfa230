/*
 * The other part of ExcelManager: Init loads the spreadsheets from the folder that holds
 * STATICS.URL.
 */
using System.IO;
using Server.System;

namespace Server.Git {
    partial class ExcelManager {
        #region 초기화
        public bool Init() {
            return ExcelLoad(Path.GetDirectoryName(STATICS.URL));
        }
        #endregion
    }
}
