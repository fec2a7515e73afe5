using System;
using System.Collections.Generic;
using LitJson;

namespace GameMessageDefine_SC
{
    /// <summary>
    /// The handler of each message the server sends, by the message's id.
    /// </summary>
    public static class MessageHandlers
    {
        private static readonly Dictionary<string, Action<JsonData>> handlers = new Dictionary<string, Action<JsonData>>();

        public static void Register(string id, Action<JsonData> handler)
        {
            handlers[id] = handler;
        }

        public static void Dispatch(JsonData message)
        {
            string id = (string)message["id"];
            Action<JsonData> handler;
            if (handlers.TryGetValue(id, out handler))
            {
                handler(message);
            }
            else
            {
                LOG.Trace("no handler for message {0}", id);
            }
        }

        /// <summary>
        /// A field of a message read as an object of the game.
        /// </summary>
        public static T Read<T>(JsonData message, string key)
        {
            return JsonMapper.ToObject<T>(message[key].ToJson());
        }
    }
}
