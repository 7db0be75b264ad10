/*
 * These Windows Forms handlers turn the per-tab choices of a cron dialog into a seven-field
 * expression in txtCron. Choices() builds and caches a map from each radio button to the controls
 * it uses and a function that yields the field's text. The spin-box, radio and checked-list
 * handlers find the choice a control belongs to and write its text into the tab's field box
 * through FieldBox. btnGenerate_Click joins the seven field boxes, filling in defaults for empty
 * ones. OK checks the expression with CronExpressionHelper before storing it and closing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
namespace BraveTra.Common
{
    public partial class QuartzCron : Form
    {
		/// <summary>
		/// Each spin box rewrites the field text box of its tab in the form of the choice it belongs
		/// to: "a-b" for a range, "a/b" for a start and step, "nW" for the nearest weekday.
		/// </summary>
		private void nud_Cron_ValueChanged(object sender, EventArgs e)
		{
			// While _parsing is set, value changes leave the field text as it is.
			if (_parsing) return;
			foreach (var choice in Choices())
			{
				// The first choice whose control array holds the sender wins. Whether its radio
				// button is checked is not looked at.
				if (Array.IndexOf(choice.Value.Key, sender) != -1)
				{
					FieldBox(choice.Key).Text = choice.Value.Value();
					return;
				}
			}
		}

		/// <summary>
		/// Choosing a radio button enables only its own controls on the tab and rewrites the tab's field.
		/// </summary>
		private void rdo_Click(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			foreach (var choice in Choices())
			{
				// Every choice on the same tab page is disabled first and the chosen one enabled
				// after. A control shared by several choices, such as the weekday list, therefore
				// ends up enabled.
				if (choice.Key.Parent == radio.Parent)
				{
					foreach (Control control in choice.Value.Key) control.Enabled = false;
				}
			}
			// The indexer throws KeyNotFoundException for a radio button that is not in the map.
			var chosen = Choices()[radio];
			foreach (Control control in chosen.Key) control.Enabled = true;
			FieldBox(radio).Text = chosen.Value();
		}

		/// <summary>
		/// Checking list items rewrites the field from the checked choice that uses the list. For a
		/// week's "n#m" or "nL" only the selected day stays checked.
		/// </summary>
		private void chk_CheckedChanged(object sender, EventArgs e)
		{
			if (_parsing) return;
			CheckedListBox list = (CheckedListBox)sender;
			// With "n#m" or "nL", only the selected row stays checked. For example, selecting
			// index 1 leaves only that row checked, and WeekDay then gives "2".
			if (list == chkLst_day_week_no && (radioBtn_week_appoint_no.Checked || radioBtn_week_last.Checked))
			{
				for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, i == list.SelectedIndex);
			}
			// The weekday list belongs to three choices, and every other list belongs to one.
			// owners[0] throws if the list belongs to none.
			var owners = Choices().Where(c => Array.IndexOf(c.Value.Key, list) != -1).ToList();
			var owner = owners.FirstOrDefault(c => c.Key.Checked);
			// FirstOrDefault on key-value pairs gives a pair with a null Key when no owner is
			// checked. In that case the first owner found is used.
			string text = (owner.Key != null ? owner : owners[0]).Value.Value();
			// Empty text leaves the field unchanged. This happens when nothing is checked, or when
			// "#" or "L" has no weekday.
			if (text != "") FieldBox(list).Text = text;
		}

		private void textBox_year_custom_TextChanged(object sender, EventArgs e)
		{
			// The trimmed custom text goes straight to the year field, whichever year radio is
			// checked.
			text_Year.Text = textBox_year_custom.Text.Trim();
		}

		private void text_TextChanged(object sender, EventArgs e)
		{
			// Any change to a wired field box rebuilds the whole expression.
			btnGenerate_Click(sender, e);
		}

		/// <summary>
		/// The field text box of the tab that holds the control.
		/// </summary>
		private TextBox FieldBox(Control control)
		{
			// Only the direct parent is compared. A control whose parent is none of the six tab
			// pages falls through to the year box.
			Control tab = control.Parent;
			if (tab == tab_sec) return text_Sec;
			if (tab == tab_min) return text_Min;
			if (tab == tab_hour) return text_Hour;
			if (tab == tab_day) return text_Day;
			if (tab == tab_month) return text_Mon;
			if (tab == tab_week) return text_Week;
			return text_Year;
		}

		/// <summary>
		/// Built on the first call to Choices() and reused afterwards.
		/// </summary>
		private Dictionary<RadioButton, KeyValuePair<Control[], Func<string>>> _choices;

		/// <summary>
		/// Each radio button with the controls it uses and the field text it gives.
		/// </summary>
		private Dictionary<RadioButton, KeyValuePair<Control[], Func<string>>> Choices()
		{
			if (_choices != null) return _choices;
			// A fixed string s is used only when no function f is given.
			Func<string, Control[], Func<string>, KeyValuePair<Control[], Func<string>>> choice = (s, c, f) => new KeyValuePair<Control[], Func<string>>(c, f ?? (() => s));
			// Values are read each time the function runs. For example, 5 and 15 with "-" give
			// "5-15", and with "/" give "5/15".
			Func<NumericUpDown, NumericUpDown, string, KeyValuePair<Control[], Func<string>>> pair = (a, b, separator) => choice(null, new Control[] { a, b }, () => a.Value + separator + b.Value);
			Func<CheckedListBox, KeyValuePair<Control[], Func<string>>> list = l => choice(null, new Control[] { l }, () => ListText(l));
			// Fixed-text choices enable no controls.
			Control[] none = new Control[0];
			_choices = new Dictionary<RadioButton, KeyValuePair<Control[], Func<string>>>
			{
				{ radioBtn_sec_cycle, choice(CronType.BasicDay, none, null) },
				{ radioBtn_sec_noSpecific, pair(nud_sec_noSpecific, nud_sec_noSpecific_Count, "-") },
				{ radioBtn_sec_appoint, pair(nud_sec_cycle_start, nud_sec_cycle_end, "/") },
				{ radioBtn_sec_start, list(chkLst_sec_cycle) },
				{ radioBtn_min_cycle, choice(CronType.BasicDay, none, null) },
				{ radioBtn_min_noSpecific, pair(nud_min_noSpecific, nud_min_noSpecific_Count, "-") },
				{ radioBtn_min_appoint, pair(nud_min_cycle_start, nud_min_cycle_end, "/") },
				{ radioBtn_min_start, list(chkLst_min_cycle) },
				{ radioBtn_hour_cycle, choice(CronType.BasicDay, none, null) },
				{ radioBtn_hour_day_noSpecific, pair(nud_hour_day_noSpecific, nud_hour_day_count, "-") },
				{ radioBtn_hour_noSpecific, pair(nud_hour_noSpecific, nud_hour_noSpecific_count, "/") },
				{ radioBtn_hour_start, list(chkLst_hour_cycle) },
				{ radioBtn_day_cycle, choice(CronType.BasicDay, none, null) },
				{ radioBtn_day_no, choice(CronType.BasicYear, none, null) },
				{ radioBtn_day_start, list(chkLst_day_cycle) },
				{ radioBtn_day_noSpecific, pair(nud_day_noSpecific, nud_day_noSpecific_Count, "-") },
				{ radioBtn_day_appoint, pair(nud_day_cycle_start, nud_day_cycle_end, "/") },
				{ radioBtn_day_no_special_day, choice(null, new Control[] { nud_day_no_special_day }, () => nud_day_no_special_day.Value + "W") },
				{ radioBtn_day_last, choice("L", none, null) },
				{ radioBtn_month_cycle, choice(CronType.BasicDay, none, null) },
				{ radioBtn_month_no, choice(CronType.BasicYear, none, null) },
				{ radioBtn_month_appoint, pair(nud_month_cycle_start, nud_month_cycle_end, "/") },
				{ radioBtn_month_start, list(chkLst_month) },
				{ radioBtn_month_noSpecific, pair(nud_month_noSpecific, nud_month_noSpecific_Count, "-") },
				{ radioBtn_week_cycle, choice(CronType.BasicDay, none, null) },
				{ radioBtn_week_no, choice(CronType.BasicYear, none, null) },
				{ radioBtn_week_start, list(chkLst_day_week_no) },
				{ radioBtn_week_appoint_no, choice(null, new Control[] { chkLst_day_week_no, nud_week_no }, () => WeekDay() == "" ? "" : WeekDay() + "#" + nud_week_no.Value) },
				{ radioBtn_week_last, choice(null, new Control[] { chkLst_day_week_no }, () => WeekDay() == "" ? "" : WeekDay() + "L") },
				{ radioBtn_week_noSpecific, pair(nud_week_noSpecific, nud_week_noSpecific_Count, "-") },
				{ radioBtn_year_no, choice("", none, null) },
				{ radioBtn_year_cycle, choice(CronType.BasicMinute, none, null) },
				{ radioBtn_year_noSpecific, pair(nud_year_noSpecific, nud_year_noSpecific_Count, "-") },
				{ radioBtn_year_appoint, pair(nud_year_cycle_start, nud_year_cycle_end, "/") },
				{ radioBtn_year_custom, choice(null, new Control[] { textBox_year_custom }, () => textBox_year_custom.Text.Trim()) },
			};
			return _choices;
		}

		/// <summary>
		/// The checked items joined with ",": numbers in ascending order, weekdays by name; "" when none is checked.
		/// </summary>
		private string ListText(CheckedListBox list)
		{
			// Weekday names stay in list order. Other items are parsed as integers and sorted, so
			// checked "10", "2", "5" give "2,5,10". int.Parse throws on a non-numeric item.
			if (list == chkLst_day_week_no)
				return string.Join(",", list.CheckedItems.Cast<string>());
			return string.Join(",", list.CheckedItems.Cast<string>().Select(int.Parse).OrderBy(v => v));
		}

		/// <summary>
		/// Number of the first checked weekday (SUN is 1), or "".
		/// </summary>
		private string WeekDay()
		{
			// CheckedIndices[0] is the lowest checked index, so index 0 becomes "1".
			return chkLst_day_week_no.CheckedIndices.Count == 0 ? "" : (chkLst_day_week_no.CheckedIndices[0] + 1).ToString();
		}

		private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel linkLabel = sender as LinkLabel;
			// The link text is passed as the browser's argument. Disposing the Process object
			// after Start does not end the started browser.
			using (Process process = new Process())
			{
				process.StartInfo.FileName = "IExplore.exe";
				process.StartInfo.Arguments = linkLabel.Text;
				process.Start();
			}
		}

		private void tabCron_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The custom tab is matched by name. It fills the form and hides groupBox1, and any
			// other tab restores top docking and shows the group box.
			if (tabCron.SelectedTab.Name == "tab_custom")
			{
				tabCron.Dock = DockStyle.Fill;
				groupBox1.Visible = false;
				return;
			}
			tabCron.Dock = DockStyle.Top;
			groupBox1.Visible = true;
		}

		private void btnGenerate_Click(object sender, EventArgs e)
		{
			string second = text_Sec.Text.Trim();
			string minute = text_Min.Text.Trim();
			string hour = text_Hour.Text.Trim();
			string day = text_Day.Text.Trim();
			string month = text_Mon.Text.Trim();
			string week = text_Week.Text.Trim();
			string year = text_Year.Text.Trim();
			// Empty fields become "*", or "?" for the week field and "" for the year. With no year
			// the result ends in a space, for example "0 0/5 * * * ? ", which btnOk trims away.
			txtCron.Text = string.Format("{0} {1} {2} {3} {4} {5} {6}", new object[]
			{
				string.IsNullOrEmpty(second) ? "*" : second,
				string.IsNullOrEmpty(minute) ? "*" : minute,
				string.IsNullOrEmpty(hour) ? "*" : hour,
				string.IsNullOrEmpty(day) ? "*" : day,
				string.IsNullOrEmpty(month) ? "*" : month,
				string.IsNullOrEmpty(week) ? "?" : week,
				string.IsNullOrEmpty(year) ? "" : year
			});
		}

		private void CopyButton_Click(object sender, EventArgs e)
		{
			// An empty expression is not copied to the clipboard.
			if (!string.IsNullOrEmpty(txtCron.Text))
			{
				Clipboard.SetDataObject(txtCron.Text);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string text = "";
			// On failure the helper's message is shown and the dialog stays open.
			if (!CronExpressionHelper.IsValid(txtCron.Text.Trim(), out text))
			{
				MessageBox.Show("Cron表达式不正确。" + text, "信息");
				return;
			}
			// The stored value is the trimmed text that passed validation.
			CronExpression = txtCron.Text.Trim();
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit dispose, not from a
			// finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
