using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

namespace ReBot_helper
{
    public partial class ReBot : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs once, before the first use of any static member of ReBot. Warmup runs before random
        /// and syncLock are assigned, so nothing it triggers may read them. An exception here
        /// leaves the whole type unusable for the rest of the process.
        /// </summary>
        static ReBot()
        {
            InitializeStartup();
            random = new Random();
            syncLock = new object();
        }

        internal static void SetNotifyIconVisible(object e, bool m)
        {
            ((System.Windows.Forms.NotifyIcon)e).Visible = m;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static void InitializeStartup()
        {
            Startup.InitializerStub.Warmup();
        }

        internal static void SetWebBrowserAllowDrop(object e, bool m)
        {
            ((System.Windows.Forms.WebBrowser)e).AllowWebBrowserDrop = m;
        }

        internal static void SetControlDock(object e, System.Windows.Forms.DockStyle m)
        {
            ((System.Windows.Forms.Control)e).Dock = m;
        }

        internal static void SetControlMargin(object e, System.Windows.Forms.Padding m)
        {
            ((System.Windows.Forms.Control)e).Margin = m;
        }

        internal static void SetControlName(object e, object m)
        {
            ((System.Windows.Forms.Control)e).Name = (string)m;
        }

        /// <summary>
        /// Adds to the handler list rather than replacing it. Subscribing the same delegate twice
        /// makes it run twice.
        /// </summary>
        internal static void AddDocumentCompletedHandler(object e, object m)
        {
            ((System.Windows.Forms.WebBrowser)e).DocumentCompleted += (System.Windows.Forms.WebBrowserDocumentCompletedEventHandler)m;
        }

        internal static void AddProgressChangedHandler(object e, object m)
        {
            ((System.Windows.Forms.WebBrowser)e).ProgressChanged += (System.Windows.Forms.WebBrowserProgressChangedEventHandler)m;
        }

        internal static void AddNavigatedHandler(object e, object m)
        {
            ((System.Windows.Forms.WebBrowser)e).Navigated += (System.Windows.Forms.WebBrowserNavigatedEventHandler)m;
        }

        internal static object GetWebBrowserDocument(object e)
        {
            return ((System.Windows.Forms.WebBrowser)e).Document;
        }

        internal static bool StringContains(object e, object m)
        {
            // Ordinal. A null search string throws ArgumentNullException.
            return ((System.String)e).Contains((System.String)m);
        }

        internal static object BoxInt(System.Int32 e)
        {
            return StringTable.Texts.x18ZyIKtY(e);
        }

        internal static object GetHtmlElementOuterHtml(object e)
        {
            return ((System.Windows.Forms.HtmlElement)e).OuterHtml;
        }

        internal static object GetTabPages(object e)
        {
            return ((System.Windows.Forms.TabControl)e).TabPages;
        }

        internal static void SetSelectedTab(object e, object m)
        {
                ((System.Windows.Forms.TabControl)e).SelectedTab = (System.Windows.Forms.TabPage)m;
        }

        internal static System.Windows.Forms.FormWindowState GetFormWindowState(object e)
        {
            return ((System.Windows.Forms.Form)e).WindowState;
        }

        internal static void ShowControl(object e)
        {
            ((System.Windows.Forms.Control)e).Show();
        }

        internal static void SetFormWindowState(object e, System.Windows.Forms.FormWindowState m)
        {
            ((System.Windows.Forms.Form)e).WindowState = m;
        }

        internal static object ReplaceString(object e, object m, object n)
        {
            // Ordinal. An empty search string throws ArgumentException, and a null replacement
            // removes each match.
            return ((System.String)e).Replace((System.String)m, (System.String)n);
        }

        internal static object TransformText(object e)
        {
            return Lib.Translate((System.String)e);
        }

        internal static System.Windows.Forms.DialogResult ShowMessageBox(object e)
        {
            return System.Windows.Forms.MessageBox.Show((System.String)e);
        }

        internal static object ReadSetting(object e, object m)
        {
            return ((Settings)e).rs((System.String)m);
        }

        internal static bool StringNotEquals(object e, object m)
        {
            return (System.String)e != (System.String)m;
        }

        internal static void DrawIconInRectangle(object e, object m, System.Drawing.Rectangle n)
        {
            ((System.Drawing.Graphics)e).DrawIcon((System.Drawing.Icon)m, n);
        }

        internal static void DrawIconAtPoint(object e, object m, System.Int32 n, System.Int32 o)
        {
            ((System.Drawing.Graphics)e).DrawIcon((System.Drawing.Icon)m, n, o);
        }

        internal static System.IntPtr GetBitmapHicon(object e)
        {
            // The returned handle is unmanaged and the garbage collector does not free it. The
            // caller owns it and must release it with DestroyIcon.
            return ((System.Drawing.Bitmap)e).GetHicon();
        }

        internal static void SetControlAutoSize(object e, bool m)
        {
            ((System.Windows.Forms.Control)e).AutoSize = m;
        }

        /// <summary>
        /// Takes effect only while AutoSize is true.
        /// </summary>
        internal static void SetFormAutoSizeMode(object e, System.Windows.Forms.AutoSizeMode m)
        {
            ((System.Windows.Forms.Form)e).AutoSizeMode = m;
        }

        internal static object GetEnumValues(System.Type e)
        {
            // Values come back ordered by their underlying numeric value. A type that is not an
            // enum throws ArgumentException.
            return System.Enum.GetValues(e);
        }

        /// <summary>
        /// Replaces the item list. The source must be an IList or an IListSource.
        /// </summary>
        internal static void SetComboBoxDataSource(object e, object m)
        {
            ((System.Windows.Forms.ComboBox)e).DataSource = m;
        }

        internal static System.Int32 GetVersionMajor(object e)
        {
            return ((System.Version)e).Major;
        }

        internal static System.Int32 GetVersionMinor(object e)
        {
            return ((System.Version)e).Minor;
        }

        /// <summary>
        /// Throws InvalidOperationException while the worker is still busy.
        /// </summary>
        internal static void RunBackgroundWorker(object e)
        {
            ((System.ComponentModel.BackgroundWorker)e).RunWorkerAsync();
        }

        internal static void SetControlEnabled(object e, bool m)
        {
            ((System.Windows.Forms.Control)e).Enabled = m;
        }

        internal static object GetControlText(object e)
        {
            return ((System.Windows.Forms.Control)e).Text;
        }

        internal static void SetControlText(object e, object m)
        {
            ((System.Windows.Forms.Control)e).Text = (System.String)m;
        }

        internal static bool GetInvokeRequired(object e)
        {
            // True when called from a thread other than the one that created the control. Its
            // members must then be reached through Invoke or BeginInvoke.
            return ((System.Windows.Forms.Control)e).InvokeRequired;
        }

        internal static bool FileExists(object e)
        {
            // Returns false instead of throwing for null, empty or invalid paths, and for files
            // the caller cannot access.
            return System.IO.File.Exists((System.String)e);
        }

        internal static bool CheckHardware()
        {
            return ReBot_helper.Engine.IsCorrectHardware();
        }

        internal static object HashPassword(object e)
        {
            return ReBot_helper.Engine.HashPassword((System.String)e);
        }

        internal static object GetFileNameWithoutExtension(object e)
        {
            // Only the last extension is removed, so "a.b.txt" gives "a.b".
            return System.IO.Path.GetFileNameWithoutExtension((System.String)e);
        }

        internal static object GetEncodingBytes(object e, object m)
        {
            return ((System.Text.Encoding)e).GetBytes((System.String)m);
        }

        internal static object GetUtf8Encoding()
        {
            // GetBytes on this encoding writes no byte-order mark. "é" encodes to two bytes.
            return System.Text.Encoding.UTF8;
        }

        internal static object GetEnumeratorCurrent(object e)
        {
            // Valid only after MoveNext has returned true.
            return ((System.Collections.IEnumerator)e).Current;
        }

        internal static object GetControlName(object e)
        {
            return ((System.Windows.Forms.Control)e).Name;
        }

        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle e)
        {
            return System.Type.GetTypeFromHandle(e);
        }

