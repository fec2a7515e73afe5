// Stand-in for the payment service's balance query (SDKTools.RequestQQWXBalance); it is not that
// service. It listens on this machine at the address ServerSetting's balance_url names, records each
// request's query and cookie, and answers every query with ret 0 and the balance it holds, which is
// 0 (unpaid) unless a test's own call sets it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

public class BalanceService
{
    readonly HttpListener listener = new HttpListener();

    /// <summary>The balance answered; nothing but a test sets it.</summary>
    public int Balance;

    /// <summary>The queries received, as "query|cookie".</summary>
    public readonly List<string> Received = new List<string>();

    public BalanceService(string url)
    {
        Uri uri = new Uri(url);
        listener.Prefixes.Add(uri.GetLeftPart(UriPartial.Authority) + "/");
    }

    public void Start()
    {
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string request = context.Request.Url.Query.TrimStart('?') + "|" + context.Request.Headers["Cookie"];
                lock (Received) Received.Add(request);
                Console.WriteLine("<= balance " + request);
                byte[] body = Encoding.UTF8.GetBytes("{\"ret\":0,\"balance\":" + Balance + "}");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
        catch (HttpListenerException) { }
        catch (ObjectDisposedException) { }
    }
}
