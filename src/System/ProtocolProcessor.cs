/*
 * Entry point for each API request. The path Github goes to the webhook handler. Any other path is
 * logged as a DynamicData row in the local database and answered with a success status JSON. Init
 * creates the Downlode and AddUser services, and addProtocol gives each of them its own Crypto.
 */
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Primitives;
using Server.SQL;
using Server.Service;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Routing.Constraints;
using Microsoft.AspNetCore.Routing.Matching;
using Microsoft.EntityFrameworkCore;
using Org.BouncyCastle.Utilities.Encoders;

namespace Server.System {
    public class ProtocolProcessor {
        public static string cryptoData;
        public static string version;

        #region API 접속

        public static string Process(HttpContext context) {
            string ret;
            var request = context.Request;

            if(request == null) {
                return new ErrorResp { status = (int)Error.success }.ToJson();
            }

            string method = request.Method;
            string path = request.Path.Value.Substring(1);
            if (path == "Github") {
                return GItWebhook.Process(context);
            }
            if(method != "GET") {
                // The call is waited on synchronously, so the request thread blocks until it ends.
                // It runs before Query is read.
                request.StringBodyToQueryAsync().GetAwaiter().GetResult();
            }
            var param = request.Query;
            ret = new ErrorResp { status = (int)Error.success }.ToJson();

            // Each request adds one row, with index Error.None (0), the path without its slash as
            // the name, and the serialized query as data. Insert saves at once.
            new DynamicDataSQL().Insert(new DynamicData {
                data = JsonConvert.SerializeObject(param),
                name = path,
                index = (int)Error.None
            });
            return ret;
        }
        #endregion
        #region 시작 시 초기화

        public static void Init() {
            addProtocol(new Downlode());
            addProtocol(new AddUser());
        }
        #endregion

        public static void addProtocol(AbstractService abstractService) {
            // Each service receives a separate Crypto instance.
            abstractService.crypto = new Crypto();
        }
    }

    public static class HttpRequestExtensions {
        // Reads the body as a string, such as user=b&pw=1, and makes it the request's query.
        public static async Task StringBodyToQueryAsync(this HttpRequest request) {
            using StreamReader reader = new StreamReader(request.Body);
            request.Query = new QueryCollection(QueryHelpers.ParseQuery(await reader.ReadToEndAsync()));
        }
    }
}
