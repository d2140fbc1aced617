// Stand-in for the JaldaVio licence server: it answers GET /check?key=... over HTTP on loopback, on the port
// its caller chooses, and refuses every check (403 Forbidden).
using System;
using System.Net;
using System.Text;

namespace JaldaVio.Stubs
{
    public sealed class LicenseServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public LicenseServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(Answer, null);
        }

        private void Answer(IAsyncResult request)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(request);
            }
            catch (Exception)
            {
                return; // the server has stopped
            }
            listener.BeginGetContext(Answer, null);

            byte[] body = Encoding.UTF8.GetBytes("refused");
            context.Response.StatusCode = 403;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
