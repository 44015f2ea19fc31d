/*
 * Static forwarding helpers, shared by the rest of the ReBot form class, each take their target as
 * a plain object, cast it to the concrete WinForms, drawing, string, IO or settings type and
 * perform exactly one member access or call. Callers therefore hold untyped references and depend
 * on these casts: a wrong runtime type throws InvalidCastException, and a null reference target
 * throws NullReferenceException when its member is reached. The static constructor runs startup
 * warm-up before the random generator and lock object are created. Besides that warm-up, these
 * methods keep no state of their own.
 */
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
        /// Runs once, before the first use of any static member of ReBot. The warm-up call comes
        /// first, so anything it does happens before random and syncLock are assigned; code reached
        /// from that warm-up that reads these two fields would still see null.
        /// </summary>
        static ReBot()
        {
            InitializeStartup();
            random = new Random();
            syncLock = new object();
        }

        internal static void SetNotifyIconVisible(object notifyIcon, bool visible)
        {
            ((System.Windows.Forms.NotifyIcon)notifyIcon).Visible = visible;
        }

        /// <summary>
        /// Constant result. It is useful only where a caller needs a method that returns a bool
        /// rather than a literal.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Forwards to the warm-up routine. The static constructor calls it first, so it runs
        /// before any other static initialization in this class.
        /// </summary>
        internal static void InitializeStartup()
        {
            Startup.InitializerStub.Warmup();
        }

        internal static void SetWebBrowserAllowDrop(object browser, bool allowDrop)
        {
            ((System.Windows.Forms.WebBrowser)browser).AllowWebBrowserDrop = allowDrop;
        }

        internal static void SetControlDock(object control, System.Windows.Forms.DockStyle dock)
        {
            ((System.Windows.Forms.Control)control).Dock = dock;
        }

        internal static void SetControlMargin(object control, System.Windows.Forms.Padding margin)
        {
            ((System.Windows.Forms.Control)control).Margin = margin;
        }

        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        /// <summary>
        /// Adds the handler to the browser's DocumentCompleted event; calling it twice subscribes
        /// the handler twice, so it then runs twice per event. The object must be a
        /// WebBrowserDocumentCompletedEventHandler, or the cast fails.
        /// </summary>
        internal static void AddDocumentCompletedHandler(object browser, object handler)
        {
            ((System.Windows.Forms.WebBrowser)browser).DocumentCompleted += (System.Windows.Forms.WebBrowserDocumentCompletedEventHandler)handler;
        }

        internal static void AddProgressChangedHandler(object browser, object handler)
        {
            ((System.Windows.Forms.WebBrowser)browser).ProgressChanged += (System.Windows.Forms.WebBrowserProgressChangedEventHandler)handler;
        }

        internal static void AddNavigatedHandler(object browser, object handler)
        {
            ((System.Windows.Forms.WebBrowser)browser).Navigated += (System.Windows.Forms.WebBrowserNavigatedEventHandler)handler;
        }

        internal static object GetWebBrowserDocument(object browser)
        {
            return ((System.Windows.Forms.WebBrowser)browser).Document;
        }

        /// <summary>
        /// The text must be non-null. A null value throws ArgumentNullException, and an empty value
        /// always yields true. The comparison is ordinal and case-sensitive.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((System.String)text).Contains((System.String)value);
        }

        /// <summary>
        /// Looks up text by numeric id in the string table and returns it as an object; the id is
        /// passed through unchanged.
        /// </summary>
        internal static object GetHiddenText(System.Int32 id)
        {
            return StringTable.Texts.x18ZyIKtY(id);
        }

        internal static object GetHtmlElementOuterHtml(object element)
        {
            return ((System.Windows.Forms.HtmlElement)element).OuterHtml;
        }

        internal static object GetTabPages(object tabControl)
        {
            return ((System.Windows.Forms.TabControl)tabControl).TabPages;
        }

        internal static void SetSelectedTab(object tabControl, object tabPage)
        {
                ((System.Windows.Forms.TabControl)tabControl).SelectedTab = (System.Windows.Forms.TabPage)tabPage;
        }

        internal static System.Windows.Forms.FormWindowState GetFormWindowState(object form)
        {
            return ((System.Windows.Forms.Form)form).WindowState;
        }

        internal static void ShowControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }

        internal static void SetFormWindowState(object form, System.Windows.Forms.FormWindowState state)
        {
            ((System.Windows.Forms.Form)form).WindowState = state;
        }

        /// <summary>
        /// Replaces every occurrence. A null oldValue throws ArgumentNullException and an empty one
        /// throws ArgumentException; a null newValue removes the matches, so "a-b-c" with "-" and
        /// null gives "abc".
        /// </summary>
        internal static object ReplaceString(object text, object oldValue, object newValue)
        {
            return ((System.String)text).Replace((System.String)oldValue, (System.String)newValue);
        }

        internal static object TranslateText(object text)
        {
            return Lib.Translate((System.String)text);
        }

        internal static System.Windows.Forms.DialogResult ShowMessageBox(object text)
        {
            return System.Windows.Forms.MessageBox.Show((System.String)text);
        }

        /// <summary>
        /// Reads one value by key from the given Settings instance; WriteSetting below is the
        /// matching store and takes a section as well as the key.
        /// </summary>
        internal static object ReadSetting(object settings, object key)
        {
            return ((Settings)settings).rs((System.String)key);
        }

        /// <summary>
        /// Uses the string equality operator, so this compares by value, not by reference, and two
        /// nulls count as equal, giving false here.
        /// </summary>
        internal static bool StringNotEquals(object left, object right)
        {
            return (System.String)left != (System.String)right;
        }

        internal static void DrawIconInRectangle(object graphics, object icon, System.Drawing.Rectangle rectangle)
        {
            ((System.Drawing.Graphics)graphics).DrawIcon((System.Drawing.Icon)icon, rectangle);
        }

        internal static void DrawIconAtPoint(object graphics, object icon, System.Int32 x, System.Int32 y)
        {
            ((System.Drawing.Graphics)graphics).DrawIcon((System.Drawing.Icon)icon, x, y);
        }

        /// <summary>
        /// GetHicon creates an unmanaged icon handle each time it is called; the caller owns that
        /// handle, and it is not released when the Bitmap is disposed.
        /// </summary>
        internal static System.IntPtr GetBitmapHicon(object bitmap)
        {
            return ((System.Drawing.Bitmap)bitmap).GetHicon();
        }

        internal static void SetControlAutoSize(object control, bool autoSize)
        {
            ((System.Windows.Forms.Control)control).AutoSize = autoSize;
        }

        internal static void SetFormAutoSizeMode(object form, System.Windows.Forms.AutoSizeMode mode)
        {
            ((System.Windows.Forms.Form)form).AutoSizeMode = mode;
        }

        /// <summary>
        /// Returns every declared value of the enum as an Array, ordered by underlying value; a
        /// non-enum type throws ArgumentException.
        /// </summary>
        internal static object GetEnumValues(System.Type enumType)
        {
            return System.Enum.GetValues(enumType);
        }

        internal static void SetComboBoxDataSource(object comboBox, object dataSource)
        {
            ((System.Windows.Forms.ComboBox)comboBox).DataSource = dataSource;
        }

        internal static System.Int32 GetVersionMajor(object version)
        {
            return ((System.Version)version).Major;
        }

        internal static System.Int32 GetVersionMinor(object version)
        {
            return ((System.Version)version).Minor;
        }

        /// <summary>
        /// Starts DoWork on a thread-pool thread. Calling it again while the worker is still busy
        /// throws InvalidOperationException.
        /// </summary>
        internal static void RunBackgroundWorker(object worker)
        {
            ((System.ComponentModel.BackgroundWorker)worker).RunWorkerAsync();
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }

        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (System.String)text;
        }

        /// <summary>
        /// True when the call is made from a thread other than the one that created the control's
        /// handle; in that case the control must be reached through Invoke or BeginInvoke.
        /// </summary>
        internal static bool GetInvokeRequired(object control)
        {
            return ((System.Windows.Forms.Control)control).InvokeRequired;
        }

        /// <summary>
        /// Returns false, rather than throwing, for null, empty, malformed or inaccessible paths
        /// and for directories.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((System.String)path);
        }

        /// <summary>
        /// Forwards the hardware check to Engine and returns its result unchanged.
        /// </summary>
        internal static bool CheckHardware()
        {
            return ReBot_helper.Engine.IsCorrectHardware();
        }

        /// <summary>
        /// Forwards the string to Engine.HashPassword and returns whatever that produces as an
        /// object.
        /// </summary>
        internal static object HashPassword(object message)
        {
            return ReBot_helper.Engine.HashPassword((System.String)message);
        }

        internal static object GetFileNameWithoutExtension(object path)
        {
            return System.IO.Path.GetFileNameWithoutExtension((System.String)path);
        }

        internal static object GetEncodingBytes(object encoding, object text)
        {
            return ((System.Text.Encoding)encoding).GetBytes((System.String)text);
        }

        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static object GetControlName(object control)
        {
            return ((System.Windows.Forms.Control)control).Name;
        }

        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Value equality through the string operator; null equals null, and null against any
        /// string, even an empty one, is false.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (System.String)left == (System.String)right;
        }

        internal static void WriteSetting(object settings, object section, object key, object value)
        {
            ((Settings)settings).ws((System.String)section, (System.String)key, (System.String)value);
        }

        /// <summary>
        /// Resolves an integer metadata token to a runtime type handle through the resolver.
        /// GetTypeFromHandle above turns such a handle into a Type.
        /// </summary>
        internal static System.RuntimeTypeHandle GetTypeHandleFromToken(System.Int32 token)
        {
            return Metadata.MetadataHandleResolver.GetTypeHandleFromToken(token);
        }

        /// <summary>
        /// Each call returns a new MD5 instance, which implements IDisposable; DisposeObject can
        /// release it.
        /// </summary>
        internal static object CreateMD5()
        {
            return System.Security.Cryptography.MD5.Create();
        }

        internal static bool GetCheckBoxChecked(object checkBox)
        {
            return ((System.Windows.Forms.CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// This reflects the picker's check box, which only appears when ShowCheckBox is set.
        /// </summary>
        internal static bool GetDateTimePickerChecked(object picker)
        {
            return ((System.Windows.Forms.DateTimePicker)picker).Checked;
        }

        internal static System.DateTime GetDateTimePickerValue(object picker)
        {
            return ((System.Windows.Forms.DateTimePicker)picker).Value;
        }

        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        internal static System.Int32 GetDataGridViewRowCount(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Returns a fresh, non-generic enumerator. Callers read items through
        /// GetEnumeratorCurrent, which is only valid after a MoveNext call that returned true.
        /// </summary>
        internal static object GetCollectionEnumerator(object enumerable)
        {
            return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        internal static object GetRowCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        internal static object GetBaseCollectionEnumerator(object collection)
        {
            return ((System.Windows.Forms.BaseCollection)collection).GetEnumerator();
        }

        internal static bool StringStartsWith(object text, object value)
        {
            return ((System.String)text).StartsWith((System.String)value);
        }

        /// <summary>
        /// The + operator treats null as empty, so null plus "x" gives "x" and two nulls give an
        /// empty string, never null.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return ((System.String)first) + ((System.String)second);
        }

        internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
        {
            ((System.Windows.Forms.CheckBox)checkBox).Checked = isChecked;
        }

        /// <summary>
        /// The separators must be a char array. With RemoveEmptyEntries, "a,,b" split on ',' gives
        /// two items; with None it gives three, the middle one empty.
        /// </summary>
        internal static object SplitString(object text, object separators, System.StringSplitOptions options)
        {
            return ((System.String)text).Split((System.Char[])separators, options);
        }

        /// <summary>
        /// Turning this off before a data source is set stops the grid from adding a column for
        /// each public property, so only the columns added through AddColumn are shown.
        /// </summary>
        internal static void SetDataGridViewAutoGenerateColumns(object grid, bool autoGenerate)
        {
            ((System.Windows.Forms.DataGridView)grid).AutoGenerateColumns = autoGenerate;
        }

        internal static void SetColumnDataPropertyName(object column, object propertyName)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).DataPropertyName = (System.String)propertyName;
        }

        internal static void SetCellStyleFormat(object style, object format)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Format = (System.String)format;
        }

        /// <summary>
        /// Returns the zero-based index the column received. Adding a column that already belongs
        /// to a grid throws InvalidOperationException.
        /// </summary>
        internal static System.Int32 AddColumn(object columns, object column)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns).Add((System.Windows.Forms.DataGridViewColumn)column);
        }

        internal static object TrimString(object text)
        {
            return ((System.String)text).Trim();
        }

        internal static void SetColumnHeaderText(object column, object headerText)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).HeaderText = (System.String)headerText;
        }

        internal static void SetDataGridViewDataSource(object grid, object dataSource)
        {
            ((System.Windows.Forms.DataGridView)grid).DataSource = dataSource;
        }

        /// <summary>
        /// When a cell's value equals this object, the cell shows as checked; FalseValue below sets
        /// the unchecked counterpart.
        /// </summary>
        internal static void SetCheckBoxColumnTrueValue(object column, object value)
        {
            ((System.Windows.Forms.DataGridViewCheckBoxColumn)column).TrueValue = value;
        }

        internal static void SetCheckBoxColumnFalseValue(object column, object value)
        {
            ((System.Windows.Forms.DataGridViewCheckBoxColumn)column).FalseValue = value;
        }

        internal static object GetDataGridViewColumns(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Columns;
        }

        /// <summary>
        /// Returns the index of the new item in the binding source's list.
        /// </summary>
        internal static System.Int32 AddToBindingSource(object source, object item)
        {
            return ((System.Windows.Forms.BindingSource)source).Add(item);
        }

        internal static void SetColumnAutoSizeMode(object column, System.Windows.Forms.DataGridViewAutoSizeColumnMode mode)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).AutoSizeMode = mode;
        }

        /// <summary>
        /// A value outside the picker's MinDate and MaxDate range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetDateTimePickerValue(object picker, System.DateTime value)
        {
            ((System.Windows.Forms.DateTimePicker)picker).Value = value;
        }

        internal static object GetFolderPath(System.Environment.SpecialFolder folder)
        {
            return System.Environment.GetFolderPath(folder);
        }

        /// <summary>
        /// Searches only the top level of the directory, not its subfolders. A missing directory
        /// throws DirectoryNotFoundException.
        /// </summary>
        internal static object GetFiles(object path, object searchPattern)
        {
            return System.IO.Directory.GetFiles((System.String)path, (System.String)searchPattern);
        }

        /// <summary>
        /// Pumps pending window messages on the current thread. Event handlers, including ones that
        /// call back into this form, may run before this returns.
        /// </summary>
        internal static void ProcessMessages()
        {
            System.Windows.Forms.Application.DoEvents();
        }

        internal static System.Windows.Forms.DialogResult ShowMessageBoxWithOptions(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            return System.Windows.Forms.MessageBox.Show((System.String)text, (System.String)caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Accepts "true" or "false" in any letter case, with surrounding white space allowed. Null
        /// gives false, and any other text throws FormatException.
        /// </summary>
        internal static bool ToBoolean(object text)
        {
            return System.Convert.ToBoolean((System.String)text);
        }

        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        /// <summary>
        /// Null elements count as empty strings, so {"a", null, "b"} gives "ab". A null array
        /// throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStringArray(object values)
        {
            return System.String.Concat((System.String[])values);
        }

        internal static object GetControlTag(object control)
        {
            return ((System.Windows.Forms.Control)control).Tag;
        }

        internal static void SetControlTag(object control, object tag)
        {
            ((System.Windows.Forms.Control)control).Tag = tag;
        }

        internal static void StartTimer(object timer)
        {
            ((System.Windows.Forms.Timer)timer).Start();
        }

        internal static void StopTimer(object timer)
        {
            ((System.Windows.Forms.Timer)timer).Stop();
        }

        internal static object GetAsciiEncoding()
        {
            return System.Text.Encoding.ASCII;
        }

        internal static object ToBase64String(object bytes)
        {
            return System.Convert.ToBase64String((System.Byte[])bytes);
        }

        /// <summary>
        /// Blocks the calling thread until the finalizer queue has been drained; it does not itself
        /// start a collection.
        /// </summary>
        internal static void WaitForPendingFinalizers()
        {
            System.GC.WaitForPendingFinalizers();
        }

        internal static object GetDocumentCompletedUrl(object args)
        {
            return ((System.Windows.Forms.WebBrowserDocumentCompletedEventArgs)args).Url;
        }

        internal static object GetWebBrowserUrl(object browser)
        {
            return ((System.Windows.Forms.WebBrowser)browser).Url;
        }

        internal static object GetUriAbsolutePath(object uri)
        {
            return ((System.Uri)uri).AbsolutePath;
        }

        internal static object GetWebBrowserDocumentText(object browser)
        {
            return ((System.Windows.Forms.WebBrowser)browser).DocumentText;
        }

        internal static object GetUriAbsoluteUri(object uri)
        {
            return ((System.Uri)uri).AbsoluteUri;
        }

        internal static object GetInvariantCulture()
        {
            return System.Globalization.CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// The text must match the format exactly under the given provider. For example,
        /// "05/03/2021" parses against "dd/MM/yyyy" with the invariant culture, while "5/3/2021"
        /// throws FormatException.
        /// </summary>
        internal static System.DateTime ParseExactDate(object text, object format, object provider)
        {
            return System.DateTime.ParseExact((System.String)text, (System.String)format, (System.IFormatProvider)provider);
        }

        internal static object GetHtmlDocumentBody(object document)
        {
            return ((System.Windows.Forms.HtmlDocument)document).Body;
        }

        internal static object GetHtmlElementEnumerator(object collection)
        {
            return ((System.Windows.Forms.HtmlElementCollection)collection).GetEnumerator();
        }

        /// <summary>
        /// Returns the zero-based position of the first match, -1 when there is none, and 0 for an
        /// empty value. The match uses the current culture.
        /// </summary>
        internal static System.Int32 IndexOfString(object text, object value)
        {
            return ((System.String)text).IndexOf((System.String)value);
        }

        /// <summary>
        /// Calls a DOM method with no arguments on the element by name, for example "click", and
        /// returns its result, which may be null.
        /// </summary>
        internal static object InvokeElementMember(object element, object methodName)
        {
            return ((System.Windows.Forms.HtmlElement)element).InvokeMember((System.String)methodName);
        }

        /// <summary>
        /// Runs a script function by name in the loaded page with no arguments; the result comes
        /// back boxed as an object and may be null.
        /// </summary>
        internal static object InvokeDocumentScript(object document, object scriptName)
        {
            return ((System.Windows.Forms.HtmlDocument)document).InvokeScript((System.String)scriptName);
        }

        internal static object GetHtmlDocumentTitle(object document)
        {
            return ((System.Windows.Forms.HtmlDocument)document).Title;
        }

        internal static System.Int32 GetBindingSourceCount(object source)
        {
            return ((System.Windows.Forms.BindingSource)source).Count;
        }

        internal static bool IsDecimalGreater(System.Decimal left, System.Decimal right)
        {
            return left > right;
        }

        /// <summary>
        /// Rounds to the nearest integer with ties going to the even neighbour: 2.5 gives 2, 3.5
        /// gives 4, and -2.5 gives -2. A value outside the Int32 range throws OverflowException.
        /// </summary>
        internal static System.Int32 DecimalToInt(System.Decimal value)
        {
            return System.Convert.ToInt32(value);
        }

        /// <summary>
        /// Widening from int to decimal is implicit and exact for every Int32 value, so no rounding
        /// or overflow can occur here.
        /// </summary>
        internal static System.Decimal IntToDecimal(System.Int32 value)
        {
            return value;
        }

        /// <summary>
        /// Decimal multiplication throws OverflowException when the product exceeds the decimal
        /// range. Digits beyond the decimal's precision are rounded rather than thrown.
        /// </summary>
        internal static System.Decimal MultiplyDecimal(System.Decimal left, System.Decimal right)
        {
            return left * right;
        }
    }
}
