// Stand-in host for the two SOAP web services FormPro and the TALDANEX client library call (the
// licence service and the content service). It lays out an ASP.NET site from its own folder and
// serves it through an HttpListener on 127.0.0.1, the way a web server would serve the .asmx pages.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace ServiceHost
{
    public static class Program
    {
        /// <summary>
        /// ServiceHost.exe [port] [store folder]. The store folder holds what the services record
        /// (crash reports, logs, registrations, error reports); it is handed to them as STUB_STORE.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string store = args.Length > 1 ? Path.GetFullPath(args[1]) : Path.Combine(baseDir, "store");
            Directory.CreateDirectory(store);
            Environment.SetEnvironmentVariable("STUB_STORE", store);

            string site = Path.Combine(baseDir, "site-" + port);
            string bin = Path.Combine(site, "bin");
            if (Directory.Exists(site))
                Directory.Delete(site, true);
            Directory.CreateDirectory(bin);
            foreach (string file in Directory.GetFiles(baseDir))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                string target = (ext == ".dll" || ext == ".exe") ? bin : site;
                if (ext == ".dll" || ext == ".exe" || ext == ".asmx" || Path.GetFileName(file) == "Web.config")
                    File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            if (Directory.Exists(Path.Combine(baseDir, "App_Data")))
                CopyFolder(Path.Combine(baseDir, "App_Data"), Path.Combine(site, "App_Data"));

            SiteHost host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("ServiceHost listening on http://127.0.0.1:" + port + "/ (store " + store + ")");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Serve(host, context); });
            }
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
        }

        private static void Serve(SiteHost host, HttpListenerContext context)
        {
            try
            {
                HttpListenerRequest request = context.Request;
                byte[] body = new byte[0];
                if (request.HasEntityBody)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        request.InputStream.CopyTo(ms);
                        body = ms.ToArray();
                    }
                }
                // Only the verb, path, query, body, content type and SOAPAction cross into
                // ASP.NET, so other request headers such as cookies or Authorization never reach
                // the services here, unlike under a full web server such as IIS.
                SiteResponse response = host.Process(request.Url.Port, request.HttpMethod, request.Url.AbsolutePath,
                    request.Url.Query.TrimStart('?'), body, request.ContentType, request.Headers["SOAPAction"]);
                context.Response.StatusCode = response.Status;
                if (response.ContentType != null)
                    context.Response.ContentType = response.ContentType;
                context.Response.ContentLength64 = response.Body.Length;
                context.Response.OutputStream.Write(response.Body, 0, response.Body.Length);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }
    }

    /// <summary>
    /// What one request produced, carried back across the AppDomain boundary.
    /// </summary>
    [Serializable]
    public class SiteResponse
    {
        public int Status = 200;
        public string ContentType;
        public byte[] Body = new byte[0];
    }

    /// <summary>
    /// Lives in the ASP.NET application domain and runs each request through HttpRuntime.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        public SiteResponse Process(int port, string verb, string path, string query, byte[] body, string contentType, string soapAction)
        {
            SiteResponse response = new SiteResponse();
            using (MemoryStream output = new MemoryStream())
            using (StreamWriter writer = new StreamWriter(output))
            {
                SiteWorkerRequest worker = new SiteWorkerRequest(path.TrimStart('/'), query, writer, port, verb, body, contentType, soapAction, response);
                HttpRuntime.ProcessRequest(worker);
                worker.Done.WaitOne();
                writer.Flush();
                byte[] written = output.ToArray();
                byte[] all = new byte[worker.Sent.Length + written.Length];
                worker.Sent.ToArray().CopyTo(all, 0);
                written.CopyTo(all, worker.Sent.Length);
                response.Body = all;
            }
            return response;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// A SimpleWorkerRequest that also passes the verb, the POST body and the SOAP headers, and
    /// collects the status, content type and body of the answer.
    /// </summary>
    public class SiteWorkerRequest : SimpleWorkerRequest
    {
        private readonly int _port;
        private readonly string _verb;
        private readonly byte[] _body;
        private readonly string _contentType;
        private readonly string _soapAction;
        private readonly SiteResponse _response;
        public readonly MemoryStream Sent = new MemoryStream();
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public SiteWorkerRequest(string page, string query, TextWriter output, int port, string verb, byte[] body, string contentType, string soapAction, SiteResponse response)
            : base(page, query, output)
        {
            _port = port;
            _verb = verb;
            _body = body ?? new byte[0];
            _contentType = contentType;
            _soapAction = soapAction;
            _response = response;
        }

        public override string GetHttpVerbName() { return _verb; }
        public override int GetLocalPort() { return _port; }
        public override string GetServerName() { return "127.0.0.1"; }
        public override byte[] GetPreloadedEntityBody() { return _body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override string GetKnownRequestHeader(int index)
        {
            if (index == HeaderContentType) return _contentType;
            if (index == HeaderContentLength) return _body.Length.ToString();
            return base.GetKnownRequestHeader(index);
        }

        public override string GetUnknownRequestHeader(string name)
        {
            if (string.Equals(name, "SOAPAction", StringComparison.OrdinalIgnoreCase)) return _soapAction;
            return base.GetUnknownRequestHeader(name);
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            if (_soapAction == null) return base.GetUnknownRequestHeaders();
            return new string[][] { new string[] { "SOAPAction", _soapAction } };
        }

        public override void SendStatus(int statusCode, string statusDescription) { _response.Status = statusCode; }

        /// <summary>
        /// Of the known response headers only Content-Type is kept, and the next method keeps only
        /// Content-Type from the others, so headers such as Set-Cookie or Cache-Control never reach
        /// the client, unlike under a full web server, which sends them on.
        /// </summary>
        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index == HeaderContentType) _response.ContentType = value;
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) _response.ContentType = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length) { Sent.Write(data, 0, length); }

        public override void EndOfRequest()
        {
            base.EndOfRequest();
            Done.Set();
        }
    }
}
