/*
 * Service for the Downlode protocol (100). Process returns a success status JSON, and Request
 * parses JSON into DownlodeReq, whose version field decides completeness.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Server.SQL;
using Server.System;

namespace Server.Service {
    public class Downlode : AbstractService {
        public override Protocol ProtocolValue() {
            return Protocol.Downlode;
        }

        public override string Process() {
            return new ErrorResp { status = (int)Error.success }.ToJson();
        }

        public override Req Request(string json) {
            return JsonConvert.DeserializeObject<DownlodeReq>(json);
        }
    }
}