        internal static bool StringEquals(object e, object m)
        {
            // Ordinal value comparison, and two nulls count as equal.
            return (System.String)e == (System.String)m;
        }

        internal static void WriteSetting(object e, object m, object n, object o)
        {
            ((Settings)e).ws((System.String)m, (System.String)n, (System.String)o);
        }

        internal static System.RuntimeTypeHandle GetTypeHandleFromToken(System.Int32 token)
        {
            return Metadata.MetadataHandleResolver.GetTypeHandleFromToken(token);
        }

        internal static object CreateMD5()
        {
            // The hasher holds state between calls, so one instance must not be shared across
            // threads. Release it through DisposeObject.
            return System.Security.Cryptography.MD5.Create();
        }

        internal static bool GetCheckBoxChecked(object e)
        {
            return ((System.Windows.Forms.CheckBox)e).Checked;
        }

        internal static bool GetDateTimePickerChecked(object e)
        {
            // Reflects a user choice only when ShowCheckBox is true.
            return ((System.Windows.Forms.DateTimePicker)e).Checked;
        }

        internal static System.DateTime GetDateTimePickerValue(object e)
        {
            return ((System.Windows.Forms.DateTimePicker)e).Value;
        }

        internal static void DisposeObject(object e)
        {
            ((System.IDisposable)e).Dispose();
        }

