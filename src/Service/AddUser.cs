/*
 * Service for the AddUser protocol. Process returns a success status JSON without reading any
 * request, and Request parses JSON into AddUserReq, handed back as Req.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Server.SQL;
using Server.System;

namespace Server.Service {
    public class AddUser : AbstractService {
        public override Protocol ProtocolValue() {
            return Protocol.AddUser;
        }

        public override string Process() {
            return new ErrorResp { status = (int)Error.success }.ToJson();
        }

        public override Req Request(string json) {
            return JsonConvert.DeserializeObject<AddUserReq>(json);
        }
    }
}
