// Stand-in for the game server; it is not a game server. It listens on a port, prints each frame it
// receives, answers each request id with the frames that a reply script lists for that id, and sends
// any frame pushed to it (typed on standard input) to the client. A frame is a 4-byte big-endian
// length and a UTF-8 JSON object whose "id" names the message. The script is a JSON object from
// request id to the list of frames that answer it; the person or test running the server writes it.
// A string "$name" in an answer stands for the request's field of that name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LitJson;

public class GameServer
{
    readonly TcpListener listener;
    readonly List<NetworkStream> clients = new List<NetworkStream>();
    JsonData script;

    /// <summary>The frames received, in order, as JSON text.</summary>
    public readonly List<string> Received = new List<string>();
    public event Action<string> FrameReceived;

    public GameServer(int port, string scriptJson)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        SetScript(scriptJson);
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    public void SetScript(string scriptJson) { script = JsonMapper.ToObject(scriptJson); }

    public void Start()
    {
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Stop();
        lock (clients) foreach (NetworkStream s in clients) s.Close();
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                NetworkStream stream = client.GetStream();
                lock (clients) clients.Add(stream);
                new Thread(() => Serve(stream)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }

    void Serve(NetworkStream stream)
    {
        try
        {
            string frame;
            while ((frame = Read(stream)) != null)
            {
                lock (Received) Received.Add(frame);
                Console.WriteLine("<= " + frame);
                if (FrameReceived != null) FrameReceived(frame);
                JsonData request = JsonMapper.ToObject(frame);
                string id = (string)request["id"];
                if (script.Keys.Contains(id))
                    foreach (JsonData reply in script[id]) Write(stream, Fill(reply, request).ToJson());
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        lock (clients) clients.Remove(stream);
    }

    static JsonData Fill(JsonData reply, JsonData request)
    {
        if (reply == null) return null;
        if (reply.IsString)
        {
            string s = (string)reply;
            return s.StartsWith("$") && request.Keys.Contains(s.Substring(1)) ? request[s.Substring(1)] : reply;
        }
        if (!reply.IsObject && !reply.IsArray) return reply;
        JsonData copy = JsonMapper.ToObject(reply.ToJson());
        if (reply.IsArray)
            for (int i = 0; i < reply.Count; i++) copy[i] = Fill(reply[i], request);
        else
            foreach (string key in reply.Keys) copy[key] = Fill(reply[key], request);
        return copy;
    }

    /// <summary>Sends a frame to every connected client.</summary>
    public void Push(string json)
    {
        JsonMapper.ToObject(json);
        lock (clients) foreach (NetworkStream s in clients) Write(s, json);
    }

    static string Read(NetworkStream stream)
    {
        byte[] head = ReadExactly(stream, 4);
        if (head == null) return null;
        int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
        byte[] body = ReadExactly(stream, length);
        return body == null ? null : Encoding.UTF8.GetString(body);
    }

    static byte[] ReadExactly(NetworkStream stream, int n)
    {
        byte[] buffer = new byte[n];
        for (int got = 0; got < n;)
        {
            int r = stream.Read(buffer, got, n - got);
            if (r <= 0) return null;
            got += r;
        }
        return buffer;
    }

    static void Write(NetworkStream stream, string json)
    {
        byte[] body = Encoding.UTF8.GetBytes(json);
        byte[] frame = new byte[body.Length + 4];
        frame[0] = (byte)(body.Length >> 24);
        frame[1] = (byte)(body.Length >> 16);
        frame[2] = (byte)(body.Length >> 8);
        frame[3] = (byte)body.Length;
        Buffer.BlockCopy(body, 0, frame, 4, body.Length);
        lock (stream) stream.Write(frame, 0, frame.Length);
        Console.WriteLine("=> " + json);
    }

    public static int Main(string[] args)
    {
        int port = 7301;
        string scriptPath = Path.Combine(AppContext.BaseDirectory, "replies.json");
        string balanceUrl = "http://127.0.0.1:7302/";
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            if (args[i] == "--script") scriptPath = args[i + 1];
            if (args[i] == "--balance") balanceUrl = args[i + 1];
        }
        var server = new GameServer(port, File.ReadAllText(scriptPath));
        server.Start();
        new BalanceService(balanceUrl).Start();
        Console.WriteLine("listening on 127.0.0.1:" + server.Port + ", balance queries at " + balanceUrl);
        string line;
        while (true)
        {
            line = Console.ReadLine();
            if (line == null) Thread.Sleep(Timeout.Infinite);
            line = line.Trim();
            if (line == "quit") break;
            if (line.Length == 0) continue;
            try { server.Push(line); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
        server.Stop();
        return 0;
    }
}
