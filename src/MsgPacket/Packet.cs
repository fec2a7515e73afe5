using System;
using LitJson;
using XYGame;

namespace MsgPacket
{
    /// <summary>
    /// A message to the server: its id and its fields. Send puts it on the connection.
    /// </summary>
    public class Packet : IDisposable
    {
        protected readonly JsonData data = new JsonData();

        public Packet(string id)
        {
            data["id"] = id;
        }

        public void Send()
        {
            NetClient.Send(data);
        }

        public void Dispose()
        {
        }
    }
}
