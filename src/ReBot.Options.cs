using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
 
namespace ReBot_helper
{
	public partial class ReBot : Form
	{
		private const string RemoteOptionsUrl = "https://options.example/remote.php?id=";

		#region Translations
		
		public void MakeAdditionalTranslations()
		{
			Lib.BindComboboxList(opt_skill_m_spec_0, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_m_spec_1, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_m_spec_2, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_m_spec_3, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_m_spec_4, Lib.GetSpecList());

			Lib.BindComboboxList(opt_skill_f_spec_0, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_f_spec_1, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_f_spec_2, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_f_spec_3, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_f_spec_4, Lib.GetSpecList());

			Lib.BindComboboxList(opt_skill_d_spec_0, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_d_spec_1, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_d_spec_2, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_d_spec_3, Lib.GetSpecList());
			Lib.BindComboboxList(opt_skill_d_spec_4, Lib.GetSpecList());
			
			Lib.BindComboboxList(opt_skill_g_spec_0, Lib.GetSpecListGk());
			Lib.BindComboboxList(opt_skill_g_spec_1, Lib.GetSpecListGk());
			Lib.BindComboboxList(opt_skill_g_spec_2, Lib.GetSpecListGk());
			Lib.BindComboboxList(opt_skill_g_spec_3, Lib.GetSpecListGk());
			Lib.BindComboboxList(opt_skill_g_spec_4, Lib.GetSpecListGk());
		}
		
		private void InitLanguage(string LanguageCode)
		{
			Lib.GetLanguage(LanguageCode);
		}
		
		#endregion
		
		#region Option tab related methodes
		private int GetServerID(string server)
		{
			if (server == "WoW-Factory.com") {
				return 0;
			} else {
				if (server == "CoolBoard.ru") {
					return 1;
				} else {
					if (server == "Internationel.NFLD") {
						return 2;
					} else {
						if (server == "WoW-free.ritualinve.com") {
							return 3;
						} else {
							if (server == "Speedwow.ru") {
								return 4;
							} else {
								if (server == "Smolface.ru") {
									return 5;
								} else {
									return -1;
								}
							}
						}
					}
				}
			}

		}
		#endregion
 
		private void CheckOptions()
		{
			string val;
			
			try {
				if(CheckActivation()){
					using (WebClient client = new WebClient()) {
						using(Stream stream = client.OpenRead(RemoteOptionsUrl + ReBot_helper.Engine.HardWareEnc())) {
							using (StreamReader sr = new StreamReader(stream)) {
								while (!sr.EndOfStream) {
									string[] values = null;
									val = sr.ReadLine();
									val = val.Trim();
									if (val == "") {
										continue;
									}
									values = val.Split(new Char[] {'='}, 2);
									val = null;
									if (values.Length > 1) {
										val = values[1];
									}
									if (values[0] == "DNS_interval") {
										continue;
									}
									if (RemoteOptions.ContainsKey(values[0])) {
										continue;
									}
									RemoteOptions.Add(values[0], val);
									
								}
							}
						}
					}
				}
			} catch (Exception ex) {
				Console.WriteLine(ex.Message);
				throw;
			}
		}

		#region remote settings
		
		private string GetRemoteSetting(string SettingKey)
		{
			if (RemoteSetting != null && RemoteSetting.Count > 0 && RemoteSetting[SettingKey] != null) {
				return RemoteSetting[SettingKey].ToString();
			}
			return "";
		}
		#endregion

		#region other remote settings
		
		private string GetRemoteOptions(string SettingKey)
		{
			if (RemoteOptions != null && RemoteOptions.Count > 0 && RemoteOptions[SettingKey] != null) {
				return RemoteOptions[SettingKey].ToString();
			}
			return "";
		}
		#endregion

		#region GUI
		private void opt_remote_settings_CheckedChanged(object sender, EventArgs e)
		{
			StopBtn.Enabled = ! ((CheckBox) sender).Checked;
		}
		
		private void TimeRemainTimer_Tick(object sender, EventArgs e)
		{
			SendWithInterval = true;
			GlobalTimer.Enabled = false;
			GlobalTimer.Enabled = true;
			TimeRemainTimer.Enabled = false;
		}
		
		private void RfrBtn_Click(object sender, EventArgs e)
		{
			Browser.Refresh(WebBrowserRefreshOption.Completely);
		}

		private void opt_dgv_transfer_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void opt_dgv_transfer_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			System.Windows.Forms.MessageBox.Show(Lib.Translate("Transferwork 错误"));
		}

		// Mono's bound grid adds the item itself when its new row is entered: it drops that row while it is
		// current and adds the item twice, and an edit ended there jumps on to the next new row, which throws
		// ArgumentOutOfRangeException. So the list refuses new items while the new row is entered (until this
		// message is handled), and the item is added, unseen by the grid, when an edit begins in that row; the
		// grid makes the row a real one when the edit ends.
		private void opt_dgv_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView grid = (DataGridView)sender;
			if (grid.Rows[e.RowIndex].IsNewRow && grid.Rows[e.RowIndex].DataBoundItem == null)
			{
				// Entering the new row moves the list position, and the grid follows it to the last item.
				if (grid.CurrentCell.RowIndex != e.RowIndex) grid.CurrentCell = grid[e.ColumnIndex, e.RowIndex];
				Unheard(grid, list => list.AllowNew = false);
				BeginInvoke((Action)(() => Unheard(grid, list => list.AllowNew = true)));
			}
		}

		private void opt_dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridView grid = (DataGridView)sender;
			Unheard(grid, list => list.AllowNew = true);
			if (grid.Rows[e.RowIndex].IsNewRow && grid.Rows[e.RowIndex].DataBoundItem == null) Unheard(grid, list => list.AddNew());
		}

		// Escape in the new row: the item added for its edit goes again.
		private void opt_dgv_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			if (e.Row.DataBoundItem != null) Unheard((DataGridView)sender, list => list.Remove(e.Row.DataBoundItem));
		}

		// Changes the grid's list without raising ListChanged, so the grid does not react.
		private static void Unheard(DataGridView grid, Action<BindingSource> change)
		{
			BindingSource list = (BindingSource)grid.DataSource;
			list.RaiseListChangedEvents = false;
			change(list);
			list.RaiseListChangedEvents = true;
		}

		#endregion
		
		
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		
		
	}
}
