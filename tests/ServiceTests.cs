/*
 * Tests that each service parses its JSON into its own request type with the matching Protocol
 * command. Process must answer with the success JSON.
 */
using Server.Service;
using Server.System;
using Xunit;

namespace Server.Tests {
    public class ServiceTests {
        [Fact]
        public void ServicesParseTheirRequestsAndAnswerSuccess() {
            Assert.Equal(Protocol.Test, Assert.IsType<AwakeTestReq>(new AwakeTest().Request("{\"cmd\":0}")).cmd);
            Assert.Equal(Protocol.AddUser, Assert.IsType<AddUserReq>(new AddUser().Request("{\"cmd\":1}")).cmd);
            // A Downlode request counts as complete only with version. The next test drops it and
            // expects IsReceivedAllField to be false.
            DownlodeReq req = Assert.IsType<DownlodeReq>(new Downlode().Request("{\"cmd\":100,\"version\":\"1.0\"}"));
            Assert.Equal(Protocol.Downlode, req.cmd);
            Assert.True(req.IsReceivedAllField());

            foreach (AbstractService service in new AbstractService[] { new AwakeTest(), new AddUser(), new Downlode() })
                Assert.Equal("{\"message\":null,\"status\":200}", service.Process());
        }

        [Fact]
        public void DownlodeRequestWithoutVersionIsIncomplete() {
            Assert.False(new Downlode().Request("{\"cmd\":100}").IsReceivedAllField());
        }
    }
}
