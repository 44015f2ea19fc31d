// A stand-in for the browser engine that Mono's System.Windows.Forms.WebBrowser loads when
// MONO_BROWSER_ENGINE=webkit (Mono.WebBrowser.Manager creates Mono.WebKit.WebBrowser from the
// assembly "mono-webkit"). Written for this project: it fetches pages over HTTP, one cookie session
// per browser, and parses them with HtmlAgilityPack. No JavaScript, no layout, no rendering.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        static WebBrowser() { HtmlAgilityPack.HtmlNode.ElementsFlags.Remove("form"); } // forms keep their children

        SynchronizationContext context; // the WinForms thread: every event is posted to it
        internal readonly CookieContainer Cookies = new CookieContainer(); // the session, kept across pages
        readonly Navigation navigation;
        Document document;
        int loadId; // the newest load; events of an older one are dropped

        public WebBrowser() { navigation = new Navigation(this); }

        public bool Load(IntPtr handle, int width, int height)
        {
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            return true;
        }

        public bool Initialized => context != null;
        public IDocument Document => document;
        public INavigation Navigation => navigation;

        // A load: LoadStarted, the request on a worker thread, then LoadCommited, ProgressChanged,
        // LoadFinished with the new document; each posted to the WinForms thread, so always later.
        internal void Open(string url, string method, string body, bool record)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri)) uri = new Uri("http://" + url);
            url = uri.AbsoluteUri;
            int id = ++loadId;
            Post(id, () => {
                var started = new LoadStartedEventArgs(url, "");
                LoadStarted?.Invoke(this, started);
                if (!started.Cancel) ThreadPool.QueueUserWorkItem(_ => Fetch(id, url, method, body, record));
            });
        }

        /// <summary>
        /// Only the pending events are dropped; a request already running on the worker thread
        /// still runs to its end, whereas a browser engine would abort it.
        /// </summary>
        internal void Stop() { loadId++; }

        void Post(int id, Action action) { context.Post(_ => { if (id == loadId) action(); }, null); }

        void Fetch(int id, string url, string method, string body, bool record)
        {
            string text;
            try { text = url == "about:blank" ? "" : Request(ref url, method, body); }
            catch (System.Exception e) { text = "<html><head><title>" + e.GetType().Name + "</title></head><body>" + WebUtility.HtmlEncode(e.Message) + "</body></html>"; }
            var html = new HtmlAgilityPack.HtmlDocument();
            html.LoadHtml(text);
            var doc = new Document(this, html, url, null);
            Post(id, () => {
                document = doc;
                if (record) navigation.Push(url);
                LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            });
            Post(id, () => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(1, 1)));
            Post(id, () => LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url)));
        }

        // The page's text; redirects followed here so that each response's cookies are kept.
        string Request(ref string url, string method, string body)
        {
            for (int hops = 0; ; hops++)
            {
                var request = WebRequest.Create(url);
                if (request is HttpWebRequest http) { http.CookieContainer = Cookies; http.AllowAutoRedirect = false; }
                request.Method = method;
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    request.ContentType = "application/x-www-form-urlencoded";
                    using (var stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
                }
                using (var response = GetResponse(request))
                {
                    int status = response is HttpWebResponse r ? (int)r.StatusCode : 200;
                    string location = response.Headers["Location"];
                    if (status >= 300 && status < 400 && location != null && hops < 20)
                    {
                        url = new Uri(new Uri(url), location).AbsoluteUri;
                        if (status != 307 && status != 308) { method = "GET"; body = null; }
                        continue;
                    }
                    url = response.ResponseUri.AbsoluteUri;
                    // The charset comes only from the Content-Type header, with UTF-8 otherwise; a
                    // meta charset in the page, which a browser also reads, is not looked at.
                    Match charset = Regex.Match(response.ContentType ?? "", @"charset=""?([\w-]+)", RegexOptions.IgnoreCase);
                    Encoding encoding = charset.Success ? Encoding.GetEncoding(charset.Groups[1].Value) : Encoding.UTF8;
                    using (var reader = new StreamReader(response.GetResponseStream(), encoding)) return reader.ReadToEnd();
                }
            }
        }

        // An error status still has a page to show.
        static WebResponse GetResponse(WebRequest request)
        {
            try { return request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { return e.Response; }
        }

        // WinForms calls these; there is no window to draw in.
        public void Shutdown() { Stop(); }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }

        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public void ExecuteScript(string script) => throw new NotSupportedException();
        public IWindow Window => throw new NotSupportedException();
        public bool Offline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

#pragma warning disable 67 // events an engine without a screen never raises
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
#pragma warning restore 67
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
    }

    // The history: the address of each page shown, and where we are in it.
    class Navigation : INavigation
    {
        readonly WebBrowser browser;
        readonly List<string> history = new List<string>();
        int index = -1;

        public Navigation(WebBrowser browser) { this.browser = browser; }

        public bool CanGoBack => index > 0;
        public bool CanGoForward => index < history.Count - 1;
        public int HistoryCount => history.Count;

        public void Go(string url) { browser.Open(url, "GET", null, true); }
        /// <summary>
        /// The load flags are ignored, unlike a browser engine, which applies them to the load.
        /// </summary>
        public void Go(string url, LoadFlags flags) { Go(url); }
        public bool Back() { if (!CanGoBack) return false; browser.Open(history[--index], "GET", null, false); return true; }
        public bool Forward() { if (!CanGoForward) return false; browser.Open(history[++index], "GET", null, false); return true; }
        public void Reload() { Reload(ReloadOption.None); }
        /// <summary>
        /// The option is ignored, and a page that was reached by a POST is fetched again with GET,
        /// whereas a browser resends the form.
        /// </summary>
        public void Reload(ReloadOption option) { if (index >= 0) browser.Open(history[index], "GET", null, false); }
        public void Stop() { browser.Stop(); }

        internal void Push(string url)
        {
            history.RemoveRange(index + 1, history.Count - index - 1);
            history.Add(url);
            index = history.Count - 1;
        }

        public void Home() => throw new NotSupportedException();
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();
    }
}
