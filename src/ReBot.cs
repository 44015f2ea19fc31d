/*
 * Keeps the form's settings in an INI file and checks a license value. InitConfig picks or writes
 * the INI file and builds opt. SaveOptions walks every control into opt, saves it, then reloads
 * through InitConfig. CheckActivation reads the license from license.ini, falling back to the
 * INI's License key, and compares it with Engine.HardWareEnc(). Controls are saved by tag and
 * type: some text is AES-encrypted or MD5-hashed, and grids are flattened by DGVtoString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Management;
using System.IO;
using System.Threading;
using System.Text;
using System.Security.Cryptography.X509Certificates;

using System.Runtime.CompilerServices;

namespace ReBot_helper
{
    public partial class ReBot : Form
    {
        /// <summary>
        /// 激活验证
        /// </summary>
        /// <returns>验证结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean CheckActivation()
        {
            string LocalLicensePath;
            string hdd, CmpHdd;

            // The check and any opt access must run on the UI thread, so a call from another
            // thread is marshalled through Invoke and returns the same Boolean.
            if (InvokeRequired)
            {
                return (Boolean)Invoke(new CheckActivation_Delegate(CheckActivation));
            }
            else
            {
                LocalLicensePath = @"license.ini";
                if (File.Exists(LocalLicensePath))
                {
                    // A license.ini beside the working directory overrides the License key stored
                    // in the settings.
                    hdd = GetLicenseFromFile(LocalLicensePath);
                }
                else
                {
                    hdd = opt.rs("License");
                }

                // The body returns on its first pass, so this acts as one check: false if
                // Engine.IsCorrectHardware() fails or the stored value differs from
                // Engine.HardWareEnc(), true only on an exact match.
                while (Engine.IsCorrectHardware())
                {
                    CmpHdd = Engine.HardWareEnc();
                    if (hdd != CmpHdd)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }

                }
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            SaveOptions();
            AddLog("配置保存成功！");
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SaveOptions()
        {
            if (opt != null)
            {
                // Controls are written into opt before SaveSettings persists them; InitConfig then
                // rebuilds opt from the file on disk.
                SaveControls(this);
                opt.SaveSettings();
                InitConfig();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetLicenseFromFile(string iniPath)
        {
            // Returns all trimmed, non-empty lines joined with no separator, e.g. lines "AB12 ",
            // "" and "CD" give "AB12CD"; a missing file gives "".
            TextReader tr = null;
            string sLine = null;
            string ret = "";

            if (!File.Exists(iniPath))
            {
                return ret;
            }

            try
            {
                tr = new StreamReader(iniPath);
                //从文件的第一行开始读取
                sLine = tr.ReadLine();
                //分行读取
                while (sLine != null)
                {
                    sLine = sLine.Trim();

                    if (sLine != "")
                    {
                        ret += sLine; //如果为当前行不为空，则添加到返回结果中。
                    }
                    sLine = tr.ReadLine();
                }
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                //关闭读取流
                if (tr != null)
                {
                    // Runs on success and on error so the reader is always closed.
                    tr.Close();
                }
            }
        }

        /// <summary>
        /// 检查参数文件，没找到则自动释放
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitConfig()
        {
            // For an executable C:\Bots\ReBot.exe this gives C:\Bots\ReBot.exe.ini; the Replace
            // removes that fixed path fragment wherever it appears.
            ConfigFile = Application.ExecutablePath + @".ini";
            ConfigFile = ConfigFile.Replace(@"\Application Data\PrivateConfiguration\ReBoot\ReBot.ini", "");
            if (File.Exists(ConfigFile))
            {
                opt = new Settings(ConfigFile);
                return;
            }
            else if (File.Exists(@"C:\ReBot\ReBot.ini"))
            {
                opt = new Settings(@"C:\ReBot\ReBot.ini");
                return;
            }

            // While IniErr stays false, the default INI from the resources is written at most
            // once; if the file still does not exist after the short wait, the user is told and
            // the application exits.
            if (!IniErr)
            {
                IniErr = true;
                File.WriteAllBytes(ConfigFile, Encoding.UTF8.GetBytes(Properties.Resources.ReBotIni));
                Application.DoEvents();
                Thread.Sleep(100);
                Application.DoEvents();
                if (File.Exists(ConfigFile))
                {
                    opt = new Settings(ConfigFile);
                }
                else
                {
                    MessageBox.Show(Lib.Translate("解压{0}配置文件失败！\r\n", new string[] { ConfigFile }));
                    Application.Exit();
                }
            }
            return;
        }

        /// <summary>
        /// MD5
        /// </summary>
        /// <param name="md5Hash">MD5构造函数</param>
        /// <param name="input">明文</param>
        /// <returns>MD5值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetMd5Hash(MD5 md5Hash, string input)
        {
            // The 16-byte digest becomes 32 lowercase hex characters, two per byte.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }

        /// <summary>
        /// 保存控件内容到INI
        /// </summary>
        /// <param name="ctl">当前控件指针</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveControls(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                // Only controls whose tag maps to "S" are saved, under their control name;
                // recursion below still visits children of every control.
                if (ReBot.GetReadableValue(c.Tag) == "S") //控件tag为`S`才进行保存到INI，键为控件名
                {
                    if (c.GetType() == typeof(TextBox) || c.GetType() == typeof(ComboBox))//文本类控件
                    {
                        // Values already starting with "EncryptAES|" are kept as they are, so
                        // saving twice does not encrypt twice; the key is built from
                        // Engine.HardWareEnc() plus a fixed suffix.
                        if ((string)c.Tag == "rememberPWD" && !c.Text.StartsWith(@"EncryptAES|") && c.Text != "")//密码类控件AES加密保存
                        {
                            opt.ws("", c.Name, @"EncryptAES|" + Crypto.EncryptStringAES(c.Text, Engine.HardWareEnc() + @"ReBot_helper3.9.9.11"));
                        }
                        else if (c.GetType() == typeof(ComboBox) && ((string)c.Tag).StartsWith("revarcb"))
                        {
                            // Stores the bound SelectedValue rather than the shown text; with no
                            // selection a null value is passed to ws.
                            opt.ws("", c.Name, ((ComboBox)c).SelectedValue?.ToString());
                        }
                        else
                        {
                            // An MD5 hex string is exactly 32 characters, so the length test stops
                            // a stored hash from being hashed again on the next save.
                            if ((string)c.Tag == "xdlmm" && c.Text != "" && c.Text.Length < 32)
                            {
                                using (MD5 md5Hash = MD5.Create())
                                {
                                    string hash = GetMd5Hash(md5Hash, c.Text);
                                    opt.ws("", c.Name, hash);
                                }
                            }
                            else
                            {
                                opt.ws("", c.Name, c.Text);
                            }

                        }
                    }

                    if (c.GetType() == typeof(CheckBox)) //勾选控件
                    {
                        opt.ws("", c.Name, ((CheckBox)c).Checked.ToString());
                    }

                    if (c.GetType() == typeof(DateTimePicker)) //时间选择器
                    {
                        string DT;

                        if (((DateTimePicker)c).Checked)
                        {
                            // The "Open|" prefix records the checked state alongside the value.
                            DT = @"Open|" + ((DateTimePicker)c).Value.ToString();
                        }
                        else
                        {
                            DT = ((DateTimePicker)c).Value.ToString();
                        }
                        opt.ws("", c.Name, DT);
                    }

                    if (c.GetType() == typeof(DataGridView)) //DataGridView列表框控件
                    {
                        opt.ws("", c.Name, DGVtoString((DataGridView)c));
                    }

                }

                // Recursion covers controls nested inside panels, tabs and group boxes.
                SaveControls(c);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string DGVtoString(DataGridView dgv)
        {
            StringBuilder sb;

            // Count includes the new-row placeholder, so a grid holding only that row yields "".
            if (dgv.Rows.Count > 1)
            {
                sb = new StringBuilder();
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            // Cells are joined by ":" and rows by ";", with ":" inside a value
                            // escaped as "<>3e"; rows ["a","b:c"] and ["d","e"] give
                            // "a:b<>3ec;d:e".
                            sb.Append(Convert.ToString(cell.Value).Replace(":", "<>3e")); //字段内的`:`写成`<>3e`
                            sb.Append(":");
                        }
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(";");
                    }
                }
                // Drops the trailing ";" left after the last row.
                sb.Remove(sb.Length - 1, 1);
                return sb.ToString();
            }
            return "";
        }
    }
}
