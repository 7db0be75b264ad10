/*
 * Loads a seven-field cron expression (seconds first, then minute, hour, day, month, week, year)
 * into a Windows Forms dialog with an editor group per field: a text box, radio buttons for each
 * shape, numeric spin boxes and a checked list. The Load handler sets the year limits and defaults
 * and fills the weekday table, then calls _DoCronEx. _DoCronEx splits BeforeParseCron on spaces
 * and passes each token, by position, to a field parser. Each parser echoes its token into the
 * field's text box, picks the radio button matching the token's shape, and fills spin boxes or
 * ticks list items found through IndexOfValue. Parser failures are wrapped with the field name;
 * _DoCronEx shows them in a message box and then rethrows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BraveTra.Common
{
    public partial class QuartzCron : Form
    {
        /// <summary>
        /// Weekday abbreviations MON through SUN mapped to 1 through 7; the Load handler fills it,
        /// so it is empty before Load runs.
        /// </summary>
        private Dictionary<string, int> weekValueID;
        /// <summary>
        /// True only while _DoCronEx runs; its finally block clears it on every exit, including the
        /// early return for an empty expression and a thrown parse error.
        /// </summary>
        private bool _parsing;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gets or sets the before parse cron.
        /// </summary>
        /// <value>
        /// The before parse cron.
        /// </value>
        public string BeforeParseCron { get; set; }

        /// <summary>
        /// Gets or sets the cron expression.
        /// </summary>
        /// <value>
        /// The cron expression.
        /// </value>
        public string CronExpression { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuartzCron" /> class.
        /// </summary>
        public QuartzCron()
        {
            // The table is created here but filled in the Load handler, so between construction
            // and Load it holds no entries.
            weekValueID = new Dictionary<string, int>();
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuartzCron" /> class.
        /// </summary>
        /// <param name="cron">The cron.</param>
        public QuartzCron(string cron) : this()
        {
            // Both properties start with the same string; the parsing in _DoCronEx reads
            // BeforeParseCron. Because of this(), InitializeComponent has already built the
            // controls when these assignments run.
            CronExpression = cron;
            BeforeParseCron = cron;
        }

        #region 控件的_Load事件
        /// <summary>
        /// Handles the Load event of the QuartzCron control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void QuartzCron_Load(object sender, EventArgs e)
        {
            //设置控件的 最大最小值
            nud_year_noSpecific.Minimum = DateTime.Now.Year;
            // The three year spin boxes share the same bounds, from the current year at load time
            // up to 2100; assigning a Value outside a NumericUpDown's Minimum and Maximum throws
            // ArgumentOutOfRangeException.
            nud_year_noSpecific_Count.Minimum = System.DateTime.Now.Year;
            nud_year_cycle_start.Minimum = DateTime.Now.Year;


            nud_year_noSpecific.Maximum = 2100;
            nud_year_noSpecific_Count.Maximum = 2100;
            nud_year_cycle_start.Maximum = 2100;

            // Week and year text boxes get their defaults ("?" for week, empty for year) before
            // parsing runs, so anything the parsers write lands after these defaults.
            text_Week.Text = "?";
            
            text_Year.Text = string.Empty;
            // Monday is 1 and Sunday is 7 in this table.
            weekValueID.Add("MON", 1);
            weekValueID.Add("TUE", 2);
            weekValueID.Add("WED", 3);
            weekValueID.Add("THU", 4);
            weekValueID.Add("FRI", 5);
            weekValueID.Add("SAT", 6);
            weekValueID.Add("SUN", 7);

            // Parsing comes last, after limits, defaults and the weekday table are in place, so
            // values from the expression are applied on top of them.
            _DoCronEx();

        }
        #endregion


        #region 解析corn表达式
        /// <summary>
        /// 解析corn表达式
        /// </summary>
        private void _DoCronEx()
        {
            // While parsing, the spin boxes and lists are set from the expression; their change
            // handlers must not rewrite the field text boxes the parsers fill.
            _parsing = true;
            try
            {
                // The expression box is filled before the empty check, so a null or empty
                // BeforeParseCron still shows as a blank txtCron while every field editor keeps
                // its designer or Load defaults.
                txtCron.Text = BeforeParseCron;
                if (string.IsNullOrEmpty(BeforeParseCron)) return;
                // Tokens are positional: index 0 is seconds and index 6 is year. Fewer than seven
                // tokens leave the later fields at their defaults, tokens past the seventh are
                // ignored, and two adjacent spaces yield an empty token that shifts every later
                // field by one.
                string[] strs = BeforeParseCron.Split(' ');
                for (int i = 0; i < strs.Length; i++)
                {
                    // Only the space character separates tokens, so Trim strips other whitespace
                    // such as a trailing tab or line break from a token.
                    string s = strs[i].Trim();
                    switch (i)
                    {
                        case 0:
                            _DoSecond(s);
                            break;
                        case 1:
                            _DoMinute(s);
                            break;
                        case 2:
                            _DoHour(s);
                            break;
                        case 3:
                            _DoDay(s);
                            break;
                        case 4:
                            _DoMonth(s);
                            break;
                        case 5:
                            _DoWeek(s);
                            break;
                        case 6:
                            _DoYear(s);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is reported twice: a message box with the message and stack trace,
                // then a new exception carrying the same prefix and wrapping the original, so the
                // Load caller also sees it.
                MessageBox.Show("解析corn表达式1：" + ex.Message + "===" + ex.StackTrace, "错误.");
                throw new Exception("解析corn表达式1：" + ex.Message, ex);
            }
            finally
            {
                _parsing = false;
            }

        }


        /// <summary>
        /// 解析corn表达式秒
        /// </summary>
        private void _DoSecond(string strSecond)
        {
            try
            {
                // The raw token is echoed into the seconds text box before any branch, so it is
                // visible even when a later step throws.
                text_Sec.Text = strSecond;
                // Branch order matters: a token with both '-' and ',' must be caught before the
                // plain '-' test, and '-' is tested before '/'. For example, "1-3,7" takes the
                // list branch, "10-20" the range branch, "0/15" the interval branch, and
                // "44,22,33" or "5" the final list branch.
                if (strSecond.Equals("*"))
                {
                    radioBtn_sec_cycle.Checked = true;
                    radioBtn_sec_cycle.Enabled = true;
                }
                else if (strSecond.IndexOf("-") != -1 && strSecond.IndexOf(",") != -1)
                {
                    radioBtn_sec_start.Checked = true;
                    radioBtn_sec_start.Enabled = true;
                    string[] sArray = strSecond.Split(',');
                    foreach (string stemp in sArray)
                    {
                        if (stemp.IndexOf("-") != -1)
                        {
                            // A range inside a list ticks every value from start to end inclusive;
                            // "1-3,7" ticks 1, 2 and 3 here, then 7 in the else branch. If start
                            // exceeds end, the loop ticks nothing.
                            int start = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[0]));
                            int end = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[1]));
                            for (int value = start; value <= end; value++)
                            {
                                chkLst_sec_cycle.SetItemChecked(IndexOfValue(chkLst_sec_cycle, value.ToString()), true);
                            }
                        }
                        else
                        {
                            string stempChild = stemp;
                            // One leading zero is dropped ("05" becomes "5", "0" stays "0");
                            // IndexOfValue compares numbers, so the match does not depend on the
                            // padding.
                            if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                            chkLst_sec_cycle.SetItemChecked(IndexOfValue(chkLst_sec_cycle, stempChild), true);
                        }
                    }
                    chkLst_sec_cycle.Enabled = true;
                }
                else if (strSecond.IndexOf("-") != -1)
                {
                    radioBtn_sec_noSpecific.Checked = true;
                    radioBtn_sec_noSpecific.Enabled = true;
                    // For "10-20" the first spin box gets 10 and the count box gets 20; a number
                    // outside either box's limits throws and is rewrapped by the catch below.
                    nud_sec_noSpecific.Value = decimal.Parse(strSecond.Split('-')[0]);
                    nud_sec_noSpecific.Enabled = true;
                    nud_sec_noSpecific_Count.Value = decimal.Parse(strSecond.Split('-')[1]);
                    nud_sec_noSpecific_Count.Enabled = true;
                }
                else if (strSecond.IndexOf("/") != -1)
                {
                    radioBtn_sec_appoint.Checked = true;
                    radioBtn_sec_appoint.Enabled = true;
                    string[] sArray = strSecond.Split('/');
                    // "*/10" starts at the first second, as "0/10" does.
                    nud_sec_cycle_start.Value = decimal.Parse(sArray[0].Replace("*", "0"));
                    nud_sec_cycle_start.Enabled = true;
                    // The part after '/' is the step, so "5/15" shows start 5 and step 15.
                    nud_sec_cycle_end.Value = decimal.Parse(sArray[1]);
                    nud_sec_cycle_end.Enabled = true;
                }
                else
                {
                    //44,22,33
                    radioBtn_sec_start.Checked = true;
                    radioBtn_sec_start.Enabled = true;
                    // With no comma the whole token is one item, so "5" ticks only item 5.
                    string[] sArray = strSecond.Split(',');
                    foreach (string stemp in sArray)
                    {
                        string stempChild = stemp;
                        if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                        chkLst_sec_cycle.SetItemChecked(IndexOfValue(chkLst_sec_cycle, stempChild), true);
                    }
                    chkLst_sec_cycle.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The field name is added to the message and the original exception is kept as the
                // inner exception, so the stack of the failing step is preserved.
                throw new Exception("解析corn表达式 second：" + ex.Message, ex);
            }
        }


        /// <summary>
        /// 解析corn表达式分
        /// </summary>
        private void _DoMinute(string strMinute)
        {
            try
            {
                text_Min.Text = strMinute;
                // Same shapes and branch order as _DoSecond, writing to the minute controls.
                if (strMinute.Equals("*"))
                {
                    radioBtn_min_cycle.Checked = true;
                    radioBtn_min_cycle.Enabled = true;
                }
                else if (strMinute.IndexOf("-") != -1 && strMinute.IndexOf(",") != -1)
                {
                    radioBtn_min_start.Checked = true;
                    radioBtn_min_start.Enabled = true;
                    string[] sArray = strMinute.Split(',');
                    foreach (string stemp in sArray)
                    {
                        if (stemp.IndexOf("-") != -1)
                        {
                            // For "0-10,30" the loop ticks minutes 0 through 10, then the else
                            // branch ticks 30.
                            int start = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[0]));
                            int end = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[1]));
                            for (int value = start; value <= end; value++)
                            {
                                chkLst_min_cycle.SetItemChecked(IndexOfValue(chkLst_min_cycle, value.ToString()), true);
                            }
                        }
                        else
                        {
                            string stempChild = stemp;
                            // A single leading zero is dropped, as in the seconds parser; "07"
                            // becomes "7".
                            if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                            chkLst_min_cycle.SetItemChecked(IndexOfValue(chkLst_min_cycle, stempChild), true);
                        }
                    }
                    chkLst_min_cycle.Enabled = true;
                }
                else if (strMinute.IndexOf("-") != -1)
                {
                    radioBtn_min_noSpecific.Checked = true;
                    radioBtn_min_noSpecific.Enabled = true;
                    // For "a-b", nud_min_noSpecific receives a and nud_min_noSpecific_Count receives b.
                    nud_min_noSpecific.Value = decimal.Parse(strMinute.Split('-')[0]);
                    nud_min_noSpecific.Enabled = true;
                    nud_min_noSpecific_Count.Value = decimal.Parse(strMinute.Split('-')[1]);
                    nud_min_noSpecific_Count.Enabled = true;
                }
                else if (strMinute.IndexOf("/") != -1)
                {
                    radioBtn_min_appoint.Checked = true;
                    radioBtn_min_appoint.Enabled = true;
                    string[] sArray = strMinute.Split('/');
                    // For "a/b", nud_min_cycle_start holds the start a and nud_min_cycle_end holds the
                    // interval b; a start of "*" is minute 0.
                    nud_min_cycle_start.Value = decimal.Parse(sArray[0].Replace("*", "0"));
                    nud_min_cycle_start.Enabled = true;
                    nud_min_cycle_end.Value = decimal.Parse(sArray[1]);
                    nud_min_cycle_end.Enabled = true;
                }
                else
                {
                    //44,22,33
                    radioBtn_min_start.Checked = true;
                    radioBtn_min_start.Enabled = true;
                    // A lone value such as "30" produces one element and ticks only that minute.
                    string[] sArray = strMinute.Split(',');
                    foreach (string stemp in sArray)
                    {
                        string stempChild = stemp;
                        if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                        chkLst_min_cycle.SetItemChecked(IndexOfValue(chkLst_min_cycle, stempChild), true);
                    }
                    chkLst_min_cycle.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure with the minute label and keeps the original as the inner
                // exception.
                throw new Exception("解析corn表达式 minute：" + ex.Message, ex);
            }
        }


        /// <summary>
        /// 解析corn表达式 时
        /// </summary>
        private void _DoHour(string strHour)
        {
            try
            {
                text_Hour.Text = strHour;
                // Same shapes and branch order as the second and minute parsers, with different
                // radio names: the range branch uses radioBtn_hour_day_noSpecific, and the '/'
                // branch uses radioBtn_hour_noSpecific.
                if (strHour.Equals("*"))
                {
                    radioBtn_hour_cycle.Checked = true;
                    radioBtn_hour_cycle.Enabled = true;
                }
                else if (strHour.IndexOf("-") != -1 && strHour.IndexOf(",") != -1)
                {
                    radioBtn_hour_start.Checked = true;
                    radioBtn_hour_start.Enabled = true;
                    string[] sArray = strHour.Split(',');
                    foreach (string stemp in sArray)
                    {
                        if (stemp.IndexOf("-") != -1)
                        {
                            // For "8-10,14" the loop ticks hours 8, 9 and 10, then 14 comes from
                            // the else branch.
                            int start = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[0]));
                            int end = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[1]));
                            for (int value = start; value <= end; value++)
                            {
                                chkLst_hour_cycle.SetItemChecked(IndexOfValue(chkLst_hour_cycle, value.ToString()), true);
                            }
                        }
                        else
                        {
                            string stempChild = stemp;
                            if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                            chkLst_hour_cycle.SetItemChecked(IndexOfValue(chkLst_hour_cycle, stempChild), true);
                        }
                    }
                    chkLst_hour_cycle.Enabled = true;
                }
                else if (strHour.IndexOf("-") != -1)
                {
                    radioBtn_hour_day_noSpecific.Checked = true;
                    radioBtn_hour_day_noSpecific.Enabled = true;
                    // nud_hour_day_noSpecific receives the range start and nud_hour_day_count the range end. For
                    // example, "8-18" sets 8 and 18.
                    nud_hour_day_noSpecific.Value = decimal.Parse(strHour.Split('-')[0]);
                    nud_hour_day_noSpecific.Enabled = true;
                    nud_hour_day_count.Value = decimal.Parse(strHour.Split('-')[1]);
                    nud_hour_day_count.Enabled = true;
                }
                else if (strHour.IndexOf("/") != -1)
                {
                    radioBtn_hour_noSpecific.Checked = true;
                    radioBtn_hour_noSpecific.Enabled = true;
                    // nud_hour_noSpecific receives the start and nud_hour_noSpecific_count the interval. For example,
                    // "0/2" sets 0 and 2; a start of "*" is hour 0.
                    nud_hour_noSpecific.Value = decimal.Parse(strHour.Split('/')[0].Replace("*", "0"));
                    nud_hour_noSpecific.Enabled = true;
                    nud_hour_noSpecific_count.Value = decimal.Parse(strHour.Split('/')[1]);
                    nud_hour_noSpecific_count.Enabled = true;
                }
                else
                {
                    radioBtn_hour_start.Checked = true;
                    radioBtn_hour_start.Enabled = true;
                    // "6,12,18" ticks hours 6, 12 and 18.
                    string[] sArray = strHour.Split(',');
                    foreach (string stemp in sArray)
                    {
                        string stempChild = stemp;
                        if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                        chkLst_hour_cycle.SetItemChecked(IndexOfValue(chkLst_hour_cycle, stempChild), true);
                    }
                    chkLst_hour_cycle.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure with the hour label and keeps the original as the inner
                // exception.
                throw new Exception("解析corn表达式 Hour：" + ex.Message, ex);
            }
        }


        /// <summary>
        /// 解析corn表达式 日
        /// </summary>
        private void _DoDay(string strDay)
        {
            try
            {
                text_Day.Text = strDay;
                // The single-character specials are tested first: "*" every day, "?" no specific
                // day, "L" last day. Only then are "W", lists with ranges, ranges, steps and plain
                // lists tried.
                if (strDay.Equals("*"))
                {
                    radioBtn_day_cycle.Checked = true;
                    radioBtn_day_cycle.Enabled = true;
                }
                else if (strDay.Equals("?"))
                {
                    radioBtn_day_no.Checked = true;
                    radioBtn_day_no.Enabled = true;
                }
                else if (strDay.Equals("L"))
                {
                    radioBtn_day_last.Checked = true;
                    radioBtn_day_last.Enabled = true;
                }
                else if (strDay.IndexOf("W") != -1)
                {
                    // Any token containing "W" lands here, ahead of the '-' and '/' tests; the W
                    // is removed before parsing, so "15W" puts 15 in the spin box.
                    radioBtn_day_no_special_day.Checked = true;
                    radioBtn_day_no_special_day.Enabled = true;
                    nud_day_no_special_day.Value = decimal.Parse(strDay.Replace("W", ""));
                    nud_day_no_special_day.Enabled = true;
                }
                else if (strDay.IndexOf("-") != -1 && strDay.IndexOf(",") != -1)
                {
                    radioBtn_day_start.Checked = true;
                    radioBtn_day_start.Enabled = true;
                    string[] sArray = strDay.Split(',');
                    foreach (string stemp in sArray)
                    {
                        if (stemp.IndexOf("-") != -1)
                        {
                            // For "1-3,20" the loop ticks days 1, 2 and 3, then 20 is ticked by
                            // the else branch.
                            int start = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[0]));
                            int end = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[1]));
                            for (int value = start; value <= end; value++)
                            {
                                chkLst_day_cycle.SetItemChecked(IndexOfValue(chkLst_day_cycle, value.ToString()), true);
                            }
                        }
                        else
                        {
                            string stempChild = stemp;
                            if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                            chkLst_day_cycle.SetItemChecked(IndexOfValue(chkLst_day_cycle, stempChild), true);
                        }
                    }
                    chkLst_day_cycle.Enabled = true;
                }
                else if (strDay.IndexOf("-") != -1)
                {
                    radioBtn_day_noSpecific.Checked = true;
                    radioBtn_day_noSpecific.Enabled = true;
                    // nud_day_noSpecific receives the range start and nud_day_noSpecific_Count the range end. For example,
                    // "1-15" sets 1 and 15.
                    nud_day_noSpecific.Value = decimal.Parse(strDay.Split('-')[0]);
                    nud_day_noSpecific.Enabled = true;
                    nud_day_noSpecific_Count.Value = decimal.Parse(strDay.Split('-')[1]);
                    nud_day_noSpecific_Count.Enabled = true;
                }
                else if (strDay.IndexOf("/") != -1)
                {
                    radioBtn_day_appoint.Checked = true;
                    radioBtn_day_appoint.Enabled = true;
                    // nud_day_cycle_start receives the start day and nud_day_cycle_end the interval. For example,
                    // "1/5" sets 1 and 5; a start of "*" is day 1.
                    nud_day_cycle_start.Value = decimal.Parse(strDay.Split('/')[0].Replace("*", "1"));
                    nud_day_cycle_start.Enabled = true;
                    nud_day_cycle_end.Value = decimal.Parse(strDay.Split('/')[1]);
                    nud_day_cycle_end.Enabled = true;
                }
                else
                {
                    radioBtn_day_start.Checked = true;
                    radioBtn_day_start.Enabled = true;
                    // "1,15" ticks days 1 and 15; a lone "10" ticks only day 10.
                    string[] sArray = strDay.Split(',');
                    foreach (string stemp in sArray)
                    {
                        string stempChild = stemp;
                        if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                        chkLst_day_cycle.SetItemChecked(IndexOfValue(chkLst_day_cycle, stempChild), true);
                    }
                    chkLst_day_cycle.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("解析corn表达式 Week：" + ex.Message, ex);
            }


        }

        /// <summary>
        /// Index of the list item whose number equals value; the lists hold zero-padded text such as "05".
        /// </summary>
        private static int IndexOfValue(CheckedListBox list, string value)
        {
            // Both the searched value and every item are parsed as ints, so "5" matches an item
            // "05"; a non-numeric value or item throws FormatException.
            int number = int.Parse(value);
            for (int i = 0; i < list.Items.Count; i++)
            {
                // The first matching item wins, scanning from index 0.
                if (int.Parse(list.Items[i].ToString()) == number) return i;
            }
            // -1 means no item has that number; callers pass the result straight to
            // SetItemChecked, which rejects a negative index with an exception that the field
            // parser then wraps.
            return -1;
        }

        #endregion

    }
}
