// Stand-in for the update server, for tests and a try on this machine only: an HTTP listener on
// 127.0.0.1 that serves the files put into it (the application info and the update package).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace UpdateServer
{
    public sealed class UpdateServerStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public UpdateServerStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(ServeLoop);
        }

        public string BaseUrl { get; }

        public void Serve(string path, byte[] content)
        {
            lock (files) files[path.TrimStart('/')] = content;
        }

        private async Task ServeLoop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                byte[] content;
                lock (files) files.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out content);
                context.Response.StatusCode = content == null ? 404 : 200;
                if (content != null)
                    await context.Response.OutputStream.WriteAsync(content, 0, content.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