        internal static System.Int32 GetDataGridViewRowCount(object e)
        {
            // Also counts the blank new-row placeholder when AllowUserToAddRows is true.
            return ((System.Windows.Forms.DataGridViewRowCollection)e).Count;
        }

        internal static object GetEnumerable(object e)
        {
            return ((System.Collections.IEnumerable)e).GetEnumerator();
        }

        internal static object GetRowCells(object e)
        {
            return ((System.Windows.Forms.DataGridViewRow)e).Cells;
        }

        internal static object GetBaseCollectionEnumerator(object e)
        {
            return ((System.Windows.Forms.BaseCollection)e).GetEnumerator();
        }

        internal static bool StringStartsWith(object e, object m)
        {
            // Compares using the current culture, unlike StringContains, which compares ordinally.
            return ((System.String)e).StartsWith((System.String)m);
        }

        internal static object ConcatStrings(object e, object m)
        {
            return ((System.String)e) + ((System.String)m);
        }

        internal static void SetCheckBoxChecked(object e, bool m)
        {
            ((System.Windows.Forms.CheckBox)e).Checked = m;
        }

        internal static object SplitString(object e, object m, System.StringSplitOptions n)
        {
            // With RemoveEmptyEntries, "a,,b" split on ',' gives "a" and "b". With None it gives
            // "a", "" and "b".
            return ((System.String)e).Split((System.Char[])m, n);
        }

        /// <summary>
        /// Must be set before the data source, because columns are generated at the moment the
        /// source is bound.
        /// </summary>
        internal static void SetDataGridViewAutoGenerateColumns(object e, bool m)
        {
            ((System.Windows.Forms.DataGridView)e).AutoGenerateColumns = m;
        }

        internal static void SetColumnDataPropertyName(object e, object m)
        {
            ((System.Windows.Forms.DataGridViewColumn)e).DataPropertyName = (System.String)m;
        }

