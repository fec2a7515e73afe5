/*
 * Holds a single TCP connection. Connect opens it and starts a background thread that reads frames
 * through FrameCodec into a concurrent queue. Update, called once per frame, drains that queue and
 * hands each frame, parsed as JSON, to MessageHandlers.Dispatch, so handlers run only on the
 * thread calling Update. Send encodes a message and writes it under a lock on the stream.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using GameMessageDefine_SC;
using LitJson;
using PrisaRen.Pilgrimage.BeeFramework;

namespace XYGame
{
    /// <summary>
    /// The one connection to the game server. Frames are read on a background thread and handled
    /// on the main thread by Update, once a frame.
    /// </summary>
    public static class NetClient
    {
        private static TcpClient client;
        private static NetworkStream stream;
        private static readonly ConcurrentQueue<string> received = new ConcurrentQueue<string>();

        public static bool Connected
        {
            get { return client != null && client.Connected; }
        }

        public static void Connect(string host, int port)
        {
            // Drops any earlier connection first. The old reader's loop then ends when its stream
            // fails or yields no frame.
            Close();
            client = new TcpClient(host, port);
            stream = client.GetStream();
            // A local copy, so the thread keeps reading its own stream even after a later Connect
            // or Close replaces the field.
            NetworkStream reading = stream;
            new Thread(() => ReadLoop(reading)) { IsBackground = true }.Start();
        }

        public static void Close()
        {
            if (client != null)
            {
                client.Close();
                client = null;
                stream = null;
            }
        }

        public static void Send(JsonData message)
        {
            if (stream == null)
            {
                UnityEngine.Debug.LogWarning("not connected: " + message.ToJson());
                return;
            }
            byte[] frame = FrameCodec.Encode(message.ToJson());
            // The lock makes each frame's bytes go out whole when Send is called from several
            // threads.
            lock (stream)
            {
                stream.Write(frame, 0, frame.Length);
            }
        }

        private static void ReadLoop(NetworkStream reading)
        {
            try
            {
                string frame;
                while ((frame = FrameCodec.Read(reading)) != null)
                {
                    received.Enqueue(frame);
                }
            }
            catch (Exception)
            {
                // The connection closed.
            }
        }

        /// <summary>
        /// Handles the frames that arrived since the last frame.
        /// </summary>
        public static void Update()
        {
            string frame;
            // Keeps dequeuing until the queue is empty, including frames that arrive during the
            // loop.
            while (received.TryDequeue(out frame))
            {
                MessageHandlers.Dispatch(JsonMapper.ToObject(frame));
            }
        }
    }
}
