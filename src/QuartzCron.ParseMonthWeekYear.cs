/*
 * Loads the month, day-of-week and year fields of a cron expression into the form's controls, with
 * one method for each field. Each method first copies the raw field into its text box. It then
 * tests the text against patterns in a fixed order, and for the first match it checks one radio
 * button and enables and fills that option's controls. Radio buttons and checklist items are only
 * ever set to checked and enabled here, never cleared, so any earlier state on the form stays as
 * it was. Any parsing or control error is rethrown as a new Exception with a prefixed message and
 * the original kept as its inner exception.
 */
using System;
using System.Windows.Forms;

namespace BraveTra.Common
{
    public partial class QuartzCron : Form
    {
        #region 加载Cron到界面
        /// <summary>
        /// 根据月份表达式设置控件值
        /// </summary>
        /// <param name="cron">Cron表达式的月部分</param>
        private void _DoMonth(string cron)
        {
            // Any failure in this block reaches the catch below and is rewrapped: int.Parse or
            // decimal.Parse on text that is not a number, or a NumericUpDown value outside its
            // Minimum and Maximum.
            try
            {
                text_Mon.Text = cron;

                //每天
                if (cron.Equals(CronType.BasicDay))
                {
                    radioBtn_month_cycle.Checked = true;
                    radioBtn_month_cycle.Enabled = true;
                }
                else if (cron.Equals(CronType.BasicYear))
                {
                    radioBtn_month_no.Checked = true;
                    radioBtn_month_no.Enabled = true;
                }
                //每月指定的某几天，格式：逗号分隔的值或范围
                else if (cron.IndexOf("-") != -1 && cron.IndexOf(",") != -1)
                {
                    // Lists that mix ranges and single values are matched here, before the plain
                    // range test below, so "1-3,5" is expanded into checklist items instead of
                    // being read as a start and a count. Traced: the parts are "1-3" and "5", so
                    // 1, 2 and 3 are checked one by one, then 5.
                    radioBtn_month_start.Checked = true;
                    radioBtn_month_start.Enabled = true;

                    string[] ary_IntervalDay = cron.Split(',');
                    foreach (string intervalDay in ary_IntervalDay)
                    {
                        if (intervalDay.IndexOf("-") != -1)
                        {
                            int StartDay = int.Parse(intervalDay.Split('-')[0].TrimFirstZero());
                            int EndDay = int.Parse(intervalDay.Split('-')[1].TrimFirstZero());
                            for (int i = StartDay; i <= EndDay; i++)
                            {
                                // Items are found through IndexOfValue by their value text, not by
                                // position, so the list's item text must match the unpadded
                                // number.
                                chkLst_month.SetItemChecked(IndexOfValue(chkLst_month, i.ToString()), true);
                            }
                        }
                        else
                        {
                            string day = intervalDay;
                            // Only one leading zero is removed, so "07" becomes "7", while a lone
                            // "0" is kept as it is.
                            if (intervalDay.StartsWith("0") && intervalDay.Length > 1)
                                day = intervalDay.Substring(1);
                            chkLst_month.SetItemChecked(IndexOfValue(chkLst_month, day), true);
                        }
                    }
                    chkLst_month.Enabled = true;
                }
                else if (cron.IndexOf("-") != -1)
                {
                    // A single range without commas, such as "3-8", puts 3 in nud_month_noSpecific
                    // and 8 in nud_month_noSpecific_Count. Because this test comes before the "/"
                    // test, a value holding both "-" and "/" lands here.
                    radioBtn_month_noSpecific.Checked = true;
                    radioBtn_month_noSpecific.Enabled = true;

                    nud_month_noSpecific.Enabled = true;
                    nud_month_noSpecific.Value = decimal.Parse(cron.Split('-')[0]);
                    nud_month_noSpecific_Count.Enabled = true;
                    nud_month_noSpecific_Count.Value = decimal.Parse(cron.Split('-')[1]);
                }
                else if (cron.IndexOf("/") != -1)
                {
                    radioBtn_month_appoint.Checked = true;
                    radioBtn_month_appoint.Enabled = true;

                    // "5/10" puts 5 in the start control and 10 in the step control, and a start of
                    // "*" is 1. Any text after a second "/" is ignored.
                    nud_month_cycle_start.Value = decimal.Parse(cron.Split('/')[0].Replace("*", "1"));
                    nud_month_cycle_start.Enabled = true;
                    nud_month_cycle_end.Value = decimal.Parse(cron.Split('/')[1]);
                    nud_month_cycle_end.Enabled = true;
                }
                else//格式：逗号分隔的值
                {
                    // Anything left, including a single number, is treated as a comma list, so
                    // "5,07" checks items 5 and 7.
                    radioBtn_month_start.Checked = true;
                    radioBtn_month_start.Enabled = true;

                    string[] ary_Day = cron.Split(',');
                    foreach (string day in ary_Day)
                    {

                        string value = day;
                        if (day.StartsWith("0") && day.Length > 1)
                            value = day.Substring(1);
                        chkLst_month.SetItemChecked(IndexOfValue(chkLst_month, value), true);
                    }
                    chkLst_month.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, so callers can still tell a
                // format error from a range error.
                throw new Exception("解析Cron表达式的日部分时发生错误：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 根据星期表达式设置控件值
        /// </summary>
        /// <param name="cron">Cron表达式的周部分</param>
        private void _DoWeek(string cron)
        {
            try
            {
                // The text box gets the field as it was given, before the day names below are
                // swapped for numbers.
                text_Week.Text = cron;

                //用数字替换星期的英文简写
                string[] ary_oldWeek = new string[] { "", "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" };
                // Starting at 1 makes each array index equal to the number that replaces its name,
                // so "MON-FRI" becomes "2-6" and "SAT" becomes "7". Replace is case-sensitive, so
                // lower-case names are left unchanged.
                for (int i = 1; i <= 7; i++)
                {
                    cron = cron.Replace(ary_oldWeek[i], i.ToString());
                }

                //每天
                if (cron.Equals(CronType.BasicDay))
                {
                    radioBtn_week_cycle.Checked = true;
                    radioBtn_week_cycle.Enabled = true;
                }
                else if (cron.Equals(CronType.BasicYear))
                {
                    radioBtn_week_no.Checked = true;
                    radioBtn_week_no.Enabled = true;
                }
                // "WL" holds an "L" too, so it is tested first.
                else if (cron.IndexOf("WL") != -1)
                {
                    radioBtn_week_last.Checked = true;
                    radioBtn_week_last.Enabled = true;

                    // With "WL" removed, the rest must be a plain number, so "3WL" gives 3. No
                    // checklist item is set in this branch.
                    nud_week_no.Value = decimal.Parse(cron.Replace("WL", ""));
                    nud_week_no.Enabled = true;
                }
                //每月最后一个星期几，如：6L表示每月最后一个星期五
                else if (cron.IndexOf("L") != -1)
                {
                    radioBtn_week_last.Checked = true;
                    radioBtn_week_last.Enabled = true;
                    // The checklist position is the day number minus one, so "6L" checks item 5,
                    // and the list's first item stands for day 1.
                    chkLst_day_week_no.SetItemChecked(int.Parse(cron.Replace("L", "")) - 1, true);
                    chkLst_day_week_no.Enabled = true;
                }
                //指定范围，格式：逗号分隔的值或范围
                else if (cron.IndexOf("-") != -1 && cron.IndexOf(",") != -1)
                {
                    // Ranges and single values are expanded as in _DoMonth, but here by position
                    // rather than by value text, so "2-4,6" checks items 1, 2, 3 and 5.
                    radioBtn_week_start.Checked = true;
                    radioBtn_week_start.Enabled = true;

                    string[] ary_IntervalDay = cron.Split(',');
                    foreach (string intervalDay in ary_IntervalDay)
                    {
                        if (intervalDay.IndexOf("-") != -1)
                        {
                            int StartDay = int.Parse(intervalDay.Split('-')[0].TrimFirstZero());
                            int EndDay = int.Parse(intervalDay.Split('-')[1].TrimFirstZero());
                            for (int i = StartDay; i <= EndDay; i++)
                            {
                                chkLst_day_week_no.SetItemChecked(i - 1, true);
                            }
                        }
                        else
                        {
                            string day = intervalDay;
                            chkLst_day_week_no.SetItemChecked(int.Parse(day) - 1, true);
                        }
                    }
                    chkLst_day_week_no.Enabled = true;
                }
                else if (cron.IndexOf("-") != -1)
                {
                    // A lone range such as "2-6" goes to the start and count controls, not the
                    // checklist, because the comma test above did not match.
                    radioBtn_week_noSpecific.Checked = true;
                    radioBtn_week_noSpecific.Enabled = true;

                    nud_week_noSpecific.Enabled = true;
                    nud_week_noSpecific.Value = decimal.Parse(cron.Split('-')[0]);
                    nud_week_noSpecific_Count.Enabled = true;
                    nud_week_noSpecific_Count.Value = decimal.Parse(cron.Split('-')[1]);
                }  
                //每月第几个星期几，格式：值(范围：整数1-7)#值(范围：整数1-5)
                else if (cron.IndexOf("#") != -1)
                {
                    // This test runs after both "-" branches, so a "#" value that also holds a "-"
                    // is taken by one of them instead. For "6#3", nud_week_no is set to 3 and
                    // checklist item 5 is checked; nud_week_no is the same control the "WL" branch
                    // fills.
                    radioBtn_week_appoint_no.Checked = true;
                    radioBtn_week_appoint_no.Enabled = true;
                    nud_week_no.Value = decimal.Parse(cron.Split('#')[1]);
                    nud_week_no.Enabled = true;

                    chkLst_day_week_no.SetItemChecked(int.Parse(cron.Split('#')[0]) - 1, true);
                    chkLst_day_week_no.Enabled = true;
                }
                //每周的特定几天，格式：逗号分隔的值
                else
                {
                    // Single days and comma lists of days end up here, and any part that is not a
                    // whole number after the name swap makes int.Parse throw into the catch.
                    radioBtn_week_start.Checked = true;
                    radioBtn_week_start.Enabled = true;
                    string[] ary_Day = cron.Split(',');
                    foreach (string day in ary_Day)
                    {
                        chkLst_day_week_no.SetItemChecked(int.Parse(day) - 1, true);
                    }
                    chkLst_day_week_no.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("解析Cron表达式的日部分时发生错误：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 根据年份表达式设置控件值
        /// </summary>
        /// <param name="cron">Cron表达式的年部分</param>
        private void _DoYear(string cron)
        {
            try
            {
                text_Year.Text = cron;

                if (cron.Equals(CronType.BasicMinute))
                {
                    // Every branch sets textBox_year_custom.ReadOnly, so the text box is editable
                    // only when one of the two custom branches has matched.
                    radioBtn_year_cycle.Checked = true;
                    radioBtn_year_cycle.Enabled = true;
                    textBox_year_custom.ReadOnly = true;
                }
                //未指定
                else if (string.IsNullOrEmpty(cron))
                {
                    // An empty year field selects radioBtn_year_no, and the custom text box stays
                    // read-only.
                    radioBtn_year_no.Checked = true;
                    radioBtn_year_no.Enabled = true;
                    textBox_year_custom.ReadOnly = true;
                }
                //格式：逗号分隔的值或范围
                else if (cron.IndexOf("-") != -1 && cron.IndexOf(",") != -1)
                {
                    // A mixed list of years and ranges is not parsed here; it is copied whole into
                    // the editable custom text box.
                    radioBtn_year_custom.Checked = true;
                    radioBtn_year_custom.Enabled = true;
                    textBox_year_custom.ReadOnly = false;
                    textBox_year_custom.Text = cron;
                }
                //格式：开始-结束
                else if (cron.IndexOf("-") != -1)
                {
                    // A single range fills the start and count controls, and each year must fit
                    // within that NumericUpDown's Minimum and Maximum or the assignment throws.
                    radioBtn_year_noSpecific.Checked = true;
                    radioBtn_year_noSpecific.Enabled = true;

                    nud_year_noSpecific.Enabled = true;
                    nud_year_noSpecific.Value = decimal.Parse(cron.Split('-')[0]);
                    nud_year_noSpecific_Count.Enabled = true;
                    nud_year_noSpecific_Count.Value = decimal.Parse(cron.Split('-')[1]);
                    textBox_year_custom.ReadOnly = true;
                }
                //格式：开始/间隔
                else if (cron.IndexOf("/") != -1)
                {
                    radioBtn_year_appoint.Checked = true;
                    radioBtn_year_appoint.Enabled = true;

                    // Unlike the month step branch, "*" is not replaced here, so a start of "*"
                    // makes decimal.Parse throw.
                    nud_year_cycle_start.Value = decimal.Parse(cron.Split('/')[0]);
                    nud_year_cycle_start.Enabled = true;
                    nud_year_cycle_end.Value = decimal.Parse(cron.Split('/')[1]);
                    nud_year_cycle_end.Enabled = true;
                    textBox_year_custom.ReadOnly = true;
                }
                //指定的值
                else
                {
                    // A single year, or any text that matched none of the earlier tests, is copied
                    // unparsed into the custom text box, so nothing here checks that it is a
                    // number.
                    radioBtn_year_custom.Checked = true;
                    radioBtn_year_custom.Enabled = true;
                    textBox_year_custom.ReadOnly = false;
                    textBox_year_custom.Text = cron;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("解析Cron表达式的分钟和小时部分时发生错误：" + ex.Message, ex);
            }
        }
        #endregion
    }
}
