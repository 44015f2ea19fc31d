/*
 * Static pass-through helpers that take loosely typed object arguments, cast each one to a
 * concrete type, and perform a single property read, property write or method call on it. The
 * targets are WebBrowser HTML DOM objects, WinForms timers, controls, grids and tray icons,
 * regexes, hashtables, streams, and the application's own detail records. A wrong runtime type
 * fails at the cast with InvalidCastException before any member is touched. The helpers share no
 * state and require no call order among themselves, though some wrap WinForms calls that must be
 * paired with a later matching call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Resources;
using System.Windows.Forms;
using ReBot_helper.Properties;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;
using System.IO;
using System.Threading;

namespace ReBot_helper
{
	public partial class ReBot : Form
	{
		internal static object DocumentGetElementsByTag(object document, object tagName)
		{
			// Only descendants whose tag name matches are returned, as an HtmlElementCollection
			// boxed back into object.
			return ((HtmlDocument)document).GetElementsByTagName((string)tagName);
		}

		/// <summary>
		/// The WinForms timer rejects intervals below 1 millisecond with
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetTimerInterval(object timer, int interval)
		{
			((System.Windows.Forms.Timer)timer).Interval = interval;
		}

		/// <summary>
		/// Setting true starts Tick events, which are raised on the UI thread's message loop; false
		/// stops them.
		/// </summary>
		internal static void SetTimerEnabled(object timer, bool enabled)
		{
			((System.Windows.Forms.Timer)timer).Enabled = enabled;
		}

		internal static int GetMarketSum(object market)
		{
			return ((MarketDetails)market).Sum;
		}

		internal static object GetElementInnerHtml(object element)
		{
			return ((HtmlElement)element).InnerHtml;
		}

		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLowerInvariant();
		}

		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static object ReplaceByPattern(object input, object pattern, object replacement)
		{
			// The pattern is a regular expression, not literal text, and the replacement may use
			// group references; for example input "a1b22", pattern "\d+" and replacement "#" give
			// "a#b#".
			return Regex.Replace((string)input, (string)pattern, (string)replacement);
		}

		internal static object GetBonuses(object bonus)
		{
			return ((BonusDetails)bonus).Bonuses;
		}

		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Returns false once the enumerator has passed the last item, and Current should not be
		/// read after that.
		/// </summary>
		internal static bool AdvanceEnumerator(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static object GetBettingCommands(object betting)
		{
			return ((BettingDetails)betting).Commands;
		}

		internal static object GetElementInnerText(object element)
		{
			return ((HtmlElement)element).InnerText;
		}

		internal static object ElementGetElementsByTag(object element, object tagName)
		{
			return ((HtmlElement)element).GetElementsByTagName((string)tagName);
		}

		internal static void SetBettingPaid(object betting, int value)
		{
			((BettingDetails)betting).Paid = value;
		}

		internal static object GetGridRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		internal static object GetCellValue(object cell)
		{
			return ((DataGridViewCell)cell).Value;
		}

		internal static void SetCellValue(object cell, object value)
		{
			((DataGridViewCell)cell).Value = value;
		}

		internal static decimal GetTransferPercent(object transfer)
		{
			return ((TransferDetails)transfer).Percent;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static object GetBindingList(object source)
		{
			return ((BindingSource)source).List;
		}

		internal static bool IsTaskEnabled(object task)
		{
			return ((TaskDetails)task).Enabled;
		}

		internal static object AppendHtmlChild(object parent, object child)
		{
			return ((HtmlElement)parent).AppendChild((HtmlElement)child);
		}

		internal static object GetElementAtIndex(object collection, int index)
		{
			return ((HtmlElementCollection)collection)[index];
		}

		internal static object GetCollectionByName(object collection, object name)
		{
			// Filters the given collection by its name attribute, rather than searching the whole
			// document.
			return ((HtmlElementCollection)collection).GetElementsByName((string)name);
		}

		internal static object GetElementAttribute(object element, object attributeName)
		{
			return ((HtmlElement)element).GetAttribute((string)attributeName);
		}

		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		internal static object GetFrameMethod(object frame)
		{
			return ((StackFrame)frame).GetMethod();
		}

		internal static object GetMemberName(object member)
		{
			return ((MemberInfo)member).Name;
		}

		internal static void WriteConsoleLine(object text)
		{
			Console.WriteLine((string)text);
		}

		internal static void CloseTextWriter(object writer)
		{
			((TextWriter)writer).Close();
		}

		internal static void SleepThread(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}

		internal static void ClearPlayerList(object players)
		{
			((List<PlayerInfo>)players).Clear();
		}

		internal static object GetElementChildren(object element)
		{
			return ((HtmlElement)element).Children;
		}

		internal static object SplitByChars(object text, object separators)
		{
			// Adjacent separators yield empty entries; splitting "1,,2" on ',' gives "1", "" and
			// "2".
			return ((string)text).Split((char[])separators);
		}

		internal static object SubstringFrom(object text, int startIndex)
		{
			// startIndex may equal the length, which yields an empty string; anything larger
			// throws ArgumentOutOfRangeException.
			return ((string)text).Substring(startIndex);
		}

		internal static int ParseInt(object text)
		{
			// Convert.ToInt32 returns 0 for a null string, throws FormatException for non-numeric
			// text and OverflowException outside the Int32 range.
			return Convert.ToInt32((string)text);
		}

		internal static object ParseStringToInts(object text)
		{
			return StringToInts((string)text);
		}

		internal static void SetBonusId(object bonus, object id)
		{
			((BonusDetails)bonus).Id = (string)id;
		}

		internal static void SetTransferNumber(object transfer, int value)
		{
			((TransferDetails)transfer).Number = value;
		}

		internal static int GetMarketNumber(object market)
		{
			return ((MarketDetails)market).Number;
		}

		internal static object EscapeRegexPattern(object text)
		{
			// Makes literal text usable inside a pattern, so "a.b" becomes "a\.b" and the dot no
			// longer matches any character.
			return Regex.Escape((string)text);
		}

		internal static object GetRegexMatches(object regex, object input)
		{
			return ((Regex)regex).Matches((string)input);
		}

		internal static object GetMatchGroups(object match)
		{
			return ((Match)match).Groups;
		}

		internal static bool IsTimeSpanLessThan(TimeSpan left, TimeSpan right)
		{
			// Strict comparison: two equal spans give false here but true in IsTimeSpanAtMost.
			return left < right;
		}

		internal static bool IsTimeSpanAtMost(TimeSpan left, TimeSpan right)
		{
			return left <= right;
		}

		internal static bool AreSameElement(object left, object right)
		{
			// Both operands are cast so that == resolves to HtmlElement's operator instead of the
			// reference comparison two object operands would get.
			return (HtmlElement)left == (HtmlElement)right;
		}

		internal static object GetDocumentAll(object document)
		{
			return ((HtmlDocument)document).All;
		}

		internal static object GetElementById(object collection, object id)
		{
			// Uses the string indexer, which looks an element up by name or id, unlike the integer
			// indexer in GetElementAtIndex.
			return ((HtmlElementCollection)collection)[(string)id];
		}

		internal static object GetHardwareId()
		{
			return Engine.HardWareEnc();
		}

		internal static object DecryptAesString(object cipherText, object secret)
		{
			return Crypto.DecryptStringAES((string)cipherText, (string)secret);
		}

		internal static int NextRandomInt(object random, int minValue, int maxValue)
		{
			// The upper bound is exclusive, so (1, 4) yields 1, 2 or 3; equal bounds return
			// minValue, and minValue greater than maxValue throws ArgumentOutOfRangeException.
			return ((Random)random).Next(minValue, maxValue);
		}

		internal static object IntListToArray(object list)
		{
			return ((List<int>)list).ToArray();
		}

		internal static int GetMarshalSize(object structure)
		{
			// Reports the unmanaged size of the boxed structure's type, which can differ from its
			// managed size.
			return Marshal.SizeOf(structure);
		}

		internal static void FreeGlobalMemory(IntPtr pointer)
		{
			// The pointer is expected to come from Marshal.AllocHGlobal; IntPtr.Zero is ignored.
			Marshal.FreeHGlobal(pointer);
		}

		internal static void AppendTextBoxText(object textBox, object text)
		{
			((TextBoxBase)textBox).AppendText((string)text);
		}

		internal static DateTime GetCurrentTime()
		{
			// Local time rather than UTC, so values shift with the machine's time zone.
			return DateTime.Now;
		}

		internal static void ScrollLogToBottom(object textBox)
		{
			Engine.ScrollToBottom((TextBox)textBox);
		}

		internal static void PersistSettings(object settings)
		{
			((Settings)settings).SaveSettings();
		}

		internal static bool NavigateBack(object browser)
		{
			// Returns false when there is no earlier history entry to go to; NavigateForward
			// behaves the same way for later entries.
			return ((WebBrowser)browser).GoBack();
		}

		internal static bool NavigateForward(object browser)
		{
			return ((WebBrowser)browser).GoForward();
		}

		internal static int GetValidatingRowIndex(object args)
		{
			return ((DataGridViewCellValidatingEventArgs)args).RowIndex;
		}

		internal static object GetRowAtIndex(object rows, int index)
		{
			return ((DataGridViewRowCollection)rows)[index];
		}

		internal static bool IsPlaceholderRow(object row)
		{
			// True for the blank trailing row the grid shows for adding new data, which holds no
			// committed values yet.
			return ((DataGridViewRow)row).IsNewRow;
		}

		internal static object GetValidatingFormattedValue(object args)
		{
			// This is the edited value before it is committed to the cell, usually still text
			// typed by the user.
			return ((DataGridViewCellValidatingEventArgs)args).FormattedValue;
		}

		internal static void SetRowErrorText(object row, object errorText)
		{
			((DataGridViewRow)row).ErrorText = (string)errorText;
		}

		internal static int GetValidatingColumn(object args)
		{
			return ((DataGridViewCellValidatingEventArgs)args).ColumnIndex;
		}

		internal static object ParseEnumByName(Type enumType, object name)
		{
			// Matching is case-sensitive, an unknown name throws ArgumentException, and a numeric
			// string such as "2" is also accepted.
			return Enum.Parse(enumType, (string)name);
		}

		internal static void ApplyFormCulture(object form, object culture)
		{
			RuntimeLocalizer.ChangeCulture((Form)form, (CultureInfo)culture);
		}

		internal static void RenameControlPair(object source, object target)
		{
			Lib.RenameControls((Control)source, (Control)target);
		}

		internal static bool MatchesPattern(object input, object pattern)
		{
			return Regex.IsMatch((string)input, (string)pattern);
		}

		internal static bool HasTableKey(object table, object key)
		{
			return ((Hashtable)table).ContainsKey(key);
		}

		internal static void AddTableEntry(object table, object key, object value)
		{
			((Hashtable)table).Add(key, value);
		}

		internal static bool IsReaderAtEnd(object reader)
		{
			// True once the reader has consumed all buffered and underlying data.
			return ((StreamReader)reader).EndOfStream;
		}

		internal static object GetTableValue(object table, object key)
		{
			return ((Hashtable)table)[key];
		}

		internal static int GetTableCount(object table)
		{
			return ((Hashtable)table).Count;
		}

		internal static void RefreshBrowser(object browser, WebBrowserRefreshOption option)
		{
			((WebBrowser)browser).Refresh(option);
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void BeginComponentInit(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		internal static void HoldControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetTrayBalloonIcon(object trayIcon, ToolTipIcon icon)
		{
			((NotifyIcon)trayIcon).BalloonTipIcon = icon;
		}

		internal static void SetTrayIcon(object trayIcon, object icon)
		{
			((NotifyIcon)trayIcon).Icon = (Icon)icon;
		}

		internal static void SetAutoScroll(object control, bool autoScroll)
		{
			((ScrollableControl)control).AutoScroll = autoScroll;
		}

		internal static void SetPanelAutoSizeMode(object panel, AutoSizeMode mode)
		{
			((System.Windows.Forms.Panel)panel).AutoSizeMode = mode;
		}

		internal static Color GetWindowColor()
		{
			// Both this and GetInfoColor read the current Windows theme at call time, so the
			// colours follow system settings.
			return SystemColors.Window;
		}

		internal static void SetControlSize(object control, System.Drawing.Size size)
		{
			((Control)control).Size = size;
		}

		internal static object GetControlChildren(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControlToCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetTabSelectedIndex(object tabControl, int index)
		{
			((TabControl)tabControl).SelectedIndex = index;
		}

		internal static void SetTabUseVisualStyle(object tabPage, bool useVisualStyle)
		{
			((TabPage)tabPage).UseVisualStyleBackColor = useVisualStyle;
		}

		internal static void SetControlBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static void SetControlPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}

		internal static void SetTabPageIndex(object tabPage, int index)
		{
			((TabPage)tabPage).TabIndex = index;
		}

		internal static void SetControlTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		internal static void SetLabelTextAlign(object label, System.Drawing.ContentAlignment alignment)
		{
			((Label)label).TextAlign = alignment;
		}

		internal static void SetComboDropDownStyle(object comboBox, ComboBoxStyle style)
		{
			((ComboBox)comboBox).DropDownStyle = style;
		}

		internal static void SetTabPageLocation(object tabPage, Point location)
		{
			((TabPage)tabPage).Location = location;
		}

		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static void SetListFormattingEnabled(object listControl, bool enabled)
		{
			((ListControl)listControl).FormattingEnabled = enabled;
		}

		internal static object GetComboItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		internal static void AddComboItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		internal static void SetButtonVisualStyle(object button, bool useVisualStyle)
		{
			((ButtonBase)button).UseVisualStyleBackColor = useVisualStyle;
		}

		internal static void SubscribeDataError(object grid, object handler)
		{
			((DataGridView)grid).DataError += (DataGridViewDataErrorEventHandler)handler;
		}

		internal static void SetGroupTabStop(object groupBox, bool tabStop)
		{
			((GroupBox)groupBox).TabStop = tabStop;
		}

		internal static void SetGridHeaderSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
		{
			((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
		}

		internal static void SubscribeCellValidating(object grid, object handler)
		{
			((DataGridView)grid).CellValidating += (DataGridViewCellValidatingEventHandler)handler;
		}

		internal static object GetResourceText(object resourceManager, object name)
		{
			// Returns null when the resource name is not found, instead of throwing.
			return ((ResourceManager)resourceManager).GetString((string)name);
		}

		internal static void SubscribeControlClick(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static Color GetInfoColor()
		{
			return SystemColors.Info;
		}

		internal static void SetControlMaximumSize(object control, System.Drawing.Size size)
		{
			((Control)control).MaximumSize = size;
		}

		internal static void SubscribeTimerTick(object timer, object handler)
		{
			((System.Windows.Forms.Timer)timer).Tick += (EventHandler)handler;
		}
	}
}
