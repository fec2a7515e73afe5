/*
 * Connects the game's GamePlatform abstraction to LBSdk. A single GameObject that survives scene
 * loads hosts this component. Its overrides forward login, player tracking and payment calls to
 * LBSdk, while its public single-string methods pass results back to GamePL. The static payType
 * field is shared state: MyCardPay, GashTWPay and GashHKPay set it before asking GamePL for an
 * order id, and PayAsyn later reads it to pick the SDK payment call.
 */
using UnityEngine;
using _lbsdk;

internal class LBUnity : GamePlatform
{
    private const string AppKey = "none";

    /// <summary>
    /// PayAsyn acts only for gashtw, gashhk, mycard and lb, so with this initial value it makes no
    /// SDK call.
    /// </summary>
    public static ChargeChannel payType = ChargeChannel.etw;

    /// <summary>
    /// Each call makes a new MsgLBObj object that is kept across scene loads and returns the
    /// attached component.
    /// </summary>
    public static GamePlatform CreateGameLBObject(){
        GameObject obj = new GameObject("MsgLBObj");
        GameObject.DontDestroyOnLoad(obj);
        return obj.AddComponent<LBUnity>();
    }
    
    //GamePlatform浠ｇ悊瀹炵幇
    public override AccountType GetAccountType() {
        return AccountType.lb;
    } 

    public override ChargeChannel GetPayChannel()
    { 
        return payType;
    }

    public override string GetAppKey() {
        return AppKey;
    }

    public override void Setup() {
        // Reports success at once, without any SDK call.
        GamePL.OnSetupDone(true);
    }
    public override void ShowLoginWindow() {
        
        LBSdk.Login();
	}
    
    public override void LogOut() {
        base.LogOut();
        GamePL.OnCancelLogin();
    }

    public override void Exit()
    {
    }

    public override void PlayerLogin() {
        LBSdk.UpLoadLogin(MainPlayer.Instance.Account);
    }
    public override void PlayerCreate(string name) {
        
        LBSdk.TrackPlayerCreate(name);
    }

    /// <summary>
    /// The account, password and address go to the LB-specific strategy unchanged.
    /// </summary>
    public override LoginStrategy CreateLoginStrategy(string IP, ushort port, string account, string pwd) {
        return new LoginStrategy_LB(IP, port, account, pwd);
    }


    public override void PayAsyn(string order_id, int amount, int yuanbao, string server_id)
    {
        // The Gash and MyCard branches use only order_id; amount matters only for the lb branch,
        // and yuanbao and server_id are unused.
        if (payType == ChargeChannel.gashtw)
        {//TW
            LBSdk.GashTWPay(order_id);
        }
        else if (payType == ChargeChannel.gashhk)
        {//HK
            LBSdk.GashHKPay(order_id);
        }
        else if (payType == ChargeChannel.mycard)
        {//TW
            LBSdk.MyCardPay(order_id);
        }
        else if (payType == ChargeChannel.lb)
        {
            // The product id is looked up from the amount for the lb account type.
            string productId = MiscPayConfig.TryGetProductId(amount, AccountType.lb);
            LBSdk.Pay(productId, order_id);
        }
    }

    /// <summary>
    ///login succeed
    /// </summary>
    /// <param name="result">token</param>
    public void OnLoginSuccess(string result) {

        base.LogOut();

        // The token is stored before GamePL.OnLoginSuccess runs, so it is already set when GamePL
        // handles the success.
        AddParamString("token", result);
        GamePL.OnLoginSuccess();
    }

    /// <summary>
    ///login cancel
    /// </summary>
    /// <param name="result"></param>
    public void OnCancelLogin(string result) {

        GamePL.OnCancelLogin();
    }

    /// <summary>
    ///crystal purchased successfully
    /// </summary>
    /// <param name="result">transactionId</param>
    public void OnPaySuccess(string result)
    {
        // Verification is requested with the transaction id before success is reported.
        GamePL.RequestVerification(result);
        GamePL.OnPaySuccess();
    }

    /// <summary>
    ///crystal purchased failed
    /// </summary>
    /// <param name="result"></param>
	public void OnPayFailed(string result) {
        // The result argument is ignored; the player only sees a fixed message box with an OK
        // button.
        CommonMsgBoxUI.CreateCommonMsgBox(null, " ", "儲值失敗，請聯繫客服wechat：gamesupport01，或發送客戶郵件support@mail.example", ErrorCodes.GetText(ErrorCodes.COMMON_OK));
    }

    /// <summary>
    ///verification order
    /// </summary>
    /// <param name="result"></param>
    public void OnRepaireOrder(string result)
    {
        // Sends the order id for verification without reporting a new payment success.
        GamePL.RequestVerification(result);
    }
    
    /// <summary>
    ///consumed 
    /// </summary>
    /// <param name="transitionId">transitionId</param>
    public static void Consume(string transitionId)
    {
        // long.Parse throws on text that is not a number or does not fit in a long; for example
        // "12345" becomes 12345.
        LBSdk.Consume(long.Parse(transitionId));
    }

    public void OnApplicationPause(bool paused) {
        // Runs only when the app resumes, not when it pauses.
        if (!paused) {
            GameMessgeUI.DoLoading(false, false, 0);
        }
    }

    public static void MyCardPay() {
        // The channel must be set before the order request, because PayAsyn reads payType to route
        // the payment.
        payType = ChargeChannel.mycard;
        GamePL.RequestOrderId(0, string.Empty);
    }

    public static void GashTWPay() { 
        payType = ChargeChannel.gashtw;
        GamePL.RequestOrderId(0, string.Empty);
    }

    public static void GashHKPay()
    {
        payType = ChargeChannel.gashhk;
        GamePL.RequestOrderId(0, string.Empty);
    }
}
