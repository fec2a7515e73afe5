/*
 * Builds the TlPayBackMsg request; SetIndex stores the chosen index under the key index before
 * Send.
 */
namespace MsgPacket
{
    public class TlPayBackMsg : Packet
    {
        public TlPayBackMsg()
            : base("TlPayBackMsg")
        {
        }

        public void SetIndex(int value)
        {
            data["index"] = value;
        }
    }
}
