/*
 * Row shape for logged requests: numeric index, name and serialized data.
 */
namespace Server.SQL {
    public class DynamicData {
        public int id { get; set; }
        public int index { get; set; }
        public string name { get; set; }
        public string data { get; set; }
    }
}
