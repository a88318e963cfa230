/*
 * AwakeTest response with no fields beyond the inherited status.
 */
namespace Server.Service {
    public class AwakeTestResp : Server.System.Resp {
    }
}
