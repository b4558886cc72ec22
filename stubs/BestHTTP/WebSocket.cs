// Stands in for BestHTTP's WebSocket client (BestHTTP.WebSocket.WebSocket), handed on to
// System.Net.WebSockets.ClientWebSocket; its callbacks reach the game on the main thread
// (UnityEngine.Engine.Post, run at the next frame).
using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP.WebSocket
{
    /// <summary>
    /// Connects on a worker task and joins frames until the end of a message. Binary frames are
    /// decoded as UTF-8 too. Every callback goes through the engine queue, which drops it once
    /// Close has run. Close posts OnClosed at once with a normal-closure code and does not wait for
    /// the server's reply. It finishes pending sends before closing the output.
    /// </summary>
    public delegate void OnWebSocketOpenDelegate(WebSocket webSocket);
    public delegate void OnWebSocketMessageDelegate(WebSocket webSocket, string message);
    public delegate void OnWebSocketClosedDelegate(WebSocket webSocket, UInt16 code, string message);
    public delegate void OnWebSocketErrorDelegate(WebSocket webSocket, Exception ex);

    public class WebSocket
    {
        public OnWebSocketOpenDelegate OnOpen;
        public OnWebSocketMessageDelegate OnMessage;
        public OnWebSocketClosedDelegate OnClosed;
        public OnWebSocketErrorDelegate OnError;

        readonly Uri _uri;
        readonly ClientWebSocket _socket = new ClientWebSocket();
        readonly CancellationTokenSource _cancel = new CancellationTokenSource();
        readonly object _sendLock = new object();
        Task _sending = Task.CompletedTask;
        volatile bool _open;
        volatile bool _closedByUser;

        public WebSocket(Uri uri)
        {
            _uri = uri;
        }

        /// <summary>True from the open callback until the connection ends or Close is called.</summary>
        public bool IsOpen => _open && !_closedByUser;

        public void Open()
        {
            Task.Run(Run);
        }

        async Task Run()
        {
            try
            {
                await _socket.ConnectAsync(_uri, _cancel.Token);
                Deliver(() =>
                {
                    _open = true;
                    OnOpen?.Invoke(this);
                });
                var buffer = new byte[8192];
                var text = new MemoryStream();
                while (true)
                {
                    WebSocketReceiveResult result = await _socket.ReceiveAsync(new ArraySegment<byte>(buffer), _cancel.Token);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        ushort code = (ushort)(result.CloseStatus ?? WebSocketCloseStatus.Empty);
                        string reason = result.CloseStatusDescription ?? "";
                        Deliver(() =>
                        {
                            _open = false;
                            OnClosed?.Invoke(this, code, reason);
                        });
                        return;
                    }
                    text.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage)
                    {
                        string message = Encoding.UTF8.GetString(text.ToArray());
                        text.SetLength(0);
                        Deliver(() => OnMessage?.Invoke(this, message));
                    }
                }
            }
            catch (Exception ex)
            {
                Deliver(() =>
                {
                    _open = false;
                    OnError?.Invoke(this, ex);
                });
            }
        }

        /// <summary>Runs the callback on the main thread unless Close was called.</summary>
        void Deliver(Action action)
        {
            UnityEngine.Engine.Post(() =>
            {
                if (!_closedByUser)
                {
                    action();
                }
            });
        }

        public void Send(string message)
        {
            byte[] data = Encoding.UTF8.GetBytes(message);
            lock (_sendLock)
            {
                _sending = _sending.ContinueWith(_ => _socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Text, true, _cancel.Token)).Unwrap();
            }
        }

        public void Close()
        {
            if (_closedByUser)
            {
                return;
            }
            _closedByUser = true;
            Task.Run(async () =>
            {
                try
                {
                    await _sending;
                    await _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
                catch (Exception)
                {
                }
                _cancel.Cancel();
                _socket.Dispose();
            });
            UnityEngine.Engine.Post(() => OnClosed?.Invoke(this, (ushort)WebSocketCloseStatus.NormalClosure, ""));
        }
    }
}
