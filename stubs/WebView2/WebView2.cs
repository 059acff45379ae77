// Stand-in for Microsoft.Web.WebView2 (a browser control that needs the Edge WebView2 runtime,
// which no machine here has). A plain WinForms control with the members CpRouteForm calls: it keeps
// the document it is given and shows the document's text, and raises the initialisation and
// navigation events as a browser would, on the UI thread after the call that started them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>The environment a browser runs in; this stand-in needs none.</summary>
    public class CoreWebView2Environment
    {
    }

    /// <summary>The browser inside the control.</summary>
    public class CoreWebView2
    {
        private readonly WinForms.WebView2 _owner;
        private ulong _navigationId;

        internal CoreWebView2(WinForms.WebView2 owner)
        {
            _owner = owner;
        }

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        /// <summary>The document shown now.</summary>
        public string DocumentText { get; private set; }

        public void NavigateToString(string htmlContent)
        {
            Load("about:blank", () => htmlContent);
        }

        /// <summary>Only file addresses can be read here; any other address fails to load.</summary>
        public void Navigate(string uri)
        {
            Load(uri, () => File.ReadAllText(new Uri(uri).LocalPath));
        }

        private void Load(string uri, Func<string> read)
        {
            ulong id = ++_navigationId;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                NavigationStarting?.Invoke(this, new CoreWebView2NavigationStartingEventArgs(uri, id));
                bool isSuccess = true;
                try
                {
                    DocumentText = read();
                    _owner.ShowDocument(DocumentText);
                }
                catch (Exception)
                {
                    isSuccess = false;
                }
                NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(id, isSuccess));
            };
            timer.Start();
        }
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2InitializationCompletedEventArgs(bool isSuccess) { IsSuccess = isSuccess; }
        public bool IsSuccess { get; private set; }
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        internal CoreWebView2NavigationStartingEventArgs(string uri, ulong navigationId) { Uri = uri; NavigationId = navigationId; }
        public string Uri { get; private set; }
        public ulong NavigationId { get; private set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(ulong navigationId, bool isSuccess) { NavigationId = navigationId; IsSuccess = isSuccess; }
        public ulong NavigationId { get; private set; }
        public bool IsSuccess { get; private set; }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string _webMessage;
        internal CoreWebView2WebMessageReceivedEventArgs(string webMessage) { _webMessage = webMessage; }
        /// <summary>The text that the page posted.</summary>
        public string TryGetWebMessageAsString() { return _webMessage; }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>Settings for creating the browser; this stand-in needs none.</summary>
    public class CoreWebView2CreationProperties
    {
    }

    /// <summary>The browser control: shows the text of the document it was given.</summary>
    public class WebView2 : Control, ISupportInitialize
    {
        private readonly TextBox _text = new TextBox { Multiline = true, AutoSize = false, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public WebView2()
        {
            Controls.Add(_text);
        }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        public CoreWebView2 CoreWebView2 { get; private set; }
        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get { return _text.BackColor; } set { _text.BackColor = value; } }
        public Uri Source { get; set; }
        public double ZoomFactor { get; set; }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(this);
                CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs(true));
            }
            return Task.FromResult(0);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _text.Bounds = ClientRectangle;
        }

        internal void ShowDocument(string document)
        {
            _text.Text = document.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
