/*
 * Page helpers for the form's embedded browser. UpdateTasks waits and then navigates to a task's
 * address. Other methods find bet tables by text, inject script into the page head, read or write
 * named input values, and click a link matched inside its markup. They also look up form controls
 * by name and append errors to ReBot.log beside the executable. The input and link helpers work on
 * the html field, while the script helpers use Browser.Document. ProcessingError writes to the log
 * file, posts a message and then returns to the players list.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.Media;
using System.Runtime.CompilerServices;

namespace ReBot_helper
{
    public partial class ReBot : Form
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void UpdateTasks()
        {
            // Nothing happens unless activation passes, the remote "task_list" option is exactly
            // "2", the list has entries and the task checkbox is ticked.
            if (!CheckActivation()) return;
            if (GetRemoteOptions("task_list") != "2" || TaskDetailsList.Count <= 0 || !opt_task_enable.Checked) return;
            foreach (TaskDetails task in TaskDetailsList)
            {
                if (!task.EnabledDGV) continue;

                int oldSec;
                // A delay that cannot be parsed falls back to 10 seconds, so "abc" gives 10 and
                // "30" gives 30; the same value is passed as both ExactSleep arguments.
                if (!int.TryParse(task.SecUpdateDGV, out oldSec)) oldSec = 10;

                // The log message shows task.URL, but the navigation below goes to
                // task.URLAddressDGV.
                AddLog(Lib.Translate("back_page_in_x_sec", new string[] { oldSec.ToString(), task.URL }));
                ExactSleep(oldSec, oldSec);

                GoToURL(task.URLAddressDGV);
                // Returning here means only the first enabled task is handled on each call.
                return;
            }
        }

        /// <summary>
        /// Возвращает список объектов table содержащих ставки
        /// </summary>
        /// <param name="tbls">коллекция table со страницы</param>
        /// <param name="commands"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<HtmlElement> GetBetTables(HtmlElementCollection tbls, string commands)
        {
            //что бы не городить костылей получаем только нужные блоки
            List<HtmlElement> list = new List<HtmlElement>();
            // The match is a case-sensitive substring test, and elements whose InnerText is null
            // are skipped. Because InnerText includes descendants, an outer table that wraps a
            // matching table is added as well.
            foreach (HtmlElement el in tbls)
                if (el != null && el.InnerText?.Contains(commands) == true)
                    list.Add(el);
            return list;
        }

        //подмена перехвата подтверждения
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void InjectConfirmHijack()
        {
            String scriptText = "document.getElementsByName('confirm')[0].setAttribute('onclick','return false');";
            InjectScript(scriptText);
            // InvokeScript calls whatever global function named onload the page defines, after the
            // injected script has been appended.
            Browser.Document.InvokeScript("onload");
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void InjectScript(string scriptText) // called any time you like
        {
            // grab the head
            HtmlElementCollection elems = Browser.Document.GetElementsByTagName("head");
            // Callers get an exception rather than a silent no-op when the document has no head
            // element.
            if (elems.Count == 0) throw new IndexOutOfRangeException("No head element found on the page");
            HtmlElement head = elems[0];

            // make a new script element - this could also be done once and saved in a class if you want to reuse it
            HtmlElement script = Browser.Document.CreateElement("script");

            // set the text of the script
            script.SetAttribute("text", scriptText);

            // add it to the head
            head.AppendChild(script);
        }



        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool HTMLSetField(string fieldName, string fieldValue)
        {
            // Only input elements are searched, so other elements with the same name are ignored.
            // The first matching input gets the value. The result is false when html is null or no
            // such input exists.
            if ((html != null) && html.GetElementsByTagName("input") != null && html.GetElementsByTagName("input").GetElementsByName(fieldName) != null && html.GetElementsByTagName("input").GetElementsByName(fieldName).Count > 0 && html.GetElementsByTagName("input").GetElementsByName(fieldName)[0] != null)
            {
                html.GetElementsByTagName("input").GetElementsByName(fieldName)[0].SetAttribute("value", fieldValue);
                return true;
            }
            return false;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private string HTMLGetField(string fieldName)
        {
            // An empty string is returned both for a missing field and for an empty value, so
            // callers cannot tell the two apart.
            if ((html != null) && html.GetElementsByTagName("input") != null && html.GetElementsByTagName("input").GetElementsByName(fieldName) != null && html.GetElementsByTagName("input").GetElementsByName(fieldName).Count > 0 && html.GetElementsByTagName("input").GetElementsByName(fieldName)[0] != null)
            {
                return html.GetElementsByTagName("input").GetElementsByName(fieldName)[0].GetAttribute("value");
            }
            return "";
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ProcessingError(string ErrorCode, string ErrorMessage)
        {
            ErrorLog(Lib.Translate("fatal_error_x_x", new string[] { ErrorCode, ErrorMessage }));
            AddLog(Lib.Translate("another_app_window"));
            GoToPlayersList();
        }



        /// <summary>
        /// Пытается получить значение control для последующего его добавления в массив
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string GetControlValueByName(string Name)
        {
            Control ctrl = GetControlByName(Name);

            // For a ComboBox this returns the key of the selected KeyValuePair. If nothing is
            // selected, or the item is another type, the as-cast yields null and the result is an
            // empty string.
            if (ctrl is ComboBox)
            {
                KeyValuePair sel = (ctrl as ComboBox).SelectedItem as KeyValuePair;
                string value = null;
                if (sel != null)
                    value = sel.m_objKey.ToString();
                if (value == null) value = string.Empty;
                return value;
            }
            else if (ctrl != null)
                return ctrl.Text;
            return string.Empty;
        }

        //поиск контрола по имени
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Control GetControlByName(string Name)
        {
            // The search is recursive through child controls, and the first match wins when names
            // repeat.
            Control[] sel = this.Controls.Find(Name, true);
            if ((sel != null) && sel.Length != 0)
                return sel[0];
            return null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ErrorLog(string msg)
        {
            FileStream fs;
            StreamWriter sw;
            int line;
            MethodBase m;

            // Opening with OpenOrCreate and closing at once makes sure the file exists before it
            // is reopened in Append mode.
            FileStream fs1 = new FileStream(Application.StartupPath + @"\ReBot.log", FileMode.OpenOrCreate, FileAccess.ReadWrite);
            StreamWriter sw1 = new StreamWriter(fs1);
            sw1.Close();
            fs1.Close();

            fs = new FileStream(Application.StartupPath + @"\ReBot.log", FileMode.Append, FileAccess.Write);
            sw = new StreamWriter(fs);
            // Frame 1 is the caller of ErrorLog; when ProcessingError logs, the entry names
            // ProcessingError. The line number is 0 when no symbol information is available.
            StackFrame CallStack = new StackFrame(1, true);
            line = CallStack.GetFileLineNumber();
            m = CallStack.GetMethod();
            Console.WriteLine(m.ToString());
            sw.Write(DateTime.Now.ToString() + " - " + msg + " in " + m.ToString() + ", line=" + line + Environment.NewLine);
            sw.Flush();
            fs.Close();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool ClickByLink(string link)
        {
            // A link matches when the given text appears anywhere in its OuterHtml, and only the
            // first match is clicked. The short sleep and message pump come before the click, and
            // Browser.Wait follows it.
            foreach (HtmlElement el in html.Links)
            {
                if (el.OuterHtml.IndexOf(link) != -1)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                    el.InvokeMember("click");
                    Browser.Wait();
                    return true;
                }
            }
            return false;
        }
    }
}
