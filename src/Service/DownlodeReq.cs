/*
 * Downlode request that counts as complete only when version is neither null nor empty.
 */
using Server.System;

namespace Server.Service {
    public class DownlodeReq : Req {
        #region received data
        public string version;
        #endregion

        public override bool IsReceivedAllField() {
            return !string.IsNullOrEmpty(version);
        }
    }
}
