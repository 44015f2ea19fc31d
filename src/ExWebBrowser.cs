using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ReBot_helper
{
    /// <summary>
    /// The program's browser: WebBrowser with a user agent, a wait for the page, and two mends for
    /// Mono's WebBrowser (see Enabled and OnDocumentCompleted).
    /// </summary>
    public class ExWebBrowser : WebBrowser
    {
        // Navigated and ProgressChanged events that came while the page had no document yet
        private readonly List<EventArgs> held = new List<EventArgs>();
        // true from Navigating to DocumentCompleted
        private bool loading;

        public string UserAgent { get; set; }

        // true while Enabled changes
        private bool changingEnabled;

        // WebBrowserBase.Enabled throws NotSupportedException under Mono: this one sets Control.Enabled
        public new bool Enabled
        {
            get { return ((Control)this).Enabled; }
            set
            {
                changingEnabled = true;
                ((Control)this).Enabled = value;
                changingEnabled = false;
            }
        }

        // Mono's Control repaints an Enabled change with Refresh(), which WebBrowser makes a reload
        // of the page: that change only repaints.
        public override void Refresh()
        {
            if (changingEnabled) Invalidate();
            else base.Refresh();
        }

        // Pumps messages until the page being loaded is complete, at most 30 seconds.
        // A click starts its load a message later, hence the first pump before the test.
        public void Wait()
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (loading && DateTime.Now < end);
        }

        protected override void OnNavigating(WebBrowserNavigatingEventArgs e)
        {
            // a new page: what was held for an unfinished one is dropped
            loading = true;
            held.Clear();
            base.OnNavigating(e);
        }

        // Under Mono, Document is null until DocumentCompleted, but Navigated and ProgressChanged
        // come before it: they are held and raised, in order, just before DocumentCompleted.
        protected override void OnNavigated(WebBrowserNavigatedEventArgs e)
        {
            if (Document == null) held.Add(e);
            else base.OnNavigated(e);
        }

        protected override void OnProgressChanged(WebBrowserProgressChangedEventArgs e)
        {
            if (Document == null) held.Add(e);
            else base.OnProgressChanged(e);
        }

        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            loading = false;
            EventArgs[] events = held.ToArray();
            held.Clear();
            foreach (EventArgs h in events)
            {
                if (h is WebBrowserNavigatedEventArgs) base.OnNavigated((WebBrowserNavigatedEventArgs)h);
                else base.OnProgressChanged((WebBrowserProgressChangedEventArgs)h);
            }
            base.OnDocumentCompleted(e);
        }
    }
}
