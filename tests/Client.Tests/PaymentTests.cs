/*
 * Drives the recharge window, the order and receipt flows, the recharge reward tiers and the
 * balance query through the Game test harness, then checks the UI and the messages the client
 * sent. Each test calls Game.Start, opens a view and lets Game.Pump or Game.Until advance the
 * client before reading labels. Game.Push feeds server messages in, and Game.Sent and Game.Field
 * read back what the client sent. The tests share static singletons such as RechargeView.Instance,
 * MainPlayer.Instance and Global, so a change made to Global in one step is still in place for the
 * steps after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PaymentTests
{
    /// <summary>
    /// Exact text of the failure box shown when an order cannot be paid. The buy and card steps
    /// wait for a box with this text, so any change to that client text must be copied here.
    /// </summary>
    const string PayFailed = "儲值失敗，請聯繫客服wechat：gamesupport01，或發送客戶郵件support@mail.example";

    /// <summary>
    /// The rows come back in hierarchy order, which is the display order the sequence assertions
    /// compare against.
    /// </summary>
    static RechargeItem[] TopUps(RechargeView view)
    {
        return view.RechargeItemContainer.GetComponentsInChildren<RechargeItem>();
    }

    [Fact]
    public void RechargeWindowListsTheTopUpsTheTiersAndTheVipProgress()
    {
        Game.Start();
        RechargeView.OpenRechargeView();
        RechargeView view = RechargeView.Instance;
        // Game.Pump(50) advances the harness so the rows and tiers exist before they are read.
        Game.Pump(50);
        Assert.Equal(new[] { "300", "60", "600", "3280" }, TopUps(view).Select(i => i.goldLabel.text));
        Assert.Equal(new[] { "累计充值200元宝", "累计充值5000元宝" }, view.RewardItemContainer.GetComponentsInChildren<ChargeRewardItem>().Select(r => r.amountLabel.text));
        Assert.True(view.VIPLevelLabel.gameObject.activeSelf);
        // 300 of a 500 threshold gives a slider value of 0.6, compared to three decimals, and the
        // lack label names the 200 still missing (500 - 300).
        Assert.Equal(0.6f, view.SliderProgress.sliderValue, 3);
        Assert.Equal("300/500", view.lblProgress.text);
        Assert.Equal("再充值200元宝可升级到VIP2", view.LackGoldLabel.text);
        Assert.True(view.RechagePannel.activeSelf && !view.RewardPannel.activeSelf);

        // Property pushes change player values the rows depend on: type 16 with value 20 puts a
        // days-left tip on the first row, and type 17 with value 2 removes the 60 row.
        Game.Push("{'id':'Property','sn':1,'type':16,'value':20}");
        Assert.Equal("剩余20天", TopUps(view)[0].tipLabel.text);
        Game.Push("{'id':'Property','sn':1,'type':17,'value':2}");
        Assert.Equal(new[] { "300", "600", "3280" }, TopUps(view).Select(i => i.goldLabel.text));

        // The view is deactivated before each reopen so that the static open call runs its show
        // path again on the same Instance.
        view.gameObject.SetActive(false);
        RechargeView.OpenRechargeAward();
        Assert.True(view.RewardPannel.activeSelf && !view.RechagePannel.activeSelf);
        // After a type 13 push with value 4, the reopened view treats progress as complete: the
        // progress text is empty, the slider is full and the lack label is hidden.
        Game.Push("{'id':'Property','sn':1,'type':13,'value':4}");
        view.gameObject.SetActive(false);
        RechargeView.OpenRechargeView();
        Assert.Equal(string.Empty, view.lblProgress.text);
        Assert.Equal(1f, view.SliderProgress.sliderValue);
        Assert.False(view.LackGoldLabel.gameObject.activeSelf);
        Assert.Equal(new[] { "300", "600", "3280" }, TopUps(view).Where(i => i.gameObject.activeSelf).Select(i => i.goldLabel.text));

        // With edition_type 4, opening sends a RequestOrderId and leaves the window closed. The
        // value is set back to 0 so the later steps see the default edition.
        Global.edition_type = 4;
        view.gameObject.SetActive(false);
        RechargeView.OpenRechargeView();
        Game.Until(() => Game.Sent("RequestOrderId").Count == 1);
        Assert.False(view.gameObject.activeSelf);
        Global.edition_type = 0;

        // On a cross map the open is refused with COMMON_CROSS_OPERATE_DENY. The push back to map
        // 1 lets the later loads through.
        Game.Push("{'id':'EnterMap','map':57,'cross':true}");
        RechargeView.OpenRechargeView();
        Assert.Equal(Game.Text(ErrorCodes.COMMON_CROSS_OPERATE_DENY), Game.Prompt);
        Assert.False(view.gameObject.activeSelf);
        Game.Push("{'id':'EnterMap','map':1}");

        // Game.Load builds a fresh view from the changed config. Without award data the three
        // remaining top-ups still list and a prompt reports the missing data; without pay config
        // no rows are built at all.
        Global.config.pay.award = null;
        Assert.Equal(3, TopUps(Game.Load<RechargeView>()).Length);
        Assert.Equal("没有充值奖励的数据配置！", Game.Prompt);
        Global.config.pay = null;
        Assert.Empty(TopUps(Game.Load<RechargeView>()));
        Game.NoErrors();
    }

    [Fact]
    public void BuyingATopUpOrdersPaysAndIsRefusedWithoutCredit()
    {
        Game.Start();
        RechargeView.OpenRechargeView();
        RechargeView view = RechargeView.Instance;
        Game.Pump(50);
        // Buying sends exactly one RequestOrderId, whose amount and channel fields are checked.
        // The failure box is dismissed through OnFirstClick before the next payment.
        Game.Send(TopUps(view)[2], "OnBuy");
        Game.Until(() => Game.Box != null && Game.Box.textLabel.text == PayFailed);
        string order = Game.Sent("RequestOrderId").Single();
        Assert.Equal(new[] { "60", "lb" }, new[] { "amount", "channel" }.Select(k => Game.Field(order, k)));
        Game.Send(Game.Box, "OnFirstClick");

        // The card payment shows the loading veil while the order is pending and hides it once the
        // failure box appears. Its order is the second RequestOrderId, with amount 0 on the mycard
        // channel.
        Game.Send(view, "LBPayMyCard");
        GameObject veil = UnityEngine.Object.FindObjectOfType<GameMessgeUI>().loading;
        Assert.True(veil.activeSelf);
        Game.Until(() => Game.Box != null && Game.Box.textLabel.text == PayFailed);
        Assert.False(veil.activeSelf);
        Assert.Equal(new[] { "0", "mycard" }, new[] { "amount", "channel" }.Select(k => Game.Field(Game.Sent("RequestOrderId")[1], k)));
        // Neither failed payment moves the player's amount or vipValue from 200 and 300.
        Assert.Equal(200, MainPlayer.Instance.amount);
        Assert.Equal(300, MainPlayer.Instance.vipValue);
        Game.NoErrors();
    }

    [Fact]
    public void AReceiptIsCheckedByTheServerAndAnsweredNotPaid()
    {
        Game.Start();
        // SendMessage calls the handlers on MsgLBObj the way the SDK would, each with a
        // transaction id.
        GameObject sdk = GameObject.Find("MsgLBObj");
        sdk.SendMessage("OnPaySuccess", "tx-1");
        // Each receipt becomes a RequestVerification carrying its transaction. The answer is
        // PAY_NOT_PAID, so after a final pump the amount is still 200.
        Game.Until(() => Game.Prompt == Game.Text(ErrorCodes.PAY_NOT_PAID));
        sdk.SendMessage("OnRepaireOrder", "tx-2");
        Game.Until(() => Game.Sent("RequestVerification").Count == 2);
        Assert.Equal(new[] { "tx-1", "tx-2" }, Game.Sent("RequestVerification").Select(r => Game.Field(r, "transaction")));
        Game.Pump();
        Assert.Equal(200, MainPlayer.Instance.amount);
        Game.NoErrors();
    }

    [Fact]
    public void ClaimingARewardTierMarksItAndRedrawsTheList()
    {
        Game.Start();
        RechargeView.OpenRechargeAward();
        RechargeView view = RechargeView.Instance;
        Game.Pump(50);
        ChargeRewardItem[] tiers = view.RewardItemContainer.GetComponentsInChildren<ChargeRewardItem>();
        // At the start only the 200 tier's claim button is enabled. Claiming it sends
        // RequestChargeAward with amount 200, marks 200 as received on MainPlayer and hides the
        // row, leaving one tier.
        Assert.True(tiers[0].claimButton.isEnabled);
        Assert.False(tiers[1].claimButton.isEnabled);
        Game.Send(tiers[0], "OnClaim");
        Game.Until(() => !tiers[0].gameObject.activeSelf);
        Assert.Equal("200", Game.Field(Game.Sent("RequestChargeAward").Single(), "amount"));
        Assert.True(MainPlayer.Instance.IsRcvdChargeAward(200));
        Assert.Equal(1, ChargeRewardItem.GetItemCount());
        Game.NoErrors();
    }

    /// <summary>
    /// Receives the balance through a Unity message named OnBalance. The value -1 means no answer
    /// has arrived yet, and that is what the waits poll for.
    /// </summary>
    class BalanceReceiver : MonoBehaviour
    {
        public int balance = -1;
        void OnBalance(int value) { balance = value; }
    }

    [Fact]
    public void BalanceQueryIsSignedSentToTheSettingsAddressAndReadsUnpaid()
    {
        Game.Start();
        // BalanceService listens at the balance_url of the current ServerSetting, keeps each
        // request in Received and answers with its Balance.
        BalanceService service = new BalanceService(ServerSetting.Current.balance_url);
        service.Start();
        BalanceReceiver receiver = new GameObject("receiver", typeof(BalanceReceiver)).GetComponent<BalanceReceiver>();
        new SDKTools.RequestQQWXBalance("app1", "key1", "open1", "token1", "pay1", "pf1", "pfkey1", "sid1", "stype1", receiver.gameObject, "OnBalance").Send();
        Game.Until(() => receiver.balance >= 0);
        Assert.Equal(0, receiver.balance);
        // A recorded request splits on '|'. The first part must carry appid, openkey and a
        // non-empty sig; the second holds the session fields and the URL-encoded path
        // %2Fmpay%2Fget_balance_m.
        string[] request = service.Received.Single().Split('|');
        Assert.Contains("appid=app1", request[0]);
        Assert.Contains("openkey=token1", request[0]);
        Assert.Matches("sig=[^&]+", request[0]);
        Assert.Equal("session_id=sid1; session_type=stype1; org_loc=%2Fmpay%2Fget_balance_m", request[1]);

        // Balance is set to 500 and the receiver is reset to -1 before a second request, which
        // shows that the value is read from the response.
        service.Balance = 500;
        receiver.balance = -1;
        new SDKTools.RequestQQWXBalance("app1", "key1", "open1", "token1", "pay1", "pf1", "pfkey1", "sid1", "stype1", receiver.gameObject, "OnBalance").Send();
        Game.Until(() => receiver.balance >= 0);
        Assert.Equal(500, receiver.balance);
    }
}
