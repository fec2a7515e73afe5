using LitJson;

namespace MsgPacket
{
    /// <summary>
    /// The plain request that MainPlayer's requests share: an id and named values.
    /// </summary>
    public class Request : Packet
    {
        public Request(string id)
            : base(id)
        {
        }

        public Request Set(string key, int value)
        {
            data[key] = value;
            return this;
        }

        public Request Set(string key, string value)
        {
            data[key] = value;
            return this;
        }
    }
}
