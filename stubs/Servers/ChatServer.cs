// Stands in for the chat server the game's web chat talks to (src/ChatSocketManager.cs): a WebSocket
// server on 127.0.0.1. Frames are NET_DATA_VO JSON { sign, message, project_id }: message is the base64
// of a ChatMessageVO { error_code, type, data }, sign the md5 of message + shared key. Types:
// 2 JOIN_CHANNEL (answered with the channel's history), 3 QUIT_CHANNEL, 4 SEND_MESSAGE (broadcast to the
// channel's members as type 4 with server_time; error_code 9 to the sender for a word of the local
// word list), 5 PING. Replies are signed the same way.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace Servers
{
    public class ChatServer
    {
        public const int DefaultPort = 12400;
        public const string DefaultKey = "YOUR_CHAT_SIGN_KEY";

        const int JOIN_CHANNEL = 2;
        const int QUIT_CHANNEL = 3;
        const int SEND_MESSAGE = 4;
        const int PING = 5;
        const int HistoryMax = 100;

        static readonly string[] RefusedWords = { "傻逼", "操你", "赌博", "毒品", "色情" };

        class Client
        {
            public WebSocket Socket;
            public readonly SemaphoreSlim SendLock = new SemaphoreSlim(1, 1);
            public readonly HashSet<string> Channels = new HashSet<string>();
        }

        class Channel
        {
            public readonly List<Client> Members = new List<Client>();
            public readonly List<JsonObject> History = new List<JsonObject>();
        }

        readonly HttpListener _listener = new HttpListener();
        readonly string _key;
        readonly object _lock = new object();
        readonly Dictionary<string, Channel> _channels = new Dictionary<string, Channel>();
        readonly List<Client> _clients = new List<Client>();

        ChatServer(int port, string key)
        {
            _key = key;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>Starts serving ws://127.0.0.1:port/ with the shared sign key.</summary>
        public static ChatServer Start(int port = DefaultPort, string key = DefaultKey)
        {
            var server = new ChatServer(port, key);
            server._listener.Start();
            Task.Run(server.AcceptLoop);
            return server;
        }

        /// <summary>Stops listening and breaks every connection.</summary>
        public void Stop()
        {
            lock (_lock)
            {
                foreach (Client client in _clients)
                {
                    client.Socket.Abort();
                }
                _clients.Clear();
                _channels.Clear();
            }
            _listener.Close();
        }

        async Task AcceptLoop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                if (!context.Request.IsWebSocketRequest)
                {
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                    continue;
                }
                _ = Task.Run(() => Serve(context));
            }
        }

        async Task Serve(HttpListenerContext context)
        {
            var client = new Client();
            try
            {
                client.Socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
                lock (_lock)
                {
                    _clients.Add(client);
                }
                var buffer = new byte[8192];
                var text = new List<byte>();
                while (client.Socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult result = await client.Socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        await client.Socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        break;
                    }
                    text.AddRange(new ArraySegment<byte>(buffer, 0, result.Count));
                    if (result.EndOfMessage)
                    {
                        string frame = Encoding.UTF8.GetString(text.ToArray());
                        text.Clear();
                        await Handle(client, frame);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Leave(client);
            }
        }

        void Leave(Client client)
        {
            lock (_lock)
            {
                _clients.Remove(client);
                foreach (string name in client.Channels)
                {
                    if (_channels.TryGetValue(name, out Channel channel))
                    {
                        channel.Members.Remove(client);
                    }
                }
                client.Channels.Clear();
            }
        }

        async Task Handle(Client client, string frame)
        {
            JsonNode net = JsonNode.Parse(frame);
            string message = (string)net["message"];
            string projectId = (string)net["project_id"] ?? "";
            if (message == null || (string)net["sign"] != Sign.Md5(message + _key))
            {
                Console.Error.WriteLine("[chat server] frame with a wrong sign dropped");
                return;
            }
            JsonNode vo = JsonNode.Parse(Sign.Base64Decode(message));
            int type = (int)vo["type"];
            string data = (string)vo["data"] ?? "";
            switch (type)
            {
                case JOIN_CHANNEL:
                {
                    JsonNode join = JsonNode.Parse(data);
                    string name = (string)join["channel_id"];
                    int size = join["history_size"] != null ? (int)join["history_size"] : 50;
                    JsonArray history = new JsonArray();
                    lock (_lock)
                    {
                        if (!_channels.TryGetValue(name, out Channel channel))
                        {
                            channel = new Channel();
                            _channels[name] = channel;
                        }
                        if (!channel.Members.Contains(client))
                        {
                            channel.Members.Add(client);
                        }
                        client.Channels.Add(name);
                        foreach (JsonObject row in channel.History.Skip(Math.Max(0, channel.History.Count - size)))
                        {
                            history.Add(row.DeepClone());
                        }
                    }
                    await Reply(client, JOIN_CHANNEL, 0, history.ToJsonString(), projectId);
                    break;
                }
                case QUIT_CHANNEL:
                {
                    string name = (string)JsonNode.Parse(data)["channel_id"];
                    lock (_lock)
                    {
                        if (_channels.TryGetValue(name, out Channel channel))
                        {
                            channel.Members.Remove(client);
                        }
                        client.Channels.Remove(name);
                    }
                    await Reply(client, QUIT_CHANNEL, 0, data, projectId);
                    break;
                }
                case SEND_MESSAGE:
                {
                    JsonNode send = JsonNode.Parse(data);
                    string name = (string)send["channel_id"];
                    string text = (string)send["message"] ?? "";
                    bool check = send["is_check_message"] != null && (int)send["is_check_message"] == 1;
                    if (check && RefusedWords.Any(text.Contains))
                    {
                        await Reply(client, SEND_MESSAGE, 9, "", projectId);
                        break;
                    }
                    var row = new JsonObject
                    {
                        ["channel_id"] = name,
                        ["project_id"] = projectId,
                        ["message"] = text,
                        ["parameter"] = (string)send["parameter"] ?? "",
                        ["server_time"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
                    };
                    List<Client> members;
                    lock (_lock)
                    {
                        if (!_channels.TryGetValue(name, out Channel channel))
                        {
                            channel = new Channel();
                            _channels[name] = channel;
                        }
                        channel.History.Add(row);
                        if (channel.History.Count > HistoryMax)
                        {
                            channel.History.RemoveAt(0);
                        }
                        members = new List<Client>(channel.Members);
                    }
                    string json = row.ToJsonString();
                    foreach (Client member in members)
                    {
                        await Reply(member, SEND_MESSAGE, 0, json, projectId);
                    }
                    break;
                }
                case PING:
                    await Reply(client, PING, 0, "", projectId);
                    break;
            }
        }

        async Task Reply(Client client, int type, int errorCode, string data, string projectId)
        {
            var vo = new JsonObject { ["error_code"] = errorCode, ["type"] = type, ["data"] = data };
            string message = Sign.Base64Encode(vo.ToJsonString());
            var net = new JsonObject
            {
                ["sign"] = Sign.Md5(message + _key),
                ["message"] = message,
                ["project_id"] = projectId
            };
            byte[] bytes = Encoding.UTF8.GetBytes(net.ToJsonString());
            await client.SendLock.WaitAsync();
            try
            {
                await client.Socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None);
            }
            catch (Exception)
            {
            }
            finally
            {
                client.SendLock.Release();
            }
        }
    }
}