        internal static void SetCellStyleFormat(object e, object m)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)e).Format = (System.String)m;
        }

        internal static System.Int32 AddColumn(object e, object m)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)e).Add((System.Windows.Forms.DataGridViewColumn)m);
        }

        internal static object TrimString(object e)
        {
            return ((System.String)e).Trim();
        }

        internal static void SetColumnHeaderText(object e, object m)
        {
            ((System.Windows.Forms.DataGridViewColumn)e).HeaderText = (System.String)m;
        }

        internal static void SetDataGridViewDataSource(object e, object m)
        {
            ((System.Windows.Forms.DataGridView)e).DataSource = m;
        }

        internal static void SetCheckBoxColumnTrueValue(object e, object m)
        {
            ((System.Windows.Forms.DataGridViewCheckBoxColumn)e).TrueValue = m;
        }

        internal static void SetCheckBoxColumnFalseValue(object e, object m)
        {
            ((System.Windows.Forms.DataGridViewCheckBoxColumn)e).FalseValue = m;
        }

        internal static object GetDataGridViewColumns(object e)
        {
            return ((System.Windows.Forms.DataGridView)e).Columns;
        }

        internal static System.Int32 AddToBindingSource(object e, object m)
        {
            // Returns the new item's index. On an empty source with no DataSource, the first item
            // added fixes the list's element type.
            return ((System.Windows.Forms.BindingSource)e).Add(m);
        }

        internal static void SetColumnAutoSizeMode(object e, System.Windows.Forms.DataGridViewAutoSizeColumnMode m)
        {
            ((System.Windows.Forms.DataGridViewColumn)e).AutoSizeMode = m;
        }

        /// <summary>
        /// A value outside MinDate to MaxDate throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetDateTimePickerValue(object e, System.DateTime m)
        {
            ((System.Windows.Forms.DateTimePicker)e).Value = m;
        }

        internal static object GetFolderPath(System.Environment.SpecialFolder e)
        {
            return System.Environment.GetFolderPath(e);
        }

        internal static object GetFiles(object e, object m)
        {
            // Throws DirectoryNotFoundException if the folder is missing. A pattern with a
            // three-letter extension such as "*.txt" also matches longer extensions like ".txtx".
            return System.IO.Directory.GetFiles((System.String)e, (System.String)m);
        }

        internal static void ProcessMessages()
        {
            // Pumps pending window messages, so clicks and timer ticks can run their handlers
            // before this call returns.
            System.Windows.Forms.Application.DoEvents();
        }

        internal static System.Windows.Forms.DialogResult ShowMessageBoxWithOptions(object e, object m, System.Windows.Forms.MessageBoxButtons n, System.Windows.Forms.MessageBoxIcon o, System.Windows.Forms.MessageBoxDefaultButton s)
        {
            return System.Windows.Forms.MessageBox.Show((System.String)e, (System.String)m, n, o, s);
        }

        internal static bool ToBoolean(object e)
        {
            // Accepts "True" or "False" in any case, with surrounding spaces allowed. Null gives
            // false, and any other text throws FormatException.
            return System.Convert.ToBoolean((System.String)e);
        }

        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        internal static object ConcatStringArray(object e)
        {
            // Null elements count as empty, and a null array throws ArgumentNullException.
            return System.String.Concat((System.String[])e);
        }

        internal static object GetControlTag(object e)
        {
            return ((System.Windows.Forms.Control)e).Tag;
        }

        internal static void SetControlTag(object e, object m)
        {
            ((System.Windows.Forms.Control)e).Tag = m;
        }

        internal static void StartTimer(object e)
        {
            ((System.Windows.Forms.Timer)e).Start();
        }

        internal static void StopTimer(object e)
        {
            ((System.Windows.Forms.Timer)e).Stop();
        }

        internal static object GetAsciiEncoding()
        {
            // Characters outside ASCII are encoded as '?', so two different strings can produce
            // the same bytes.
            return System.Text.Encoding.ASCII;
        }

        internal static object ToBase64String(object e)
        {
            // Every three input bytes become four characters, padded with '='. A 16-byte MD5 hash
            // becomes 24 characters ending in "==".
            return System.Convert.ToBase64String((System.Byte[])e);
        }

        internal static void WaitForPendingFinalizers()
        {
            // Blocks until the finalizer queue is empty. It starts no collection itself, so only
            // objects an earlier collection found unreachable get finalized.
            System.GC.WaitForPendingFinalizers();
        }

        internal static object GetDocumentCompletedUrl(object e)
        {
            // DocumentCompleted fires for each frame as well as for the page, so this Url can
            // differ from the browser's own Url.
            return ((System.Windows.Forms.WebBrowserDocumentCompletedEventArgs)e).Url;
        }

        internal static object GetWebBrowserUrl(object e)
        {
            return ((System.Windows.Forms.WebBrowser)e).Url;
        }

        internal static object GetUriAbsolutePath(object e)
        {
            return ((System.Uri)e).AbsolutePath;
        }

        internal static object GetWebBrowserDocumentText(object e)
        {
            return ((System.Windows.Forms.WebBrowser)e).DocumentText;
        }

        internal static object GetUriAbsoluteUri(object e)
        {
            return ((System.Uri)e).AbsoluteUri;
        }

        internal static object GetInvariantCulture()
        {
            return System.Globalization.CultureInfo.InvariantCulture;
        }

        internal static System.DateTime ParseExactDate(object e, object m, object n)
        {
            // The input must match the format exactly, or FormatException is thrown. Passing the
            // invariant culture keeps month names and separators independent of the user's locale.
            return System.DateTime.ParseExact((System.String)e, (System.String)m, (System.IFormatProvider)n);
        }

        internal static object GetHtmlDocumentBody(object e)
        {
            return ((System.Windows.Forms.HtmlDocument)e).Body;
        }

        internal static object GetHtmlElementEnumerator(object e)
        {
            return ((System.Windows.Forms.HtmlElementCollection)e).GetEnumerator();
        }

        /// <summary>
        /// Also culture-sensitive. Returns -1 when the text is not found.
        /// </summary>
        internal static System.Int32 IndexOfString(object e, object m)
        {
            return ((System.String)e).IndexOf((System.String)m);
        }

        internal static object InvokeElementMember(object e, object m)
        {
            return ((System.Windows.Forms.HtmlElement)e).InvokeMember((System.String)m);
        }

        internal static object InvokeScript2(object e, object m)
        {
            return ((System.Windows.Forms.HtmlDocument)e).InvokeScript((System.String)m);
        }

        internal static object GetHtmlDocumentTitle(object e)
        {
            return ((System.Windows.Forms.HtmlDocument)e).Title;
        }

        internal static System.Int32 GetBindingSourceCount(object e)
        {
            return ((System.Windows.Forms.BindingSource)e).Count;
        }

        internal static bool IsDecimalGreater(System.Decimal e, System.Decimal m)
        {
            return e > m;
        }

        /// <summary>
        /// Rounds to the nearest integer, with ties going to the even number, so 2.5 gives 2 and
        /// 3.5 gives 4. Values outside the Int32 range throw OverflowException.
        /// </summary>
        internal static System.Int32 DecimalToInt(System.Decimal e)
        {
            return System.Convert.ToInt32(e);
        }

        internal static System.Decimal IntToDecimal(System.Int32 e)
        {
            return e;
        }

        internal static System.Decimal MultiplyDecimal(System.Decimal e, System.Decimal m)
        {
            // Throws OverflowException when the product falls outside the decimal range.
            return e * m;
        }
    }
}
