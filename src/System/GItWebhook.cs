/*
 * Answers webhook calls with one shared success response built by Init. Process returns that JSON
 * whether or not a request is present, so Init must run first or successResp is still null.
 */
using System.Diagnostics;
using System.Threading;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace Server.System {
    public class GItWebhook {
        public static bool isUpdate;
        public static Thread thread;
        public static ErrorResp successResp;

        #region API 접속

        public static string Process(HttpContext context) {
            var req = context.Request;

            if (req == null) {
                return successResp.ToJson();
            }

            return successResp.ToJson();
        }
        #endregion
        #region 시작 시 초기화

        public static void Init() {
            successResp = new ErrorResp();

            successResp.status = (int)Error.success;
        }
        #endregion
    }
}
