/*
 * Builds the ChooseCamp request; call SetCamp to add the chosen camp before Send.
 */
namespace MsgPacket
{
    public class ChooseCamp : Packet
    {
        public ChooseCamp()
            : base("ChooseCamp")
        {
        }

        public void SetCamp(int value)
        {
            data["camp"] = value;
        }
    }
}
