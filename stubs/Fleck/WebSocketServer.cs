// Stand-in for the Fleck WebSocket server library, which NuGet does not serve here. It offers only
// the members PackRatFinder calls (WebSocketServer, Start, IWebSocketConnection with OnOpen,
// OnClose, OnMessage and Send) and hands the RFC 6455 work (handshake, text frames, close) on to
// the served websocket-sharp package.
using System;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Fleck
{
    /// <summary>
    /// One client connection. The handlers are set by the Start callback.
    /// </summary>
    public interface IWebSocketConnection
    {
        Action OnOpen { get; set; }
        Action OnClose { get; set; }
        Action<string> OnMessage { get; set; }
        void Send(string message);
    }

    /// <summary>
    /// A WebSocket server listening on the address given, for example "ws://127.0.0.1:8181".
    /// </summary>
    public class WebSocketServer : IDisposable
    {
        private readonly WebSocketSharp.Server.WebSocketServer server;

        public WebSocketServer(string location, bool supportDualStack = true)
        {
            server = new WebSocketSharp.Server.WebSocketServer(location);
        }

        /// <summary>
        /// Starts listening; config is called once for each new connection.
        /// </summary>
        public void Start(Action<IWebSocketConnection> config)
        {
            server.AddWebSocketService("/", () => new Connection(config));
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        private class Connection : WebSocketBehavior, IWebSocketConnection
        {
            private Action onOpen = () => { };
            private Action onClose = () => { };
            private Action<string> onMessage = message => { };

            public Connection(Action<IWebSocketConnection> config)
            {
                config(this);
            }

            Action IWebSocketConnection.OnOpen { get { return onOpen; } set { onOpen = value; } }
            Action IWebSocketConnection.OnClose { get { return onClose; } set { onClose = value; } }
            Action<string> IWebSocketConnection.OnMessage { get { return onMessage; } set { onMessage = value; } }

            void IWebSocketConnection.Send(string message)
            {
                Send(message);
            }

            protected override void OnOpen()
            {
                onOpen();
            }

            protected override void OnClose(CloseEventArgs e)
            {
                onClose();
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                if (e.IsText)
                {
                    onMessage(e.Data);
                }
            }
        }
    }
}
