// The page tree of the browser-engine stand-in that Mono's WebBrowser loads (see WebBrowser.cs),
// written for this project: HtmlAgilityPack nodes seen through Mono's IDocument/IElement.
// No JavaScript, no rendering: a click on a link or a submit button is the only script it runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    // What documents and elements share; what nobody calls throws.
    abstract class Node : INode
    {
        public abstract INode FirstChild { get; }
        public abstract INode Next { get; }
        public abstract INode Parent { get; }
        public abstract IDocument Owner { get; }
        public abstract NodeType Type { get; }
        public abstract string LocalName { get; }
        public virtual INode AppendChild(INode child) => throw new NotSupportedException();

        public INode InsertBefore(INode newChild, INode refChild) => throw new NotSupportedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotSupportedException();
        public INode RemoveChild(INode child) => throw new NotSupportedException();
        public void FireEvent(string eventName) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public INode LastChild => throw new NotSupportedException();
        public INode Previous => throw new NotSupportedException();
        public string Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IntPtr AccessibleObject => throw new NotSupportedException();
#pragma warning disable 67 // no events without a screen
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
#pragma warning restore 67

        // Attribute text as read (entities decoded) and as written (escaped).
        internal static string Attr(HtmlNode node, string name) => HtmlEntity.DeEntitize(node.GetAttributeValue(name, ""));
        internal static string Escape(string text) => (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        internal static string Text(HtmlNode node) => HtmlEntity.DeEntitize(node.InnerText);
    }

    // A page, or a view of it bound to one element (an element's Owner): that view's
    // InvokeScript("eval ('click()');") clicks the element, as HtmlElement.InvokeMember("click") does.
    class Document : Node, IDocument
    {
        readonly WebBrowser browser;
        readonly HtmlDocument html;
        readonly string url;
        readonly HtmlNode bound;

        public Document(WebBrowser browser, HtmlDocument html, string url, HtmlNode bound)
        {
            this.browser = browser; this.html = html; this.url = url; this.bound = bound;
        }

        internal Document View(HtmlNode node) => new Document(browser, html, url, node);
        Element Wrap(HtmlNode node) => node == null ? null : new Element(this, node);
        Elements Find(Func<HtmlNode, bool> match) => new Elements(html.DocumentNode.Descendants().Where(n => n.NodeType == HtmlNodeType.Element && match(n)).Select(Wrap));

        public IElement DocumentElement => Wrap(html.DocumentNode.Element("html") ?? html.DocumentNode);
        public IElement Body => Wrap(html.DocumentNode.Descendants("body").FirstOrDefault()) ?? DocumentElement;
        public IElementCollection GetElementsByTagName(string id) => id == "*" ? Find(n => true) : Find(n => n.Name == id.ToLowerInvariant());
        public IElement GetElementById(string id) => Wrap(html.DocumentNode.Descendants().FirstOrDefault(n => n.NodeType == HtmlNodeType.Element && Attr(n, "id") == id));
        public IElement CreateElement(string tagName) => Wrap(html.CreateElement(tagName.ToLowerInvariant()));
        public IElementCollection Forms => GetElementsByTagName("form");
        public IElementCollection Images => GetElementsByTagName("img");
        public IElementCollection Links => Find(n => (n.Name == "a" || n.Name == "area") && n.Attributes["href"] != null);
        /// <summary>
        /// Setting the title throws, whereas a browser DOM replaces the page's title text.
        /// </summary>
        public string Title { get => html.DocumentNode.Descendants("title").Select(n => Text(n).Trim()).FirstOrDefault() ?? ""; set => throw new NotSupportedException(); }
        public string Url => url;
        /// <summary>
        /// Null even when the page declares a doctype, while a browser DOM then gives a doctype
        /// node.
        /// </summary>
        public IDocumentType DocType => null;

        public string InvokeScript(string script)
        {
            if (bound != null && script == "eval ('click()');") ClickOn(bound);
            return null;
        }

        // A link opens its address; a submit button sends its form.
        void ClickOn(HtmlNode node)
        {
            string type = Attr(node, "type").ToLowerInvariant();
            if (node.Name == "a" && node.Attributes["href"] != null && !Attr(node, "href").StartsWith("javascript:"))
                browser.Open(Resolve(Attr(node, "href")), "GET", null, true);
            else if ((node.Name == "input" && (type == "submit" || type == "image")) || (node.Name == "button" && (type == "" || type == "submit")))
                Submit(node.Ancestors("form").FirstOrDefault(), node);
        }

        void Submit(HtmlNode form, HtmlNode submit)
        {
            if (form == null) return;
            var fields = new List<string>();
            foreach (var n in form.Descendants().Where(n => n.NodeType == HtmlNodeType.Element && Attr(n, "name") != "" && n.Attributes["disabled"] == null))
            {
                string name = Attr(n, "name"), type = Attr(n, "type").ToLowerInvariant();
                string value = null;
                // An input of type image sends name=value here, whereas a browser sends the click
                // point as name.x and name.y.
                if (n.Name == "button" || (n.Name == "input" && new[] { "submit", "image", "button", "reset" }.Contains(type)))
                    value = n == submit ? Attr(n, "value") : null; // only the clicked button counts
                else if (n.Name == "input" && (type == "checkbox" || type == "radio"))
                    value = n.Attributes["checked"] == null ? null : n.Attributes["value"] == null ? "on" : Attr(n, "value");
                else if (n.Name == "input")
                    value = Attr(n, "value");
                else if (n.Name == "textarea")
                    value = Text(n);
                else if (n.Name == "select")
                {
                    // Only one option is sent, even for a select with the multiple attribute; for
                    // such a select a browser sends every selected option, and none when none is
                    // selected.
                    var option = n.Descendants("option").FirstOrDefault(o => o.Attributes["selected"] != null) ?? n.Descendants("option").FirstOrDefault();
                    value = option == null ? null : Attr(option, "value");
                }
                // Names and values are always encoded as UTF-8, whereas a browser encodes them in
                // the page's charset unless the form names another.
                if (value != null) fields.Add(WebUtility.UrlEncode(name) + "=" + WebUtility.UrlEncode(value));
            }
            string data = string.Join("&", fields), action = Resolve(Attr(form, "action"));
            if (Attr(form, "method").Equals("post", StringComparison.OrdinalIgnoreCase))
                browser.Open(action, "POST", data, true);
            else
                browser.Open(new UriBuilder(action) { Query = data, Fragment = "" }.Uri.AbsoluteUri, "GET", null, true);
        }

        /// <summary>
        /// Resolves against the page address only, so a base element in the page, which a browser
        /// would honour, is ignored.
        /// </summary>
        string Resolve(string href) => new Uri(new Uri(url), href).AbsoluteUri;

        public override INode FirstChild => DocumentElement;
        public override INode Next => null;
        public override INode Parent => null;
        public override IDocument Owner => this;
        public override NodeType Type => NodeType.Document;
        public override string LocalName => "#document";
        public override bool Equals(object obj) => obj is Document d && d.html == html;
        public override int GetHashCode() => html.GetHashCode();

        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        public void Write(string text) => throw new NotSupportedException();
        public IElement Active => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Cookie { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Domain => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
#pragma warning disable 67
        public event EventHandler LoadStopped;
#pragma warning restore 67
    }

    // One element of the page; two wrappers of the same node are equal.
    class Element : Node, IElement
    {
        readonly Document page;
        readonly HtmlNode node;

        public Element(Document page, HtmlNode node) { this.page = page; this.node = node; }

        Element Wrap(HtmlNode n) => n == null ? null : new Element(page, n);
        static bool IsElement(HtmlNode n) => n.NodeType == HtmlNodeType.Element;

        public string TagName => node.Name.ToUpperInvariant();
        public override string LocalName => node.Name;
        public override NodeType Type => NodeType.Element;
        public IElementCollection Children => new Elements(node.ChildNodes.Where(IsElement).Select(Wrap));
        public IElementCollection All => new Elements(node.Descendants().Where(IsElement).Select(Wrap));
        public IElementCollection GetElementsByTagName(string id) => new Elements(node.Descendants().Where(n => IsElement(n) && (id == "*" || n.Name == id.ToLowerInvariant())).Select(Wrap));
        public bool HasAttribute(string name) => node.Attributes[name.ToLowerInvariant()] != null;
        public string GetAttribute(string name) => Attr(node, name.ToLowerInvariant()); // "" when missing
        public void SetAttribute(string name, string value) { if (!string.IsNullOrEmpty(name)) node.SetAttributeValue(name.ToLowerInvariant(), Escape(value)); }
        // An element with no text reads as null, as in the browser the program was written for.
        public string InnerText
        {
            get => Text(node).Trim() is string t && t != "" ? t : null;
            set { node.RemoveAllChildren(); node.AppendChild(node.OwnerDocument.CreateTextNode(Escape(value))); }
        }
        public string InnerHTML { get => node.InnerHtml; set => node.InnerHtml = value; }
        public string OuterHTML { get => node.OuterHtml; set => throw new NotSupportedException(); }
        /// <summary>
        /// Setting Disabled throws, whereas a browser DOM adds or removes the disabled attribute.
        /// </summary>
        public bool Disabled { get => node.Attributes["disabled"] != null; set => throw new NotSupportedException(); }

        public IElement AppendChild(IElement child)
        {
            HtmlNode n = ((Element)child).node;
            n.Remove();
            return Wrap(node.AppendChild(n));
        }
        public override INode AppendChild(INode child) => AppendChild((IElement)child);
        /// <summary>
        /// The html element's parent reads as null here, while in a browser DOM it is the document.
        /// </summary>
        public override INode Parent => node.ParentNode != null && IsElement(node.ParentNode) ? Wrap(node.ParentNode) : null;
        /// <summary>
        /// Text and comment nodes are skipped here and in Next, unlike a browser DOM, whose
        /// firstChild and nextSibling include them.
        /// </summary>
        public override INode FirstChild => Wrap(node.ChildNodes.FirstOrDefault(IsElement));
        public override INode Next
        {
            get { for (var n = node.NextSibling; n != null; n = n.NextSibling) if (IsElement(n)) return Wrap(n); return null; }
        }
        public override IDocument Owner => page.View(node);
        public override bool Equals(object obj) => obj is Element e && e.node == node;
        public override int GetHashCode() => node.GetHashCode();

        public void Blur() => throw new NotSupportedException();
        public void Focus() => throw new NotSupportedException();
        public void ScrollIntoView(bool alignWithTop) => throw new NotSupportedException();
        public int ClientWidth => throw new NotSupportedException();
        public int ClientHeight => throw new NotSupportedException();
        public int ScrollHeight => throw new NotSupportedException();
        public int ScrollWidth => throw new NotSupportedException();
        public int ScrollLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollTop { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int OffsetHeight => throw new NotSupportedException();
        public int OffsetWidth => throw new NotSupportedException();
        public int OffsetLeft => throw new NotSupportedException();
        public int OffsetTop => throw new NotSupportedException();
        public IElement OffsetParent => throw new NotSupportedException();
        public string OuterText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Style { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int TabIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public System.IO.Stream ContentStream => throw new NotSupportedException();
    }

    // A list of elements, as WinForms' HtmlElementCollection reads it (it enumerates it once).
    class Elements : ArrayList, IElementCollection
    {
        public Elements(IEnumerable<Element> elements) { foreach (var e in elements) Add(e); }
        IElement IElementCollection.this[int index] { get => (IElement)this[index]; set => this[index] = value; }
        INode INodeList.this[int index] { get => (INode)this[index]; set => this[index] = value; }
    }
}
