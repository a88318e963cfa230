/*
 * Base contract for services: a protocol value, processing, and request parsing from JSON.
 */
namespace Server.System {
    public abstract class AbstractService {
        public Crypto crypto;
        public abstract Protocol ProtocolValue();
        public abstract string Process();
        public abstract Req Request(string json);
    }
}
