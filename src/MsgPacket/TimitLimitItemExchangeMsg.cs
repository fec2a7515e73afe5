/*
 * Builds the TimitLimitItemExchangeMsg request; the value given to SetExchangeAction is sent under
 * the key dest_item_id, set before Send.
 */
namespace MsgPacket
{
    public class TimitLimitItemExchangeMsg : Packet
    {
        public TimitLimitItemExchangeMsg()
            : base("TimitLimitItemExchangeMsg")
        {
        }

        public void SetExchangeAction(int value)
        {
            data["dest_item_id"] = value;
        }
    }
}
