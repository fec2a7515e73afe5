/*
 * Builds the SinglePayMsg request; SetIndex stores the chosen index under the key index before
 * Send.
 */
namespace MsgPacket
{
    public class SinglePayMsg : Packet
    {
        public SinglePayMsg()
            : base("SinglePayMsg")
        {
        }

        public void SetIndex(int value)
        {
            data["index"] = value;
        }
    }
}
