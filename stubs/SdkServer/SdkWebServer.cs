// Stand-in for the game's SDK web server: HTTP on 127.0.0.1. API/Server/checkversion compares the
// client's version with the newest version and the oldest one still allowed; API/Log/report keeps
// each report it receives for the host and tests.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace SdkServer
{
    public class SdkWebServer
    {
        readonly string _newestText;
        readonly Version _newest;
        readonly Version _oldest;
        readonly string _downloadUrl;
        readonly List<Dictionary<string, string>> _reports = new List<Dictionary<string, string>>();
        HttpListener _listener;

        public int Port { get; private set; }
        /// <summary>The address to put in EvvorioSDKConfig.baseUrl.</summary>
        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

        /// <summary>Versions as "major.minor[.build]"; downloadUrl is where an update is fetched.</summary>
        public SdkWebServer(string newestVersion, string oldestVersion, string downloadUrl)
        {
            _newestText = newestVersion;
            _newest = parse(newestVersion);
            _oldest = parse(oldestVersion);
            _downloadUrl = downloadUrl;
        }

        /// <summary>Listens on 127.0.0.1:port; port 0 takes a free one (read it from Port).</summary>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            new Thread(serve) { IsBackground = true, Name = "SdkWebServer" }.Start(_listener);
        }

        public void Stop()
        {
            if (_listener != null)
                _listener.Close();
            _listener = null;
        }

        /// <summary>A copy of the log reports received so far, each as its query parameters.</summary>
        public List<Dictionary<string, string>> Reports
        {
            get { lock (_reports) return new List<Dictionary<string, string>>(_reports); }
        }

        void serve(object state)
        {
            HttpListener listener = (HttpListener)state;
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { answer(ctx); }
                catch (Exception e) { Console.WriteLine("[SdkWebServer] " + e.Message); }
            }
        }

        void answer(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string key in ctx.Request.QueryString.AllKeys)
            {
                if (key != null)
                    query[key] = ctx.Request.QueryString[key];
            }
            object body;
            if (path.EndsWith("/API/Server/checkversion"))
            {
                body = checkVersion(query.GetValueOrDefault("version"));
            }
            else if (path.EndsWith("/API/Log/report"))
            {
                lock (_reports) _reports.Add(query);
                body = new { status = 1, msg = "ok" };
            }
            else
            {
                ctx.Response.StatusCode = 404;
                body = new { status = 0, msg = "unknown api" };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(body));
            ctx.Response.ContentType = "application/json";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// Older than the oldest allowed: forced update. Older than the newest: optional update.
        /// Newer than the newest: a build under store review (audit), nothing to download.
        /// </summary>
        object checkVersion(string clientVersion)
        {
            Version client = parse(clientVersion);
            if (client == null)
                return new { status = 0, msg = "bad version" };
            bool force = client < _oldest;
            bool update = client < _newest;
            string tover = _newestText;
            return new
            {
                status = 1,
                msg = "ok",
                data = new
                {
                    updateData = new
                    {
                        update = new { download = update, audit = client > _newest, tover = tover, url = update ? _downloadUrl : "" },
                        force = new { download = force, audit = false, tover = tover, url = force ? _downloadUrl : "" },
                    }
                }
            };
        }

        /// <summary>Missing parts count as 0, so "1.2" equals "1.2.0"; null when not a version.</summary>
        static Version parse(string text)
        {
            Version v;
            if (!Version.TryParse(text ?? string.Empty, out v))
                return null;
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
        }
    }
}
