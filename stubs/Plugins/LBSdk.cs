// Stand-in for the LB sign-in and pay SDK (a native plug-in, namespace _lbsdk). It answers as the
// SDK's callbacks do, by a message to the object named "MsgLBObj" on a later frame: Login answers
// OnLoginSuccess with a token; every payment answers OnPayFailed. It never reports a payment as made.
// The platform's payment screen covers the game, so the application pauses and resumes around a
// payment's answer.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace _lbsdk
{
    public static class LBSdk
    {
        const string Receiver = "MsgLBObj";

        public static void Login() { Post("OnLoginSuccess", "lb-token-" + Guid.NewGuid().ToString("N")); }

        public static void UpLoadLogin(string account) { }

        public static void TrackPlayerCreate(string name) { }

        public static void Pay(string productId, string orderId) { Post("OnPayFailed", orderId); }

        public static void GashTWPay(string orderId) { Post("OnPayFailed", orderId); }

        public static void GashHKPay(string orderId) { Post("OnPayFailed", orderId); }

        public static void MyCardPay(string orderId) { Post("OnPayFailed", orderId); }

        public static void Consume(long transactionId) { }

        static void Post(string method, string value)
        {
            GameObject pump = GameObject.Find(typeof(LBSdkCallbacks).Name);
            if (pump == null) pump = new GameObject(typeof(LBSdkCallbacks).Name, typeof(LBSdkCallbacks));
            pump.GetComponent<LBSdkCallbacks>().queue.Add(new KeyValuePair<string, string>(method, value));
        }
    }

    /// <summary>Delivers the SDK's callbacks on the frame after the call, as native callbacks arrive.</summary>
    public class LBSdkCallbacks : MonoBehaviour
    {
        internal readonly List<KeyValuePair<string, string>> queue = new List<KeyValuePair<string, string>>();

        void Update()
        {
            var due = new List<KeyValuePair<string, string>>(queue);
            queue.Clear();
            GameObject receiver = GameObject.Find("MsgLBObj");
            foreach (var call in due)
            {
                bool payment = call.Key == "OnPayFailed";
                if (payment) Player.Pause(true);
                if (receiver != null) receiver.SendMessage(call.Key, call.Value, SendMessageOptions.DontRequireReceiver);
                if (payment) Player.Pause(false);
            }
        }
    }
}
