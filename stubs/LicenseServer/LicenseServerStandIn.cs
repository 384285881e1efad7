// Stand-in for the maker's licence server (the licensing/* routes that LicenseControlLib calls).
// It always refuses: every request gets an error answer, by default 404 with server code L001
// ("Licença não encontrada"); a test may pick another refusal (another L code with 404/409, or a
// 503/500 with no body). It makes, holds and accepts no key. It listens on loopback only; the
// licence check reaches it through the setting LicenseServerUrl.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public partial class LicenseServerStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        public string Url { get; }
        public int StatusCode { get; set; } = 404;
        public string ErrorCode { get; set; } = "L001";
        public string Message { get; set; } = "Licença não encontrada";
        public string LastPath { get; private set; }

        public LicenseServerStandIn(int port = 0)
        {
            if (port == 0)
                port = FreePort();
            Url = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }

                LastPath = context.Request.Url.AbsolutePath;
                var response = context.Response;
                response.StatusCode = StatusCode;
                var body = StatusCode == 404 || StatusCode == 409 || StatusCode == 400
                    ? "{\"error_code\":\"" + ErrorCode + "\",\"message\":\"" + Message + "\"}"
                    : string.Empty;
                var bytes = Encoding.UTF8.GetBytes(body);
                response.ContentType = "application/json";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
        }

        private static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
