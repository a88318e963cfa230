/*
 * Defines the status codes, the protocol numbers and the request, response and exception bases.
 * Each response serializes itself with Newtonsoft.Json, and ErrorResp copies its status and
 * message from a RuntimeException.
 */
using System;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Newtonsoft.Json;

public enum Error {
    RuntimeException = -1,
    None = 0,
    success = 200,
    notFound = 404,
    unknown = 500,
    crypto = 800,
    nodata = 900,
}

public enum Protocol {
    Test = 0,
    AddUser = 1,
    Downlode = 100,
}

namespace Server.System {
    public abstract class Req {
        public Protocol cmd;

        public virtual bool IsReceivedAllField() {
            // The default is false, so a request type that does not override this reports missing
            // fields.
            return false;
        }
    }
    public abstract class Resp {
        public int status;

        public virtual string ToJson() {
            // The object is serialized by its runtime type, so subclass fields such as message
            // appear in the JSON.
            return JsonConvert.SerializeObject(this);
        }
    }

    public class ErrorResp : Resp {
        public string message;

        public ErrorResp(RuntimeException ex) {
            status = (int)ex.status;
            message = ex.Message;
        }
        public ErrorResp() {

        }
    }

    public class RuntimeException : Exception {
        public Error status;
    }
}
