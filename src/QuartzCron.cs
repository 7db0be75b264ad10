using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BraveTra.Common
{
    public partial class QuartzCron : Form
    {
        private Dictionary<string, int> weekValueID;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtJiu;
        private System.Windows.Forms.TextBox txtMonth;
        private System.Windows.Forms.TextBox txtDay;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.TextBox txtMinute;
        private System.Windows.Forms.TextBox txtSecond;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCron;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton rbMinuteStep;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.CheckedListBox checkedListBox4;
        private System.Windows.Forms.CheckedListBox checkedListBox5;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_Month;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton radioButton22;
        private System.Windows.Forms.RadioButton radioButton25;
        private System.Windows.Forms.RadioButton radioButton26;
        private System.Windows.Forms.NumericUpDown numericUpDown20;
        private System.Windows.Forms.NumericUpDown numericUpDown21;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.NumericUpDown numericUpDown14;
        private System.Windows.Forms.NumericUpDown numericUpDown15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numericUpDown16;
        private System.Windows.Forms.NumericUpDown numericUpDown17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.RadioButton radioButton19;
        private System.Windows.Forms.RadioButton rbDayKeyword;
        private System.Windows.Forms.RadioButton radioButton23;
        private System.Windows.Forms.RadioButton radioButton24;
        private System.Windows.Forms.RadioButton radioButton27;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numericUpDown18;
        private System.Windows.Forms.RadioButton radioButton28;
        private System.Windows.Forms.CheckedListBox checkedListBox6;
        private System.Windows.Forms.RadioButton radioButton29;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.NumericUpDown numericUpDown11;
        private System.Windows.Forms.NumericUpDown numericUpDown13;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown nud_hour03;
        private System.Windows.Forms.NumericUpDown nud_hour04;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.NumericUpDown nud_hour01;
        private System.Windows.Forms.NumericUpDown nud_hour02;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.RadioButton rbHourStep;
        private System.Windows.Forms.NumericUpDown nud_day03;
        private System.Windows.Forms.NumericUpDown nud_day04;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.NumericUpDown nud_day01;
        private System.Windows.Forms.NumericUpDown nud_day02;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.RadioButton rbDayStep;
        private System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        private System.Windows.Forms.RadioButton radioButton16;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.NumericUpDown numericUpDown10;
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.RadioButton radioButton20;
        private System.Windows.Forms.RadioButton radioButton17;
        private System.Windows.Forms.CheckedListBox checkedListBox3;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.NumericUpDown numericUpDown12;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.RadioButton radioButton18;
        private System.Windows.Forms.RadioButton rbSecondStep;
        private System.Windows.Forms.RadioButton radioButton21;
        private System.Windows.Forms.TextBox txt_Year;
        private System.Windows.Forms.NumericUpDown numericUpDown19;
        private System.Windows.Forms.NumericUpDown txb_Year;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.RadioButton radioButton30;
        private System.Windows.Forms.Button button2;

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
            weekValueID = new Dictionary<string, int>();
            components = null;
            DateTime l_before = DateTime.Now;
            InitializeComponent();
            DateTime l_after = DateTime.Now;
            TimeSpan l_time = l_after - l_before;
            double l_del = l_time.TotalSeconds;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuartzCron" /> class.
        /// </summary>
        /// <param name="cron">The cron.</param>
        public QuartzCron(string cron) : this()
        {
            // Both properties start with the same text. Parsing reads only BeforeParseCron.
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
            numericUpDown5.Minimum = DateTime.Now.Year;
            numericUpDown6.Minimum = System.DateTime.Now.Year;
            txb_Year.Minimum = DateTime.Now.Year;


            numericUpDown5.Maximum = 2100;
            numericUpDown6.Maximum = 2100;
            txb_Year.Maximum = 2100;

            txtJiu.Text = "秒";
            
            txt_Month.Text = string.Empty;
            // Weekday names map to 1 (MON) through 7 (SUN). Dictionary.Add throws on a duplicate
            // key, so this table must be filled only once per form instance.
            weekValueID.Add("MON", 1);
            weekValueID.Add("TUE", 2);
            weekValueID.Add("WED", 3);
            weekValueID.Add("THU", 4);
            weekValueID.Add("FRI", 5);
            weekValueID.Add("SAT", 6);
            weekValueID.Add("SUN", 7);

            // Parsing runs last so the year limits and the weekday table are in place before any
            // control value is assigned from the expression.
            _DoCronEx();

        }
        #endregion


        #region 解析corn表达式
        /// <summary>
        /// 解析corn表达式
        /// </summary>
        private void _DoCronEx()
        {
            try
            {
                // The raw expression is shown even when it is empty, so the text box always
                // reflects what was passed in.
                txtCron.Text = BeforeParseCron;
                // A null or empty expression leaves every field control in its designer default
                // state.
                if (string.IsNullOrEmpty(BeforeParseCron)) return;
                // Fields are taken by position after splitting on single spaces. Two spaces in a
                // row produce an empty field that shifts every later field. For example, "0  5 * *
                // ? *" sends an empty string to the minute parser and "5" to the hour parser.
                string[] strs = BeforeParseCron.Split(' ');
                // Fields past the seventh are ignored. With fewer fields, the remaining controls
                // keep their defaults, so a six-field expression never touches the year page.
                for (int i = 0; i < strs.Length; i++)
                {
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
                            _DoWeek1(s);
                            break;
                        case 6:
                            _DoYear(s);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("解析corn表达式1：" + ex.Message + "===" + ex.StackTrace, "错误.");
                throw new Exception("解析corn表达式1：" + ex.Message, ex);
            }

        }


        /// <summary>
        /// 解析corn表达式秒
        /// </summary>
        private void _DoSecond(string strSecond)
        {
            try
            {
                txtSecond.Text = strSecond;
                if (strSecond.Equals("*"))
                {
                    radioButton17.Checked = true;
                    radioButton17.Enabled = true;
                }
                else if (strSecond.IndexOf("-") != -1 && strSecond.IndexOf(",") != -1)
                {
                    radioButton18.Checked = true;
                    radioButton18.Enabled = true;
                    string[] sArray = strSecond.Split(',');
                    foreach (string stemp in sArray)
                    {
                        // Each comma part is expanded on its own. For "1-3,7" the range part
                        // checks 1, 2 and 3, and the single part checks 7.
                        if (stemp.IndexOf("-") != -1)
                        {
                            int start = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[0]));
                            int end = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[1]));
                            // The range is inclusive at both ends. If the start is greater than
                            // the end, nothing is checked.
                            for (int value = start; value <= end; value++)
                            {
                                // List items are matched by their text, so the number must equal
                                // an item string exactly. IndexOf returns -1 when there is no
                                // match.
                                checkedListBox3.SetItemChecked(checkedListBox3.Items.IndexOf(value.ToString()), true);
                            }
                        }
                        else
                        {
                            string stempChild = stemp;
                            // Only one leading zero is removed so "05" matches the item "5". "00"
                            // becomes "0", and a lone "0" is left as is.
                            if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                            checkedListBox3.SetItemChecked(checkedListBox3.Items.IndexOf(stempChild), true);
                        }
                    }
                    checkedListBox3.Enabled = true;
                }
                else if (strSecond.IndexOf("-") != -1)
                {
                    radioButton20.Checked = true;
                    radioButton20.Enabled = true;
                    // The left side of "a-b" sets the first box and the right side sets the
                    // second. For example, "10-20" sets 10 and 20.
                    numericUpDown9.Value = decimal.Parse(strSecond.Split('-')[0]);
                    numericUpDown9.Enabled = true;
                    numericUpDown10.Value = decimal.Parse(strSecond.Split('-')[1]);
                    numericUpDown10.Enabled = true;
                }
                else if (strSecond.IndexOf("/") != -1)
                {
                    rbSecondStep.Checked = true;
                    rbSecondStep.Enabled = true;
                    string[] sArray = strSecond.Split('/');
                    numericUpDown12.Value = decimal.Parse(sArray[0]);
                    numericUpDown12.Enabled = true;
                    numericUpDown7.Value = decimal.Parse(sArray[1]);
                    numericUpDown7.Enabled = true;
                }
                else
                {
                    //44,22,33
                    radioButton18.Checked = true;
                    radioButton18.Enabled = true;
                    string[] sArray = strSecond.Split(',');
                    foreach (string stemp in sArray)
                    {
                        string stempChild = stemp;
                        if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                        checkedListBox3.SetItemChecked(checkedListBox3.Items.IndexOf(stempChild), true);
                    }
                    checkedListBox3.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The failure is wrapped with the field name so the outer handler can tell which
                // field failed.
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
                txtMinute.Text = strMinute;
                if (strMinute.Equals("*"))
                {
                    radioButton4.Checked = true;
                    radioButton4.Enabled = true;
                }
                else if (strMinute.IndexOf("-") != -1 && strMinute.IndexOf(",") != -1)
                {
                    radioButton2.Checked = true;
                    radioButton2.Enabled = true;
                    string[] sArray = strMinute.Split(',');
                    foreach (string stemp in sArray)
                    {
                        if (stemp.IndexOf("-") != -1)
                        {
                            // Both ends pass through TrimFirstZero before int.Parse, so
                            // zero-padded bounds like "05-09" expand to items "5" through "9".
                            int start = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[0]));
                            int end = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[1]));
                            for (int value = start; value <= end; value++)
                            {
                                checkedListBox1.SetItemChecked(checkedListBox1.Items.IndexOf(value.ToString()), true);
                            }
                        }
                        else
                        {
                            string stempChild = stemp;
                            if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                            checkedListBox1.SetItemChecked(checkedListBox1.Items.IndexOf(stempChild), true);
                        }
                    }
                    checkedListBox1.Enabled = true;
                }
                else if (strMinute.IndexOf("-") != -1)
                {
                    radioButton1.Checked = true;
                    radioButton1.Enabled = true;
                    // For "a-b", numericUpDown13 receives a and numericUpDown11 receives b.
                    numericUpDown13.Value = decimal.Parse(strMinute.Split('-')[0]);
                    numericUpDown13.Enabled = true;
                    numericUpDown11.Value = decimal.Parse(strMinute.Split('-')[1]);
                    numericUpDown11.Enabled = true;
                }
                else if (strMinute.IndexOf("/") != -1)
                {
                    rbMinuteStep.Checked = true;
                    rbMinuteStep.Enabled = true;
                    string[] sArray = strMinute.Split('/');
                    // For "a/b", numericUpDown2 holds the start a and numericUpDown1 holds the
                    // interval b.
                    numericUpDown2.Value = decimal.Parse(sArray[0]);
                    numericUpDown2.Enabled = true;
                    numericUpDown1.Value = decimal.Parse(sArray[1]);
                    numericUpDown1.Enabled = true;
                }
                else
                {
                    //44,22,33
                    radioButton2.Checked = true;
                    radioButton2.Enabled = true;
                    string[] sArray = strMinute.Split(',');
                    foreach (string stemp in sArray)
                    {
                        string stempChild = stemp;
                        if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                        checkedListBox1.SetItemChecked(checkedListBox1.Items.IndexOf(stempChild), true);
                    }
                    checkedListBox1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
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
                txtHour.Text = strHour;
                if (strHour.Equals("*"))
                {
                    radioButton5.Checked = true;
                    radioButton5.Enabled = true;
                }
                else if (strHour.IndexOf("-") != -1 && strHour.IndexOf(",") != -1)
                {
                    radioButton7.Checked = true;
                    radioButton7.Enabled = true;
                    string[] sArray = strHour.Split(',');
                    foreach (string stemp in sArray)
                    {
                        if (stemp.IndexOf("-") != -1)
                        {
                            int start = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[0]));
                            int end = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[1]));
                            for (int value = start; value <= end; value++)
                            {
                                checkedListBox2.SetItemChecked(checkedListBox2.Items.IndexOf(value.ToString()), true);
                            }
                        }
                        else
                        {
                            string stempChild = stemp;
                            if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                            checkedListBox2.SetItemChecked(checkedListBox2.Items.IndexOf(stempChild), true);
                        }
                    }
                    checkedListBox2.Enabled = true;
                }
                else if (strHour.IndexOf("-") != -1)
                {
                    radioButton6.Checked = true;
                    radioButton6.Enabled = true;
                    // nud_hour04 receives the range start and nud_hour03 the range end. For
                    // example, "8-18" sets 8 and 18.
                    nud_hour04.Value = decimal.Parse(strHour.Split('-')[0]);
                    nud_hour04.Enabled = true;
                    nud_hour03.Value = decimal.Parse(strHour.Split('-')[1]);
                    nud_hour03.Enabled = true;
                }
                else if (strHour.IndexOf("/") != -1)
                {
                    rbHourStep.Checked = true;
                    rbHourStep.Enabled = true;
                    // nud_hour02 receives the start and nud_hour01 the interval. For example,
                    // "0/2" sets 0 and 2.
                    nud_hour02.Value = decimal.Parse(strHour.Split('/')[0]);
                    nud_hour02.Enabled = true;
                    nud_hour01.Value = decimal.Parse(strHour.Split('/')[1]);
                    nud_hour01.Enabled = true;
                }
                else
                {
                    radioButton7.Checked = true;
                    radioButton7.Enabled = true;
                    string[] sArray = strHour.Split(',');
                    foreach (string stemp in sArray)
                    {
                        string stempChild = stemp;
                        if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                        checkedListBox2.SetItemChecked(checkedListBox2.Items.IndexOf(stempChild), true);
                    }
                    checkedListBox2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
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
                txtDay.Text = strDay;
                if (strDay.Equals("*"))
                {
                    radioButton13.Checked = true;
                    radioButton13.Enabled = true;
                }
                else if (strDay.Equals("秒"))
                {
                    rbDayKeyword.Checked = true;
                    rbDayKeyword.Enabled = true;
                }
                else if (strDay.Equals("L"))
                {
                    radioButton15.Checked = true;
                    radioButton15.Enabled = true;
                }
                else if (strDay.IndexOf("W") != -1)
                {
                    radioButton16.Checked = true;
                    radioButton16.Enabled = true;
                    numericUpDown8.Value = decimal.Parse(strDay.Replace("W", ""));
                    numericUpDown8.Enabled = true;
                }
                else if (strDay.IndexOf("-") != -1 && strDay.IndexOf(",") != -1)
                {
                    radioButton11.Checked = true;
                    radioButton11.Enabled = true;
                    string[] sArray = strDay.Split(',');
                    foreach (string stemp in sArray)
                    {
                        if (stemp.IndexOf("-") != -1)
                        {
                            int start = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[0]));
                            int end = int.Parse(ExtensionMethod.TrimFirstZero(stemp.Split('-')[1]));
                            for (int value = start; value <= end; value++)
                            {
                                checkedListBox4.SetItemChecked(checkedListBox4.Items.IndexOf(value.ToString()), true);
                            }
                        }
                        else
                        {
                            string stempChild = stemp;
                            if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                            checkedListBox4.SetItemChecked(checkedListBox4.Items.IndexOf(stempChild), true);
                        }
                    }
                    checkedListBox4.Enabled = true;
                }
                else if (strDay.IndexOf("-") != -1)
                {
                    radioButton10.Checked = true;
                    radioButton10.Enabled = true;
                    // nud_day04 receives the range start and nud_day03 the range end. For example,
                    // "1-15" sets 1 and 15.
                    nud_day04.Value = decimal.Parse(strDay.Split('-')[0]);
                    nud_day04.Enabled = true;
                    nud_day03.Value = decimal.Parse(strDay.Split('-')[1]);
                    nud_day03.Enabled = true;
                }
                else if (strDay.IndexOf("/") != -1)
                {
                    rbDayStep.Checked = true;
                    rbDayStep.Enabled = true;
                    // nud_day02 receives the start day and nud_day01 the interval. For example,
                    // "1/5" sets 1 and 5.
                    nud_day02.Value = decimal.Parse(strDay.Split('/')[0]);
                    nud_day02.Enabled = true;
                    nud_day01.Value = decimal.Parse(strDay.Split('/')[1]);
                    nud_day01.Enabled = true;
                }
                else
                {
                    radioButton11.Checked = true;
                    radioButton11.Enabled = true;
                    string[] sArray = strDay.Split(',');
                    foreach (string stemp in sArray)
                    {
                        string stempChild = stemp;
                        if (stemp.StartsWith("0") && stemp.Length > 1) stempChild = stemp.Substring(1);
                        checkedListBox4.SetItemChecked(checkedListBox4.Items.IndexOf(stempChild), true);
                    }
                    checkedListBox4.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("解析corn表达式 Week：" + ex.Message, ex);
            }


        }

        #endregion

    }
}
