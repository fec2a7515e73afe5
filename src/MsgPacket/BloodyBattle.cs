namespace MsgPacket
{
    /// <summary>
    /// Asks to enter the bloody battle.
    /// </summary>
    public class BloodyBattle : Packet
    {
        public BloodyBattle()
            : base("BloodyBattle")
        {
        }
    }
}
