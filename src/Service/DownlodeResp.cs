/*
 * Downlode response carrying version and data strings besides status.
 */
namespace Server.Service {
    public class DownlodeResp : Server.System.Resp {
        #region send data
        public string version;
        public string data;
        #endregion
    }
}
