/*
 * Fetches a payment balance over HTTP. RequestGET sends an asynchronous GET to the configured
 * balance URL with a prepared query string and optional cookie, and hands the reply to its
 * overridable UploadCompleted. RequestQQWXBalance fills those fields in its constructor from
 * signed payment parameters and session values. On completion it parses the JSON reply and
 * forwards the balance to a GameObject through SendMessage, while OpenAPI supplies signing and
 * encoding.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.IO;

using LitJson;

namespace SDKTools
{
    internal class RequestGET
    {
        protected string url_root;
        protected string cookie_string = string.Empty;
        protected string url_param = String.Empty;

        public RequestGET()
        {
            // The base address is read once here; Send appends "?" and url_param, which a subclass
            // constructor sets before Send is called.
            url_root = ServerSetting.Current.balance_url;
        }

        public void Send()
        {
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(HttpRequestHeader.ContentEncoding, "utf-8");
                client.Headers.Add(HttpRequestHeader.KeepAlive, "False");
                client.Headers.Add(HttpRequestHeader.ContentType, "application/x-www-form-urlencoded;charset=utf-8");

                client.Headers["User-Agent"] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                // The handler is the virtual UploadCompleted, so a subclass override receives the
                // response stream.
                client.OpenReadCompleted += new OpenReadCompletedEventHandler(UploadCompleted);

                if (!string.IsNullOrEmpty(cookie_string))
                {
                    client.Headers.Add(HttpRequestHeader.Cookie, cookie_string);
                }

                try
                {
                    // OpenReadAsync returns at once and the reply arrives through
                    // OpenReadCompleted; only WebException is caught, so a malformed address
                    // throws out of Send.
                    client.OpenReadAsync(new Uri((url_root + "?" + url_param.ToString())));
                }
                catch (WebException ex)
                {
                    UnityEngine.Debug.Log(string.Format("ProcessSend POST exception: {0}", ex.ToString()));
                }
            }
        }

        public virtual void UploadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            IsResultOK(sender, e);
        }

        /// <summary>
        /// Checks run in order: error, missing result, cancellation; the first that applies is
        /// logged and gives false, otherwise true.
        /// </summary>
        public bool IsResultOK(object sender, OpenReadCompletedEventArgs e)
        {
            if (e.Error != null && !string.IsNullOrEmpty(e.Error.Message))
            {
                UnityEngine.Debug.Log(string.Format("HTTP返回数据有误, 异常：{0}", e.Error.Message));
                return false;
            }

            if (e.Result == null)
            {
                UnityEngine.Debug.Log("HTTP返回数据有误, Result为空");
                return false;
            }

            if (e.Cancelled)
            {
                UnityEngine.Debug.Log(string.Format("HTTP返回数据有误, Cancelled : {0}", e.Result));
                return false;
            }
            return true;
        }

    }

    internal class RequestQQWXBalance : RequestGET
    {
        // 成功后调用的脚本实例
        private UnityEngine.GameObject msgObj;
        private string objMethod = "OnRepairOrder";
        public RequestQQWXBalance(string appId, string appKey,
            string openId, string access_token, string pay_token, string pf, string pfKey, string session_id, string session_type,
            UnityEngine.GameObject msgObj = null, string objMethod = "OnRepairOrder")
        {
            Dictionary<string, string> url_param_dict = new Dictionary<string, string>();

            url_param_dict["appid"] = appId;
            url_param_dict["openid"] = openId;
            url_param_dict["openkey"] = access_token;
            url_param_dict["pay_token"] = pay_token;
            url_param_dict["pf"] = pf;
            url_param_dict["pfkey"] = pfKey;
            url_param_dict["ts"] = Global.TimeTick.ToString();
            url_param_dict["zoneid"] = "1";

            // Signed over the eight parameters above before sig is added, so sig is not part of
            // its own input; the HMAC key is appKey followed by "&".
            string sig = OpenAPI.MakeSig("GET", "/mpay/get_balance_m", url_param_dict, appKey + "&");
            url_param_dict["sig"] = sig;

            // 构造URI 参数
            url_param = OpenAPI.MakeQueryString(url_param_dict);

            // 构造Cookie 参数
            url_param_dict.Clear();

            // The dictionary is reused for the cookie, cleared first so no query parameters end up
            // in it.
            url_param_dict["session_id"] = session_id;
            url_param_dict["session_type"] = session_type;
            // Given already percent-encoded because MakeCookieString writes values unescaped; it
            // equals the signed path after Uri.EscapeDataString.
            url_param_dict["org_loc"] = "%2Fmpay%2Fget_balance_m";

            cookie_string = OpenAPI.MakeCookieString(url_param_dict);

            // 消息回调目标
            this.msgObj = msgObj;
            this.objMethod = objMethod;
        }

        public override void UploadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            if (!IsResultOK(sender, e))
            {
                return;
            }
            try
            {
				// Stays 0 when ret is not 0 or parsing throws, and the receiver is still sent 0 in
				// those cases; a failed request returns earlier and sends nothing.
				int balance = 0;
                using (StreamReader reader = new StreamReader(e.Result))
                {
                    String result = reader.ReadToEnd();
					
					try
					{
						JsonData jsonObject = JsonMapper.ToObject(result);
						// The explicit int casts on JsonData throw if the value is not an int,
						// which the inner catch turns into balance 0.
						if ((int)jsonObject["ret"] == 0)
						{
							balance = (int)jsonObject["balance"];
						}
					}
					catch (Exception ex)
					{
						UnityEngine.Debug.Log("RequestConsume_Torrirel execption: " + ex.ToString());
					}				
					
					// Unity's bool conversion is false for null and for a destroyed GameObject, so
					// either skips the message.
					if (msgObj)
					{
						// DontRequireReceiver means no error is raised if no component has a
						// method named objMethod.
						msgObj.SendMessage(objMethod, balance, UnityEngine.SendMessageOptions.DontRequireReceiver);
					}				
					
					UnityEngine.Debug.Log("**** get balance: " + balance);	
				}
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.Log("HTTP读数据异常: " + ex.ToString() );
            }
        }
    }


    /// <summary>
    /// Signs and encodes the requests to the payment service: the signature is an HMAC-SHA1 of
    /// "METHOD&amp;path&amp;parameters", each part URL-encoded, the parameters sorted by name.
    /// </summary>
    internal static class OpenAPI
    {
        public static string MakeSig(string method, string path, Dictionary<string, string> parameters, string key)
        {
            List<string> names = new List<string>(parameters.Keys);
            // Ordinal order compares character codes, so "Z" sorts before "a"; the balance request
            // signs appid, openid, openkey, pay_token, pf, pfkey, ts, zoneid in that order.
            names.Sort(StringComparer.Ordinal);
            List<string> pairs = new List<string>();
            foreach (string name in names)
            {
                pairs.Add(name + "=" + parameters[name]);
            }
            // Pairs are joined raw and the whole string escaped once, so "&" and "=" become %26
            // and %3D, and "/mpay/get_balance_m" becomes "%2Fmpay%2Fget_balance_m".
            string source = method.ToUpperInvariant() + "&" + Uri.EscapeDataString(path) + "&" + Uri.EscapeDataString(string.Join("&", pairs.ToArray()));
            using (System.Security.Cryptography.HMACSHA1 hmac = new System.Security.Cryptography.HMACSHA1(System.Text.Encoding.UTF8.GetBytes(key)))
            {
                // SHA-1 gives 20 bytes, so the signature is 28 Base64 characters, which
                // MakeQueryString later escapes.
                return Convert.ToBase64String(hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(source)));
            }
        }

        public static string MakeQueryString(Dictionary<string, string> parameters)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in parameters)
            {
                // Keys and values are escaped; order follows dictionary enumeration, not the
                // sorted signing order, and a null value becomes empty.
                pairs.Add(Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value ?? string.Empty));
            }
            return string.Join("&", pairs.ToArray());
        }

        public static string MakeCookieString(Dictionary<string, string> parameters)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in parameters)
            {
                // Written unescaped and joined with "; ", e.g. "session_id=a; session_type=b".
                pairs.Add(pair.Key + "=" + pair.Value);
            }
            return string.Join("; ", pairs.ToArray());
        }
    }
}
