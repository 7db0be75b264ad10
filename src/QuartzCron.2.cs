using System;
using System.Windows.Forms;

namespace BraveTra.Common
{
    public partial class QuartzCron : Form
    {
        #region 加载Cron到界面
        /// <summary>
        /// 根据日期表达式设置控件值
        /// </summary>
        /// <param name="cron">Cron表达式的日部分</param>
        private void SetCronControlForDayExpression(string cron)
        {
            try
            {
                pyF6vV6PN2.Text = cron;

                //每天
                if (cron.Equals(CronType.BasicDay))
                {
                    imIqZaJSVb.Checked = true;
                    imIqZaJSVb.Enabled = true;
                }
                else if (cron.Equals(CronType.BasicYear))
                {
                    f1Yqvw7ttn.Checked = true;
                    f1Yqvw7ttn.Enabled = true;
                }
                //每月指定的某几天，格式：逗号分隔的值或范围
                else if (cron.IndexOf("-") != -1 && cron.IndexOf(",") != -1)
                {
                    cF06NaghSw.Checked = true;
                    cF06NaghSw.Enabled = true;

                    string[] ary_IntervalDay = cron.Split(',');
                    foreach (string intervalDay in ary_IntervalDay)
                    {
                        if (intervalDay.IndexOf("-") != -1)
                        {
                            // Both ends are inclusive, so "03-05" checks days 3, 4 and 5. If the
                            // start is greater than the end, nothing is checked.
                            int StartDay = int.Parse(intervalDay.Split('-')[0].TrimFirstZero());
                            int EndDay = int.Parse(intervalDay.Split('-')[1].TrimFirstZero());
                            for (int i = StartDay; i <= EndDay; i++)
                            {
                                // Days are looked up by their text in the list. If no item
                                // matches, IndexOf gives -1 and SetItemChecked throws, which the
                                // catch below wraps.
                                ahD64yWvY7.SetItemChecked(ahD64yWvY7.Items.IndexOf(i.ToString()), true);
                            }
                        }
                        else
                        {
                            string day = intervalDay;
                            // Only one leading zero is dropped so that "05" matches the list item
                            // "5". A lone "0" is kept as it is.
                            if (intervalDay.StartsWith("0") && intervalDay.Length > 1)
                                day = intervalDay.Substring(1);
                            ahD64yWvY7.SetItemChecked(ahD64yWvY7.Items.IndexOf(day), true);
                        }
                    }
                    ahD64yWvY7.Enabled = true;
                }
                else if (cron.IndexOf("-") != -1)
                {
                    OQaq6BhaCk.Checked = true;
                    OQaq6BhaCk.Enabled = true;

                    eZHqSJhhEt.Enabled = true;
                    // NumericUpDown.Value throws if the parsed number is outside the control's
                    // Minimum and Maximum, so out-of-range days end in the catch.
                    eZHqSJhhEt.Value = decimal.Parse(cron.Split('-')[0]);
                    EEZqqZPXlb.Enabled = true;
                    EEZqqZPXlb.Value = decimal.Parse(cron.Split('-')[1]);
                }
                else if (cron.IndexOf("/") != -1)
                {
                    yXE6n9nJ7O.Checked = true;
                    yXE6n9nJ7O.Enabled = true;

                    // "5/10" puts 5 in the start control and 10 in the step control. Any text
                    // after a second "/" is ignored.
                    L8fqaJArlF.Value = decimal.Parse(cron.Split('/')[0]);
                    L8fqaJArlF.Enabled = true;
                    kpZq8vaSmB.Value = decimal.Parse(cron.Split('/')[1]);
                    kpZq8vaSmB.Enabled = true;
                }
                else//格式：逗号分隔的值
                {
                    cF06NaghSw.Checked = true;
                    cF06NaghSw.Enabled = true;

                    string[] ary_Day = cron.Split(',');
                    foreach (string day in ary_Day)
                    {

                        string value = day;
                        if (day.StartsWith("0") && day.Length > 1)
                            value = day.Substring(1);
                        ahD64yWvY7.SetItemChecked(ahD64yWvY7.Items.IndexOf(value), true);
                    }
                    ahD64yWvY7.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Every failure is rethrown with the part named and the original exception kept as
                // the inner exception.
                throw new Exception("解析Cron表达式的日部分时发生错误：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 根据星期表达式设置控件值
        /// </summary>
        /// <param name="cron">Cron表达式的周部分</param>
        private void SetCronControlForWeekExpression(string cron)
        {
            try
            {
                // The raw text is shown before names are replaced with digits, so the user sees
                // the expression as it was written.
                sas62OIAdm.Text = cron;

                //用数字替换星期的英文简写
                string[] ary_oldWeek = new string[] { "", "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" };
                for (int i = 1; i <= 7; i++)
                {
                    // Names become digits so the branches below only see numbers, with SUN as 1
                    // and SAT as 7; for example "MON-FRI" becomes "2-6".
                    cron = cron.Replace(ary_oldWeek[i], i.ToString());
                }

                //每天
                if (cron.Equals(CronType.BasicDay))
                {
                    n0Kqc3AOSc.Checked = true;
                    n0Kqc3AOSc.Enabled = true;
                }
                else if (cron.Equals(CronType.BasicYear))
                {
                    wosq9wwf6S.Checked = true;
                    wosq9wwf6S.Enabled = true;
                }
                //每月最后一个星期几，如：6L表示每月最后一个星期五
                else if (cron.IndexOf("L") != -1)
                {
                    cRsqBWkaG8.Checked = true;
                    cRsqBWkaG8.Enabled = true;
                    // Item index is the weekday number minus one, so "6L" checks the sixth item,
                    // index 5. Anything besides digits left after removing "L" makes int.Parse
                    // throw.
                    DSMqr0bOKe.SetItemChecked(int.Parse(cron.Replace("L", "")) - 1, true);
                    DSMqr0bOKe.Enabled = true;
                }
                else if (cron.IndexOf("WL") != -1)
                {
                    cv4qGMnYsW.Checked = true;
                    cv4qGMnYsW.Enabled = true;

                    NYLqWd2aBd.Value = decimal.Parse(cron.Replace("WL", ""));
                    NYLqWd2aBd.Enabled = true;
                }
                //指定范围，格式：逗号分隔的值或范围
                else if (cron.IndexOf("-") != -1 && cron.IndexOf(",") != -1)
                {
                    HCvqDxm120.Checked = true;
                    HCvqDxm120.Enabled = true;

                    string[] ary_IntervalDay = cron.Split(',');
                    foreach (string intervalDay in ary_IntervalDay)
                    {
                        if (intervalDay.IndexOf("-") != -1)
                        {
                            int StartDay = int.Parse(intervalDay.Split('-')[0].TrimFirstZero());
                            int EndDay = int.Parse(intervalDay.Split('-')[1].TrimFirstZero());
                            for (int i = StartDay; i <= EndDay; i++)
                            {
                                // A range such as "2-4" checks items at indexes 1 to 3.
                                DSMqr0bOKe.SetItemChecked(i - 1, true);
                            }
                        }
                        else
                        {
                            string day = intervalDay;
                            DSMqr0bOKe.SetItemChecked(int.Parse(day) - 1, true);
                        }
                    }
                    DSMqr0bOKe.Enabled = true;
                }
                else if (cron.IndexOf("-") != -1)
                {
                    cgv6Pf27r1.Checked = true;
                    cgv6Pf27r1.Enabled = true;

                    yYm63SEoHm.Enabled = true;
                    yYm63SEoHm.Value = decimal.Parse(cron.Split('-')[0]);
                    k8T6emxiLj.Enabled = true;
                    k8T6emxiLj.Value = decimal.Parse(cron.Split('-')[1]);
                }  
                //每月第几个星期几，格式：值(范围：整数1-7)#值(范围：整数1-5)
                else if (cron.IndexOf("#") != -1)
                {
                    // "6#3" puts 3 into the count control and checks the sixth weekday item, index
                    // 5.
                    rQLqH54bRq.Checked = true;
                    rQLqH54bRq.Enabled = true;
                    Sxjq5hM8Ml.Value = decimal.Parse(cron.Split('#')[1]);
                    Sxjq5hM8Ml.Enabled = true;

                    DSMqr0bOKe.SetItemChecked(int.Parse(cron.Split('#')[0]) - 1, true);
                    DSMqr0bOKe.Enabled = true;
                }
                //每周的特定几天，格式：逗号分隔的值
                else
                {
                    HCvqDxm120.Checked = true;
                    HCvqDxm120.Enabled = true;
                    string[] ary_Day = cron.Split(',');
                    foreach (string day in ary_Day)
                    {
                        DSMqr0bOKe.SetItemChecked(int.Parse(day) - 1, true);
                    }
                    DSMqr0bOKe.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("解析Cron表达式的日部分时发生错误：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 根据分钟小时表达式设置控件值
        /// </summary>
        /// <param name="cron">Cron表达式的分钟部分</param>
        private void SetCronControlForMinuteExpression(string cron)
        {
            try
            {
                rGf6t7u3lZ.Text = cron;

                if (cron.Equals(CronType.BasicMinute))
                {
                    vLY6RLQaRi.Checked = true;
                    vLY6RLQaRi.Enabled = true;
                    // The value text box is editable only in the branches that take a typed list,
                    // and read-only in all the others.
                    R3USARKq7D.ReadOnly = true;
                }
                //未指定
                else if (string.IsNullOrEmpty(cron))
                {
                    zo5q2ukSK6.Checked = true;
                    zo5q2ukSK6.Enabled = true;
                    R3USARKq7D.ReadOnly = true;
                }
                //格式：逗号分隔的值或范围
                else if (cron.IndexOf("-") != -1 && cron.IndexOf(",") != -1)
                {
                    N8TSS3USPf.Checked = true;
                    N8TSS3USPf.Enabled = true;
                    R3USARKq7D.ReadOnly = false;
                    R3USARKq7D.Text = cron;
                }
                //格式：开始-结束
                else if (cron.IndexOf("-") != -1)
                {
                    p606119PsF.Checked = true;
                    p606119PsF.Enabled = true;

                    eTY6W2ZRdW.Enabled = true;
                    eTY6W2ZRdW.Value = decimal.Parse(cron.Split('-')[0]);
                    Gdk6gb34UK.Enabled = true;
                    Gdk6gb34UK.Value = decimal.Parse(cron.Split('-')[1]);
                    R3USARKq7D.ReadOnly = true;
                }
                //格式：开始/间隔
                else if (cron.IndexOf("/") != -1)
                {
                    UCHSjPeseu.Checked = true;
                    UCHSjPeseu.Enabled = true;

                    // "0/15" puts 0 in the start control and 15 in the interval control. Values
                    // outside the controls' limits throw.
                    bjwS81WNDH.Value = decimal.Parse(cron.Split('/')[0]);
                    bjwS81WNDH.Enabled = true;
                    uuvSMIpUmq.Value = decimal.Parse(cron.Split('/')[1]);
                    uuvSMIpUmq.Enabled = true;
                    R3USARKq7D.ReadOnly = true;
                }
                //指定的值
                else
                {
                    N8TSS3USPf.Checked = true;
                    N8TSS3USPf.Enabled = true;
                    R3USARKq7D.ReadOnly = false;
                    R3USARKq7D.Text = cron;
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
