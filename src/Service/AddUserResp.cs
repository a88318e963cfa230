/*
 * AddUser response with no fields beyond the inherited status.
 */
namespace Server.Service {
    public class AddUserResp : Server.System.Resp {
    }
}
