/*
 * AddUser request that always reports every field as received.
 */
using Server.System;

namespace Server.Service {
    public class AddUserReq : Req {
        public override bool IsReceivedAllField() {
            return true;
        }
    }
}
