/*
 * Service for protocol Test (0). Process returns a success status JSON without reading any
 * request, and Request parses JSON into AwakeTestReq, handed back as Req.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Server.SQL;
using Server.System;

namespace Server.Service {
    public class AwakeTest : AbstractService {
        public override Protocol ProtocolValue() {
            return Protocol.Test;
        }

        public override string Process() {
            return new ErrorResp { status = (int)Error.success }.ToJson();
        }

        public override Req Request(string json) {
            return JsonConvert.DeserializeObject<AwakeTestReq>(json);
        }
    }
}
