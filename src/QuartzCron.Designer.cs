namespace BraveTra.Common
{
    public partial class QuartzCron : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuartzCron));
            this.tabCron = new System.Windows.Forms.TabControl();
            this.tab_sec = new System.Windows.Forms.TabPage();
            this.nud_sec_noSpecific_Count = new System.Windows.Forms.NumericUpDown();
            this.nud_sec_noSpecific = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radioBtn_sec_noSpecific = new System.Windows.Forms.RadioButton();
            this.radioBtn_sec_cycle = new System.Windows.Forms.RadioButton();
            this.chkLst_sec_cycle = new System.Windows.Forms.CheckedListBox();
            this.nud_sec_cycle_end = new System.Windows.Forms.NumericUpDown();
            this.nud_sec_cycle_start = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioBtn_sec_start = new System.Windows.Forms.RadioButton();
            this.radioBtn_sec_appoint = new System.Windows.Forms.RadioButton();
            this.tab_min = new System.Windows.Forms.TabPage();
            this.nud_min_noSpecific_Count = new System.Windows.Forms.NumericUpDown();
            this.nud_min_noSpecific = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.radioBtn_min_noSpecific = new System.Windows.Forms.RadioButton();
            this.radioBtn_min_cycle = new System.Windows.Forms.RadioButton();
            this.chkLst_min_cycle = new System.Windows.Forms.CheckedListBox();
            this.nud_min_cycle_end = new System.Windows.Forms.NumericUpDown();
            this.nud_min_cycle_start = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.radioBtn_min_start = new System.Windows.Forms.RadioButton();
            this.radioBtn_min_appoint = new System.Windows.Forms.RadioButton();
            this.tab_hour = new System.Windows.Forms.TabPage();
            this.nud_hour_day_count = new System.Windows.Forms.NumericUpDown();
            this.nud_hour_day_noSpecific = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.radioBtn_hour_day_noSpecific = new System.Windows.Forms.RadioButton();
            this.nud_hour_noSpecific_count = new System.Windows.Forms.NumericUpDown();
            this.nud_hour_noSpecific = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.radioBtn_hour_noSpecific = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.chkLst_hour_cycle = new System.Windows.Forms.CheckedListBox();
            this.radioBtn_hour_start = new System.Windows.Forms.RadioButton();
            this.radioBtn_hour_cycle = new System.Windows.Forms.RadioButton();
            this.tab_day = new System.Windows.Forms.TabPage();
            this.radioBtn_day_last = new System.Windows.Forms.RadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.nud_day_no_special_day = new System.Windows.Forms.NumericUpDown();
            this.radioBtn_day_no_special_day = new System.Windows.Forms.RadioButton();
            this.nud_day_noSpecific_Count = new System.Windows.Forms.NumericUpDown();
            this.nud_day_noSpecific = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.radioBtn_day_noSpecific = new System.Windows.Forms.RadioButton();
            this.nud_day_cycle_end = new System.Windows.Forms.NumericUpDown();
            this.nud_day_cycle_start = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.radioBtn_day_appoint = new System.Windows.Forms.RadioButton();
            this.radioBtn_day_no = new System.Windows.Forms.RadioButton();
            this.chkLst_day_cycle = new System.Windows.Forms.CheckedListBox();
            this.radioBtn_day_start = new System.Windows.Forms.RadioButton();
            this.radioBtn_day_cycle = new System.Windows.Forms.RadioButton();
            this.tab_month = new System.Windows.Forms.TabPage();
            this.radioBtn_month_no = new System.Windows.Forms.RadioButton();
            this.radioBtn_month_cycle = new System.Windows.Forms.RadioButton();
            this.nud_month_cycle_end = new System.Windows.Forms.NumericUpDown();
            this.nud_month_cycle_start = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.radioBtn_month_noSpecific = new System.Windows.Forms.RadioButton();
            this.nud_month_noSpecific_Count = new System.Windows.Forms.NumericUpDown();
            this.nud_month_noSpecific = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.chkLst_month = new System.Windows.Forms.CheckedListBox();
            this.radioBtn_month_start = new System.Windows.Forms.RadioButton();
            this.radioBtn_month_appoint = new System.Windows.Forms.RadioButton();
            this.tab_week = new System.Windows.Forms.TabPage();
            this.radioBtn_week_last = new System.Windows.Forms.RadioButton();
            this.radioBtn_week_cycle = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.nud_week_no = new System.Windows.Forms.NumericUpDown();
            this.radioBtn_week_appoint_no = new System.Windows.Forms.RadioButton();
            this.radioBtn_week_no = new System.Windows.Forms.RadioButton();
            this.radioBtn_week_noSpecific = new System.Windows.Forms.RadioButton();
            this.nud_week_noSpecific_Count = new System.Windows.Forms.NumericUpDown();
            this.nud_week_noSpecific = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkLst_day_week_no = new System.Windows.Forms.CheckedListBox();
            this.radioBtn_week_start = new System.Windows.Forms.RadioButton();
            this.tab_year = new System.Windows.Forms.TabPage();
            this.nud_year_cycle_end = new System.Windows.Forms.NumericUpDown();
            this.nud_year_cycle_start = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.radioBtn_year_appoint = new System.Windows.Forms.RadioButton();
            this.textBox_year_custom = new System.Windows.Forms.TextBox();
            this.radioBtn_year_custom = new System.Windows.Forms.RadioButton();
            this.radioBtn_year_no = new System.Windows.Forms.RadioButton();
            this.radioBtn_year_noSpecific = new System.Windows.Forms.RadioButton();
            this.nud_year_noSpecific_Count = new System.Windows.Forms.NumericUpDown();
            this.nud_year_noSpecific = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.radioBtn_year_cycle = new System.Windows.Forms.RadioButton();
            this.tab_custom = new System.Windows.Forms.TabPage();
            this.textBoxCron = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.text_Year = new System.Windows.Forms.TextBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label4Year = new System.Windows.Forms.Label();
            this.label3Mon = new System.Windows.Forms.Label();
            this.label2Day = new System.Windows.Forms.Label();
            this.txtCron = new System.Windows.Forms.TextBox();
            this.text_Week = new System.Windows.Forms.TextBox();
            this.text_Mon = new System.Windows.Forms.TextBox();
            this.text_Day = new System.Windows.Forms.TextBox();
            this.text_Hour = new System.Windows.Forms.TextBox();
            this.text_Min = new System.Windows.Forms.TextBox();
            this.text_Sec = new System.Windows.Forms.TextBox();
            this.label1Hour = new System.Windows.Forms.Label();
            this.label0Min = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabCron.SuspendLayout();
            this.tab_sec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_sec_noSpecific_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_sec_noSpecific)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_sec_cycle_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_sec_cycle_start)).BeginInit();
            this.tab_min.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min_noSpecific_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min_noSpecific)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min_cycle_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min_cycle_start)).BeginInit();
            this.tab_hour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour_day_count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour_day_noSpecific)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour_noSpecific_count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour_noSpecific)).BeginInit();
            this.tab_day.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_no_special_day)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_noSpecific_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_noSpecific)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_cycle_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_cycle_start)).BeginInit();
            this.tab_month.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_month_cycle_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_month_cycle_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_month_noSpecific_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_month_noSpecific)).BeginInit();
            this.tab_week.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_week_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_week_noSpecific_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_week_noSpecific)).BeginInit();
            this.tab_year.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_year_cycle_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_year_cycle_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_year_noSpecific_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_year_noSpecific)).BeginInit();
            this.tab_custom.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCron
            // 
            this.tabCron.Controls.Add(this.tab_sec);
            this.tabCron.Controls.Add(this.tab_min);
            this.tabCron.Controls.Add(this.tab_hour);
            this.tabCron.Controls.Add(this.tab_day);
            this.tabCron.Controls.Add(this.tab_month);
            this.tabCron.Controls.Add(this.tab_week);
            this.tabCron.Controls.Add(this.tab_year);
            this.tabCron.Controls.Add(this.tab_custom);
            this.tabCron.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCron.Location = new System.Drawing.Point(0, 0);
            this.tabCron.Name = "tabCron";
            this.tabCron.SelectedIndex = 0;
            this.tabCron.Size = new System.Drawing.Size(824, 261);
            this.tabCron.TabIndex = 0;
            this.tabCron.SelectedIndexChanged += new System.EventHandler(this.tabCron_SelectedIndexChanged);
            // 
            // tab_sec
            // 
            this.tab_sec.Controls.Add(this.nud_sec_noSpecific_Count);
            this.tab_sec.Controls.Add(this.nud_sec_noSpecific);
            this.tab_sec.Controls.Add(this.label5);
            this.tab_sec.Controls.Add(this.label3);
            this.tab_sec.Controls.Add(this.radioBtn_sec_noSpecific);
            this.tab_sec.Controls.Add(this.radioBtn_sec_cycle);
            this.tab_sec.Controls.Add(this.chkLst_sec_cycle);
            this.tab_sec.Controls.Add(this.nud_sec_cycle_end);
            this.tab_sec.Controls.Add(this.nud_sec_cycle_start);
            this.tab_sec.Controls.Add(this.label4);
            this.tab_sec.Controls.Add(this.label1);
            this.tab_sec.Controls.Add(this.radioBtn_sec_start);
            this.tab_sec.Controls.Add(this.radioBtn_sec_appoint);
            this.tab_sec.Location = new System.Drawing.Point(4, 22);
            this.tab_sec.Name = "tab_sec";
            this.tab_sec.Padding = new System.Windows.Forms.Padding(3);
            this.tab_sec.Size = new System.Drawing.Size(816, 235);
            this.tab_sec.TabIndex = 7;
            this.tab_sec.Text = "秒";
            this.tab_sec.UseVisualStyleBackColor = true;
            // 
            // nud_sec_noSpecific_Count
            // 
            this.nud_sec_noSpecific_Count.Enabled = false;
            this.nud_sec_noSpecific_Count.Location = new System.Drawing.Point(117, 26);
            this.nud_sec_noSpecific_Count.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_sec_noSpecific_Count.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_sec_noSpecific_Count.Name = "nud_sec_noSpecific_Count";
            this.nud_sec_noSpecific_Count.Size = new System.Drawing.Size(31, 21);
            this.nud_sec_noSpecific_Count.TabIndex = 69;
            this.nud_sec_noSpecific_Count.Tag = "0开始";
            this.nud_sec_noSpecific_Count.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_sec_noSpecific_Count.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_sec_noSpecific
            // 
            this.nud_sec_noSpecific.Enabled = false;
            this.nud_sec_noSpecific.Location = new System.Drawing.Point(70, 26);
            this.nud_sec_noSpecific.Maximum = new decimal(new int[] {
            58,
            0,
            0,
            0});
            this.nud_sec_noSpecific.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_sec_noSpecific.Name = "nud_sec_noSpecific";
            this.nud_sec_noSpecific.Size = new System.Drawing.Size(31, 21);
            this.nud_sec_noSpecific.TabIndex = 68;
            this.nud_sec_noSpecific.Tag = "0开始";
            this.nud_sec_noSpecific.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_sec_noSpecific.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(103, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 67;
            this.label5.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(151, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 66;
            this.label3.Text = "秒";
            // 
            // radioBtn_sec_noSpecific
            // 
            this.radioBtn_sec_noSpecific.AutoSize = true;
            this.radioBtn_sec_noSpecific.Location = new System.Drawing.Point(8, 28);
            this.radioBtn_sec_noSpecific.Name = "radioBtn_sec_noSpecific";
            this.radioBtn_sec_noSpecific.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_sec_noSpecific.TabIndex = 65;
            this.radioBtn_sec_noSpecific.Text = "不指定";
            this.radioBtn_sec_noSpecific.UseVisualStyleBackColor = true;
            this.radioBtn_sec_noSpecific.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_sec_cycle
            // 
            this.radioBtn_sec_cycle.AutoSize = true;
            this.radioBtn_sec_cycle.Checked = true;
            this.radioBtn_sec_cycle.Location = new System.Drawing.Point(8, 6);
            this.radioBtn_sec_cycle.Name = "radioBtn_sec_cycle";
            this.radioBtn_sec_cycle.Size = new System.Drawing.Size(179, 16);
            this.radioBtn_sec_cycle.TabIndex = 64;
            this.radioBtn_sec_cycle.TabStop = true;
            this.radioBtn_sec_cycle.Text = "周期(从0分钟开始每n分钟一次)";
            this.radioBtn_sec_cycle.UseVisualStyleBackColor = true;
            this.radioBtn_sec_cycle.Click += new System.EventHandler(this.rdo_Click);
            // 
            // chkLst_sec_cycle
            // 
            this.chkLst_sec_cycle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkLst_sec_cycle.CheckOnClick = true;
            this.chkLst_sec_cycle.ColumnWidth = 40;
            this.chkLst_sec_cycle.Enabled = false;
            this.chkLst_sec_cycle.FormattingEnabled = true;
            this.chkLst_sec_cycle.Items.AddRange(new object[] {
            "00",
            "10",
            "20",
            "30",
            "40",
            "50",
            "01",
            "11",
            "21",
            "31",
            "41",
            "51",
            "02",
            "12",
            "22",
            "32",
            "42",
            "52",
            "03",
            "13",
            "23",
            "33",
            "43",
            "53",
            "04",
            "14",
            "24",
            "34",
            "44",
            "54",
            "05",
            "15",
            "25",
            "35",
            "45",
            "55",
            "06",
            "16",
            "26",
            "36",
            "46",
            "56",
            "07",
            "17",
            "27",
            "37",
            "47",
            "57",
            "08",
            "18",
            "28",
            "38",
            "48",
            "58",
            "09",
            "19",
            "29",
            "39",
            "49",
            "59"});
            this.chkLst_sec_cycle.Location = new System.Drawing.Point(26, 98);
            this.chkLst_sec_cycle.MultiColumn = true;
            this.chkLst_sec_cycle.Name = "chkLst_sec_cycle";
            this.chkLst_sec_cycle.Size = new System.Drawing.Size(509, 96);
            this.chkLst_sec_cycle.TabIndex = 63;
            this.chkLst_sec_cycle.TabStop = false;
            this.chkLst_sec_cycle.SelectedValueChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // nud_sec_cycle_end
            // 
            this.nud_sec_cycle_end.Enabled = false;
            this.nud_sec_cycle_end.Location = new System.Drawing.Point(158, 51);
            this.nud_sec_cycle_end.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_sec_cycle_end.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_sec_cycle_end.Name = "nud_sec_cycle_end";
            this.nud_sec_cycle_end.Size = new System.Drawing.Size(57, 21);
            this.nud_sec_cycle_end.TabIndex = 62;
            this.nud_sec_cycle_end.Tag = "0开始";
            this.nud_sec_cycle_end.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_sec_cycle_end.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_sec_cycle_start
            // 
            this.nud_sec_cycle_start.Enabled = false;
            this.nud_sec_cycle_start.Location = new System.Drawing.Point(41, 51);
            this.nud_sec_cycle_start.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_sec_cycle_start.Name = "nud_sec_cycle_start";
            this.nud_sec_cycle_start.Size = new System.Drawing.Size(52, 21);
            this.nud_sec_cycle_start.TabIndex = 61;
            this.nud_sec_cycle_start.Tag = "0开始";
            this.nud_sec_cycle_start.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(217, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 60;
            this.label4.Text = "开始每n秒";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(97, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 59;
            this.label1.Text = "第n秒开始";
            // 
            // radioBtn_sec_start
            // 
            this.radioBtn_sec_start.AutoSize = true;
            this.radioBtn_sec_start.Location = new System.Drawing.Point(8, 76);
            this.radioBtn_sec_start.Name = "radioBtn_sec_start";
            this.radioBtn_sec_start.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_sec_start.TabIndex = 58;
            this.radioBtn_sec_start.Text = "本身";
            this.radioBtn_sec_start.UseVisualStyleBackColor = true;
            this.radioBtn_sec_start.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_sec_appoint
            // 
            this.radioBtn_sec_appoint.AutoSize = true;
            this.radioBtn_sec_appoint.Location = new System.Drawing.Point(8, 53);
            this.radioBtn_sec_appoint.Name = "radioBtn_sec_appoint";
            this.radioBtn_sec_appoint.Size = new System.Drawing.Size(35, 16);
            this.radioBtn_sec_appoint.TabIndex = 57;
            this.radioBtn_sec_appoint.Text = "指定";
            this.radioBtn_sec_appoint.UseVisualStyleBackColor = true;
            this.radioBtn_sec_appoint.Click += new System.EventHandler(this.rdo_Click);
            // 
            // tab_min
            // 
            this.tab_min.Controls.Add(this.nud_min_noSpecific_Count);
            this.tab_min.Controls.Add(this.nud_min_noSpecific);
            this.tab_min.Controls.Add(this.label6);
            this.tab_min.Controls.Add(this.label7);
            this.tab_min.Controls.Add(this.radioBtn_min_noSpecific);
            this.tab_min.Controls.Add(this.radioBtn_min_cycle);
            this.tab_min.Controls.Add(this.chkLst_min_cycle);
            this.tab_min.Controls.Add(this.nud_min_cycle_end);
            this.tab_min.Controls.Add(this.nud_min_cycle_start);
            this.tab_min.Controls.Add(this.label2);
            this.tab_min.Controls.Add(this.label10);
            this.tab_min.Controls.Add(this.radioBtn_min_start);
            this.tab_min.Controls.Add(this.radioBtn_min_appoint);
            this.tab_min.Location = new System.Drawing.Point(4, 22);
            this.tab_min.Name = "tab_min";
            this.tab_min.Padding = new System.Windows.Forms.Padding(3);
            this.tab_min.Size = new System.Drawing.Size(816, 235);
            this.tab_min.TabIndex = 0;
            this.tab_min.Text = "分";
            this.tab_min.UseVisualStyleBackColor = true;
            // 
            // nud_min_noSpecific_Count
            // 
            this.nud_min_noSpecific_Count.Enabled = false;
            this.nud_min_noSpecific_Count.Location = new System.Drawing.Point(117, 26);
            this.nud_min_noSpecific_Count.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_min_noSpecific_Count.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_min_noSpecific_Count.Name = "nud_min_noSpecific_Count";
            this.nud_min_noSpecific_Count.Size = new System.Drawing.Size(31, 21);
            this.nud_min_noSpecific_Count.TabIndex = 43;
            this.nud_min_noSpecific_Count.Tag = "0开始";
            this.nud_min_noSpecific_Count.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_min_noSpecific_Count.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_min_noSpecific
            // 
            this.nud_min_noSpecific.Enabled = false;
            this.nud_min_noSpecific.Location = new System.Drawing.Point(70, 26);
            this.nud_min_noSpecific.Maximum = new decimal(new int[] {
            58,
            0,
            0,
            0});
            this.nud_min_noSpecific.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_min_noSpecific.Name = "nud_min_noSpecific";
            this.nud_min_noSpecific.Size = new System.Drawing.Size(31, 21);
            this.nud_min_noSpecific.TabIndex = 42;
            this.nud_min_noSpecific.Tag = "0开始";
            this.nud_min_noSpecific.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_min_noSpecific.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(103, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 41;
            this.label6.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(151, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 40;
            this.label7.Text = "秒";
            // 
            // radioBtn_min_noSpecific
            // 
            this.radioBtn_min_noSpecific.AutoSize = true;
            this.radioBtn_min_noSpecific.Location = new System.Drawing.Point(8, 28);
            this.radioBtn_min_noSpecific.Name = "radioBtn_min_noSpecific";
            this.radioBtn_min_noSpecific.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_min_noSpecific.TabIndex = 26;
            this.radioBtn_min_noSpecific.Text = "不指定";
            this.radioBtn_min_noSpecific.UseVisualStyleBackColor = true;
            this.radioBtn_min_noSpecific.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_min_cycle
            // 
            this.radioBtn_min_cycle.AutoSize = true;
            this.radioBtn_min_cycle.Checked = true;
            this.radioBtn_min_cycle.Location = new System.Drawing.Point(8, 6);
            this.radioBtn_min_cycle.Name = "radioBtn_min_cycle";
            this.radioBtn_min_cycle.Size = new System.Drawing.Size(191, 16);
            this.radioBtn_min_cycle.TabIndex = 25;
            this.radioBtn_min_cycle.TabStop = true;
            this.radioBtn_min_cycle.Text = "周期(从0分钟开始每n分钟一次)";
            this.radioBtn_min_cycle.UseVisualStyleBackColor = true;
            this.radioBtn_min_cycle.Click += new System.EventHandler(this.rdo_Click);
            // 
            // chkLst_min_cycle
            // 
            this.chkLst_min_cycle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkLst_min_cycle.CheckOnClick = true;
            this.chkLst_min_cycle.ColumnWidth = 40;
            this.chkLst_min_cycle.Enabled = false;
            this.chkLst_min_cycle.FormattingEnabled = true;
            this.chkLst_min_cycle.Items.AddRange(new object[] {
            "00",
            "10",
            "20",
            "30",
            "40",
            "50",
            "01",
            "11",
            "21",
            "31",
            "41",
            "51",
            "02",
            "12",
            "22",
            "32",
            "42",
            "52",
            "03",
            "13",
            "23",
            "33",
            "43",
            "53",
            "04",
            "14",
            "24",
            "34",
            "44",
            "54",
            "05",
            "15",
            "25",
            "35",
            "45",
            "55",
            "06",
            "16",
            "26",
            "36",
            "46",
            "56",
            "07",
            "17",
            "27",
            "37",
            "47",
            "57",
            "08",
            "18",
            "28",
            "38",
            "48",
            "58",
            "09",
            "19",
            "29",
            "39",
            "49",
            "59"});
            this.chkLst_min_cycle.Location = new System.Drawing.Point(26, 98);
            this.chkLst_min_cycle.MultiColumn = true;
            this.chkLst_min_cycle.Name = "chkLst_min_cycle";
            this.chkLst_min_cycle.Size = new System.Drawing.Size(420, 96);
            this.chkLst_min_cycle.TabIndex = 18;
            this.chkLst_min_cycle.TabStop = false;
            this.chkLst_min_cycle.SelectedValueChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // nud_min_cycle_end
            // 
            this.nud_min_cycle_end.Enabled = false;
            this.nud_min_cycle_end.Location = new System.Drawing.Point(168, 51);
            this.nud_min_cycle_end.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_min_cycle_end.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_min_cycle_end.Name = "nud_min_cycle_end";
            this.nud_min_cycle_end.Size = new System.Drawing.Size(57, 21);
            this.nud_min_cycle_end.TabIndex = 17;
            this.nud_min_cycle_end.Tag = "0开始";
            this.nud_min_cycle_end.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_min_cycle_end.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_min_cycle_start
            // 
            this.nud_min_cycle_start.Enabled = false;
            this.nud_min_cycle_start.Location = new System.Drawing.Point(41, 51);
            this.nud_min_cycle_start.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_min_cycle_start.Name = "nud_min_cycle_start";
            this.nud_min_cycle_start.Size = new System.Drawing.Size(52, 21);
            this.nud_min_cycle_start.TabIndex = 16;
            this.nud_min_cycle_start.Tag = "0开始";
            this.nud_min_cycle_start.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(229, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "开始每n秒";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(97, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "第n秒开始";
            // 
            // radioBtn_min_start
            // 
            this.radioBtn_min_start.AutoSize = true;
            this.radioBtn_min_start.Location = new System.Drawing.Point(8, 76);
            this.radioBtn_min_start.Name = "radioBtn_min_start";
            this.radioBtn_min_start.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_min_start.TabIndex = 1;
            this.radioBtn_min_start.Text = "本身";
            this.radioBtn_min_start.UseVisualStyleBackColor = true;
            this.radioBtn_min_start.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_min_appoint
            // 
            this.radioBtn_min_appoint.AutoSize = true;
            this.radioBtn_min_appoint.Location = new System.Drawing.Point(8, 53);
            this.radioBtn_min_appoint.Name = "radioBtn_min_appoint";
            this.radioBtn_min_appoint.Size = new System.Drawing.Size(35, 16);
            this.radioBtn_min_appoint.TabIndex = 0;
            this.radioBtn_min_appoint.Text = "指定";
            this.radioBtn_min_appoint.UseVisualStyleBackColor = true;
            this.radioBtn_min_appoint.Click += new System.EventHandler(this.rdo_Click);
            // 
            // tab_hour
            // 
            this.tab_hour.Controls.Add(this.nud_hour_day_count);
            this.tab_hour.Controls.Add(this.nud_hour_day_noSpecific);
            this.tab_hour.Controls.Add(this.label31);
            this.tab_hour.Controls.Add(this.label20);
            this.tab_hour.Controls.Add(this.radioBtn_hour_day_noSpecific);
            this.tab_hour.Controls.Add(this.nud_hour_noSpecific_count);
            this.tab_hour.Controls.Add(this.nud_hour_noSpecific);
            this.tab_hour.Controls.Add(this.label9);
            this.tab_hour.Controls.Add(this.label14);
            this.tab_hour.Controls.Add(this.radioBtn_hour_noSpecific);
            this.tab_hour.Controls.Add(this.label32);
            this.tab_hour.Controls.Add(this.label33);
            this.tab_hour.Controls.Add(this.chkLst_hour_cycle);
            this.tab_hour.Controls.Add(this.radioBtn_hour_start);
            this.tab_hour.Controls.Add(this.radioBtn_hour_cycle);
            this.tab_hour.Location = new System.Drawing.Point(4, 22);
            this.tab_hour.Name = "tab_hour";
            this.tab_hour.Padding = new System.Windows.Forms.Padding(3);
            this.tab_hour.Size = new System.Drawing.Size(816, 235);
            this.tab_hour.TabIndex = 1;
            this.tab_hour.Text = "小时";
            this.tab_hour.UseVisualStyleBackColor = true;
            // 
            // nud_hour_day_count
            // 
            this.nud_hour_day_count.Enabled = false;
            this.nud_hour_day_count.Location = new System.Drawing.Point(117, 27);
            this.nud_hour_day_count.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nud_hour_day_count.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_hour_day_count.Name = "nud_hour_day_count";
            this.nud_hour_day_count.Size = new System.Drawing.Size(31, 21);
            this.nud_hour_day_count.TabIndex = 53;
            this.nud_hour_day_count.Tag = "1开始";
            this.nud_hour_day_count.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_hour_day_count.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_hour_day_noSpecific
            // 
            this.nud_hour_day_noSpecific.Enabled = false;
            this.nud_hour_day_noSpecific.Location = new System.Drawing.Point(70, 27);
            this.nud_hour_day_noSpecific.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nud_hour_day_noSpecific.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_hour_day_noSpecific.Name = "nud_hour_day_noSpecific";
            this.nud_hour_day_noSpecific.Size = new System.Drawing.Size(31, 21);
            this.nud_hour_day_noSpecific.TabIndex = 52;
            this.nud_hour_day_noSpecific.Tag = "1开始";
            this.nud_hour_day_noSpecific.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_hour_day_noSpecific.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(103, 31);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(11, 12);
            this.label31.TabIndex = 51;
            this.label31.Text = "-";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(151, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 50;
            this.label20.Text = "小时";
            // 
            // radioBtn_hour_day_noSpecific
            // 
            this.radioBtn_hour_day_noSpecific.AutoSize = true;
            this.radioBtn_hour_day_noSpecific.Location = new System.Drawing.Point(8, 29);
            this.radioBtn_hour_day_noSpecific.Name = "radioBtn_hour_day_noSpecific";
            this.radioBtn_hour_day_noSpecific.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_hour_day_noSpecific.TabIndex = 49;
            this.radioBtn_hour_day_noSpecific.Text = "不指定";
            this.radioBtn_hour_day_noSpecific.UseVisualStyleBackColor = true;
            this.radioBtn_hour_day_noSpecific.Click += new System.EventHandler(this.rdo_Click);
            // 
            // nud_hour_noSpecific_count
            // 
            this.nud_hour_noSpecific_count.Enabled = false;
            this.nud_hour_noSpecific_count.Location = new System.Drawing.Point(168, 52);
            this.nud_hour_noSpecific_count.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nud_hour_noSpecific_count.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_hour_noSpecific_count.Name = "nud_hour_noSpecific_count";
            this.nud_hour_noSpecific_count.Size = new System.Drawing.Size(57, 21);
            this.nud_hour_noSpecific_count.TabIndex = 48;
            this.nud_hour_noSpecific_count.Tag = "1开始";
            this.nud_hour_noSpecific_count.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_hour_noSpecific_count.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_hour_noSpecific
            // 
            this.nud_hour_noSpecific.Enabled = false;
            this.nud_hour_noSpecific.Location = new System.Drawing.Point(41, 52);
            this.nud_hour_noSpecific.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nud_hour_noSpecific.Name = "nud_hour_noSpecific";
            this.nud_hour_noSpecific.Size = new System.Drawing.Size(52, 21);
            this.nud_hour_noSpecific.TabIndex = 47;
            this.nud_hour_noSpecific.Tag = "1开始";
            this.nud_hour_noSpecific.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(229, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 46;
            this.label9.Text = "开始每n小时";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(97, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 45;
            this.label14.Text = "第n秒开始";
            // 
            // radioBtn_hour_noSpecific
            // 
            this.radioBtn_hour_noSpecific.AutoSize = true;
            this.radioBtn_hour_noSpecific.Location = new System.Drawing.Point(8, 54);
            this.radioBtn_hour_noSpecific.Name = "radioBtn_hour_noSpecific";
            this.radioBtn_hour_noSpecific.Size = new System.Drawing.Size(35, 16);
            this.radioBtn_hour_noSpecific.TabIndex = 44;
            this.radioBtn_hour_noSpecific.Text = "指定";
            this.radioBtn_hour_noSpecific.UseVisualStyleBackColor = true;
            this.radioBtn_hour_noSpecific.Click += new System.EventHandler(this.rdo_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(24, 116);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 12);
            this.label32.TabIndex = 22;
            this.label32.Text = "下午";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(24, 100);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 12);
            this.label33.TabIndex = 22;
            this.label33.Text = "上午";
            // 
            // chkLst_hour_cycle
            // 
            this.chkLst_hour_cycle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkLst_hour_cycle.CheckOnClick = true;
            this.chkLst_hour_cycle.ColumnWidth = 40;
            this.chkLst_hour_cycle.Enabled = false;
            this.chkLst_hour_cycle.FormattingEnabled = true;
            this.chkLst_hour_cycle.Items.AddRange(new object[] {
            "00",
            "12",
            "01",
            "13",
            "02",
            "14",
            "03",
            "15",
            "04",
            "16",
            "05",
            "17",
            "06",
            "18",
            "07",
            "19",
            "08",
            "20",
            "09",
            "21",
            "10",
            "22",
            "11",
            "23"});
            this.chkLst_hour_cycle.Location = new System.Drawing.Point(52, 99);
            this.chkLst_hour_cycle.MultiColumn = true;
            this.chkLst_hour_cycle.Name = "chkLst_hour_cycle";
            this.chkLst_hour_cycle.Size = new System.Drawing.Size(548, 32);
            this.chkLst_hour_cycle.TabIndex = 21;
            this.chkLst_hour_cycle.TabStop = false;
            this.chkLst_hour_cycle.SelectedValueChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // radioBtn_hour_start
            // 
            this.radioBtn_hour_start.AutoSize = true;
            this.radioBtn_hour_start.Location = new System.Drawing.Point(8, 77);
            this.radioBtn_hour_start.Name = "radioBtn_hour_start";
            this.radioBtn_hour_start.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_hour_start.TabIndex = 20;
            this.radioBtn_hour_start.TabStop = true;
            this.radioBtn_hour_start.Text = "本身";
            this.radioBtn_hour_start.UseVisualStyleBackColor = true;
            this.radioBtn_hour_start.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_hour_cycle
            // 
            this.radioBtn_hour_cycle.AutoSize = true;
            this.radioBtn_hour_cycle.Checked = true;
            this.radioBtn_hour_cycle.Location = new System.Drawing.Point(8, 6);
            this.radioBtn_hour_cycle.Name = "radioBtn_hour_cycle";
            this.radioBtn_hour_cycle.Size = new System.Drawing.Size(191, 16);
            this.radioBtn_hour_cycle.TabIndex = 19;
            this.radioBtn_hour_cycle.TabStop = true;
            this.radioBtn_hour_cycle.Text = "周期(从0小时开始每n小时一次)";
            this.radioBtn_hour_cycle.UseVisualStyleBackColor = true;
            this.radioBtn_hour_cycle.Click += new System.EventHandler(this.rdo_Click);
            // 
            // tab_day
            // 
            this.tab_day.Controls.Add(this.radioBtn_day_last);
            this.tab_day.Controls.Add(this.label28);
            this.tab_day.Controls.Add(this.nud_day_no_special_day);
            this.tab_day.Controls.Add(this.radioBtn_day_no_special_day);
            this.tab_day.Controls.Add(this.nud_day_noSpecific_Count);
            this.tab_day.Controls.Add(this.nud_day_noSpecific);
            this.tab_day.Controls.Add(this.label34);
            this.tab_day.Controls.Add(this.label35);
            this.tab_day.Controls.Add(this.radioBtn_day_noSpecific);
            this.tab_day.Controls.Add(this.nud_day_cycle_end);
            this.tab_day.Controls.Add(this.nud_day_cycle_start);
            this.tab_day.Controls.Add(this.label8);
            this.tab_day.Controls.Add(this.label13);
            this.tab_day.Controls.Add(this.radioBtn_day_appoint);
            this.tab_day.Controls.Add(this.radioBtn_day_no);
            this.tab_day.Controls.Add(this.chkLst_day_cycle);
            this.tab_day.Controls.Add(this.radioBtn_day_start);
            this.tab_day.Controls.Add(this.radioBtn_day_cycle);
            this.tab_day.Location = new System.Drawing.Point(4, 22);
            this.tab_day.Name = "tab_day";
            this.tab_day.Padding = new System.Windows.Forms.Padding(3);
            this.tab_day.Size = new System.Drawing.Size(816, 235);
            this.tab_day.TabIndex = 2;
            this.tab_day.Text = "日";
            this.tab_day.UseVisualStyleBackColor = true;
            // 
            // radioBtn_day_last
            // 
            this.radioBtn_day_last.AutoSize = true;
            this.radioBtn_day_last.Location = new System.Drawing.Point(9, 194);
            this.radioBtn_day_last.Name = "radioBtn_day_last";
            this.radioBtn_day_last.Size = new System.Drawing.Size(95, 16);
            this.radioBtn_day_last.TabIndex = 67;
            this.radioBtn_day_last.Text = "本月最后一天";
            this.radioBtn_day_last.UseVisualStyleBackColor = true;
            this.radioBtn_day_last.Click += new System.EventHandler(this.rdo_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(87, 169);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(113, 12);
            this.label28.TabIndex = 66;
            this.label28.Text = "当月第n个工作日(到1日为止)";
            // 
            // nud_day_no_special_day
            // 
            this.nud_day_no_special_day.Enabled = false;
            this.nud_day_no_special_day.Location = new System.Drawing.Point(54, 165);
            this.nud_day_no_special_day.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nud_day_no_special_day.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_day_no_special_day.Name = "nud_day_no_special_day";
            this.nud_day_no_special_day.Size = new System.Drawing.Size(31, 21);
            this.nud_day_no_special_day.TabIndex = 65;
            this.nud_day_no_special_day.Tag = "nud_day_no_special_day";
            this.nud_day_no_special_day.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_day_no_special_day.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // radioBtn_day_no_special_day
            // 
            this.radioBtn_day_no_special_day.AutoSize = true;
            this.radioBtn_day_no_special_day.Location = new System.Drawing.Point(9, 167);
            this.radioBtn_day_no_special_day.Name = "radioBtn_day_no_special_day";
            this.radioBtn_day_no_special_day.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_day_no_special_day.TabIndex = 64;
            this.radioBtn_day_no_special_day.Text = "指定";
            this.radioBtn_day_no_special_day.UseVisualStyleBackColor = true;
            this.radioBtn_day_no_special_day.Click += new System.EventHandler(this.rdo_Click);
            // 
            // nud_day_noSpecific_Count
            // 
            this.nud_day_noSpecific_Count.Enabled = false;
            this.nud_day_noSpecific_Count.Location = new System.Drawing.Point(118, 110);
            this.nud_day_noSpecific_Count.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nud_day_noSpecific_Count.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_day_noSpecific_Count.Name = "nud_day_noSpecific_Count";
            this.nud_day_noSpecific_Count.Size = new System.Drawing.Size(31, 21);
            this.nud_day_noSpecific_Count.TabIndex = 63;
            this.nud_day_noSpecific_Count.Tag = "1开始";
            this.nud_day_noSpecific_Count.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_day_noSpecific_Count.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_day_noSpecific
            // 
            this.nud_day_noSpecific.Enabled = false;
            this.nud_day_noSpecific.Location = new System.Drawing.Point(71, 110);
            this.nud_day_noSpecific.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_day_noSpecific.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_day_noSpecific.Name = "nud_day_noSpecific";
            this.nud_day_noSpecific.Size = new System.Drawing.Size(31, 21);
            this.nud_day_noSpecific.TabIndex = 62;
            this.nud_day_noSpecific.Tag = "1开始";
            this.nud_day_noSpecific.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_day_noSpecific.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(104, 114);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(11, 12);
            this.label34.TabIndex = 61;
            this.label34.Text = "-";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(152, 114);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(17, 12);
            this.label35.TabIndex = 60;
            this.label35.Text = "号";
            // 
            // radioBtn_day_noSpecific
            // 
            this.radioBtn_day_noSpecific.AutoSize = true;
            this.radioBtn_day_noSpecific.Location = new System.Drawing.Point(9, 112);
            this.radioBtn_day_noSpecific.Name = "radioBtn_day_noSpecific";
            this.radioBtn_day_noSpecific.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_day_noSpecific.TabIndex = 59;
            this.radioBtn_day_noSpecific.Text = "不指定";
            this.radioBtn_day_noSpecific.UseVisualStyleBackColor = true;
            this.radioBtn_day_noSpecific.Click += new System.EventHandler(this.rdo_Click);
            // 
            // nud_day_cycle_end
            // 
            this.nud_day_cycle_end.Enabled = false;
            this.nud_day_cycle_end.Location = new System.Drawing.Point(158, 135);
            this.nud_day_cycle_end.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_day_cycle_end.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_day_cycle_end.Name = "nud_day_cycle_end";
            this.nud_day_cycle_end.Size = new System.Drawing.Size(57, 21);
            this.nud_day_cycle_end.TabIndex = 58;
            this.nud_day_cycle_end.Tag = "1开始";
            this.nud_day_cycle_end.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_day_cycle_end.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_day_cycle_start
            // 
            this.nud_day_cycle_start.Enabled = false;
            this.nud_day_cycle_start.Location = new System.Drawing.Point(42, 135);
            this.nud_day_cycle_start.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nud_day_cycle_start.Name = "nud_day_cycle_start";
            this.nud_day_cycle_start.Size = new System.Drawing.Size(52, 21);
            this.nud_day_cycle_start.TabIndex = 57;
            this.nud_day_cycle_start.Tag = "1开始";
            this.nud_day_cycle_start.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(219, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 56;
            this.label8.Text = "开始每n小时";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(98, 139);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 55;
            this.label13.Text = "第n秒开始";
            // 
            // radioBtn_day_appoint
            // 
            this.radioBtn_day_appoint.AutoSize = true;
            this.radioBtn_day_appoint.Location = new System.Drawing.Point(9, 137);
            this.radioBtn_day_appoint.Name = "radioBtn_day_appoint";
            this.radioBtn_day_appoint.Size = new System.Drawing.Size(35, 16);
            this.radioBtn_day_appoint.TabIndex = 54;
            this.radioBtn_day_appoint.Text = "指定";
            this.radioBtn_day_appoint.UseVisualStyleBackColor = true;
            this.radioBtn_day_appoint.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_day_no
            // 
            this.radioBtn_day_no.AutoSize = true;
            this.radioBtn_day_no.Location = new System.Drawing.Point(8, 28);
            this.radioBtn_day_no.Name = "radioBtn_day_no";
            this.radioBtn_day_no.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_day_no.TabIndex = 24;
            this.radioBtn_day_no.TabStop = true;
            this.radioBtn_day_no.Text = "不指定";
            this.radioBtn_day_no.UseVisualStyleBackColor = true;
            this.radioBtn_day_no.Click += new System.EventHandler(this.rdo_Click);
            // 
            // chkLst_day_cycle
            // 
            this.chkLst_day_cycle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkLst_day_cycle.CheckOnClick = true;
            this.chkLst_day_cycle.ColumnWidth = 40;
            this.chkLst_day_cycle.Enabled = false;
            this.chkLst_day_cycle.FormattingEnabled = true;
            this.chkLst_day_cycle.Items.AddRange(new object[] {
            "01",
            "17",
            "02",
            "18",
            "03",
            "19",
            "04",
            "20",
            "05",
            "21",
            "06",
            "22",
            "07",
            "23",
            "08",
            "24",
            "09",
            "25",
            "10",
            "26",
            "11",
            "27",
            "12",
            "28",
            "13",
            "29",
            "14",
            "30",
            "15",
            "31",
            "16"});
            this.chkLst_day_cycle.Location = new System.Drawing.Point(26, 72);
            this.chkLst_day_cycle.MultiColumn = true;
            this.chkLst_day_cycle.Name = "chkLst_day_cycle";
            this.chkLst_day_cycle.Size = new System.Drawing.Size(658, 32);
            this.chkLst_day_cycle.TabIndex = 23;
            this.chkLst_day_cycle.TabStop = false;
            this.chkLst_day_cycle.SelectedValueChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // radioBtn_day_start
            // 
            this.radioBtn_day_start.AutoSize = true;
            this.radioBtn_day_start.Location = new System.Drawing.Point(8, 50);
            this.radioBtn_day_start.Name = "radioBtn_day_start";
            this.radioBtn_day_start.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_day_start.TabIndex = 22;
            this.radioBtn_day_start.TabStop = true;
            this.radioBtn_day_start.Text = "本身";
            this.radioBtn_day_start.UseVisualStyleBackColor = true;
            this.radioBtn_day_start.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_day_cycle
            // 
            this.radioBtn_day_cycle.AutoSize = true;
            this.radioBtn_day_cycle.Checked = true;
            this.radioBtn_day_cycle.Location = new System.Drawing.Point(8, 6);
            this.radioBtn_day_cycle.Name = "radioBtn_day_cycle";
            this.radioBtn_day_cycle.Size = new System.Drawing.Size(221, 16);
            this.radioBtn_day_cycle.TabIndex = 21;
            this.radioBtn_day_cycle.TabStop = true;
            this.radioBtn_day_cycle.Text = "周期(从第1个月开始每n个月一次)";
            this.radioBtn_day_cycle.UseVisualStyleBackColor = true;
            this.radioBtn_day_cycle.Click += new System.EventHandler(this.rdo_Click);
            // 
            // tab_month
            // 
            this.tab_month.Controls.Add(this.radioBtn_month_no);
            this.tab_month.Controls.Add(this.radioBtn_month_cycle);
            this.tab_month.Controls.Add(this.nud_month_cycle_end);
            this.tab_month.Controls.Add(this.nud_month_cycle_start);
            this.tab_month.Controls.Add(this.label12);
            this.tab_month.Controls.Add(this.label17);
            this.tab_month.Controls.Add(this.radioBtn_month_noSpecific);
            this.tab_month.Controls.Add(this.nud_month_noSpecific_Count);
            this.tab_month.Controls.Add(this.nud_month_noSpecific);
            this.tab_month.Controls.Add(this.label22);
            this.tab_month.Controls.Add(this.label23);
            this.tab_month.Controls.Add(this.chkLst_month);
            this.tab_month.Controls.Add(this.radioBtn_month_start);
            this.tab_month.Controls.Add(this.radioBtn_month_appoint);
            this.tab_month.Location = new System.Drawing.Point(4, 22);
            this.tab_month.Name = "tab_month";
            this.tab_month.Size = new System.Drawing.Size(816, 235);
            this.tab_month.TabIndex = 3;
            this.tab_month.Text = "月";
            this.tab_month.UseVisualStyleBackColor = true;
            // 
            // radioBtn_month_no
            // 
            this.radioBtn_month_no.AutoSize = true;
            this.radioBtn_month_no.Location = new System.Drawing.Point(8, 31);
            this.radioBtn_month_no.Name = "radioBtn_month_no";
            this.radioBtn_month_no.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_month_no.TabIndex = 46;
            this.radioBtn_month_no.Text = "不指定";
            this.radioBtn_month_no.UseVisualStyleBackColor = true;
            this.radioBtn_month_no.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_month_cycle
            // 
            this.radioBtn_month_cycle.AutoSize = true;
            this.radioBtn_month_cycle.Checked = true;
            this.radioBtn_month_cycle.Location = new System.Drawing.Point(8, 6);
            this.radioBtn_month_cycle.Name = "radioBtn_month_cycle";
            this.radioBtn_month_cycle.Size = new System.Drawing.Size(185, 16);
            this.radioBtn_month_cycle.TabIndex = 45;
            this.radioBtn_month_cycle.TabStop = true;
            this.radioBtn_month_cycle.Text = "周期(从第1个月开始每n个月一次)";
            this.radioBtn_month_cycle.UseVisualStyleBackColor = true;
            this.radioBtn_month_cycle.Click += new System.EventHandler(this.rdo_Click);
            // 
            // nud_month_cycle_end
            // 
            this.nud_month_cycle_end.Enabled = false;
            this.nud_month_cycle_end.Location = new System.Drawing.Point(158, 54);
            this.nud_month_cycle_end.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_month_cycle_end.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_month_cycle_end.Name = "nud_month_cycle_end";
            this.nud_month_cycle_end.Size = new System.Drawing.Size(43, 21);
            this.nud_month_cycle_end.TabIndex = 44;
            this.nud_month_cycle_end.Tag = "1开始";
            this.nud_month_cycle_end.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_month_cycle_end.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_month_cycle_start
            // 
            this.nud_month_cycle_start.Enabled = false;
            this.nud_month_cycle_start.Location = new System.Drawing.Point(43, 54);
            this.nud_month_cycle_start.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_month_cycle_start.Name = "nud_month_cycle_start";
            this.nud_month_cycle_start.Size = new System.Drawing.Size(52, 21);
            this.nud_month_cycle_start.TabIndex = 43;
            this.nud_month_cycle_start.Tag = "1开始";
            this.nud_month_cycle_start.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(203, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 42;
            this.label12.Text = "开始每n个月";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(99, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 41;
            this.label17.Text = "第n个月份";
            // 
            // radioBtn_month_noSpecific
            // 
            this.radioBtn_month_noSpecific.AutoSize = true;
            this.radioBtn_month_noSpecific.Location = new System.Drawing.Point(8, 106);
            this.radioBtn_month_noSpecific.Name = "radioBtn_month_noSpecific";
            this.radioBtn_month_noSpecific.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_month_noSpecific.TabIndex = 40;
            this.radioBtn_month_noSpecific.Text = "不指定";
            this.radioBtn_month_noSpecific.UseVisualStyleBackColor = true;
            this.radioBtn_month_noSpecific.Click += new System.EventHandler(this.rdo_Click);
            // 
            // nud_month_noSpecific_Count
            // 
            this.nud_month_noSpecific_Count.Enabled = false;
            this.nud_month_noSpecific_Count.Location = new System.Drawing.Point(114, 104);
            this.nud_month_noSpecific_Count.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_month_noSpecific_Count.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_month_noSpecific_Count.Name = "nud_month_noSpecific_Count";
            this.nud_month_noSpecific_Count.Size = new System.Drawing.Size(31, 21);
            this.nud_month_noSpecific_Count.TabIndex = 39;
            this.nud_month_noSpecific_Count.Tag = "1开始";
            this.nud_month_noSpecific_Count.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_month_noSpecific_Count.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_month_noSpecific
            // 
            this.nud_month_noSpecific.Enabled = false;
            this.nud_month_noSpecific.Location = new System.Drawing.Point(67, 104);
            this.nud_month_noSpecific.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.nud_month_noSpecific.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_month_noSpecific.Name = "nud_month_noSpecific";
            this.nud_month_noSpecific.Size = new System.Drawing.Size(31, 21);
            this.nud_month_noSpecific.TabIndex = 38;
            this.nud_month_noSpecific.Tag = "1开始";
            this.nud_month_noSpecific.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_month_noSpecific.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(100, 108);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(11, 12);
            this.label22.TabIndex = 37;
            this.label22.Text = "-";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(148, 108);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 36;
            this.label23.Text = "月";
            // 
            // chkLst_month
            // 
            this.chkLst_month.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkLst_month.CheckOnClick = true;
            this.chkLst_month.ColumnWidth = 40;
            this.chkLst_month.Enabled = false;
            this.chkLst_month.FormattingEnabled = true;
            this.chkLst_month.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.chkLst_month.Location = new System.Drawing.Point(61, 81);
            this.chkLst_month.MultiColumn = true;
            this.chkLst_month.Name = "chkLst_month";
            this.chkLst_month.Size = new System.Drawing.Size(512, 16);
            this.chkLst_month.TabIndex = 26;
            this.chkLst_month.TabStop = false;
            this.chkLst_month.SelectedValueChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // radioBtn_month_start
            // 
            this.radioBtn_month_start.AutoSize = true;
            this.radioBtn_month_start.Location = new System.Drawing.Point(8, 81);
            this.radioBtn_month_start.Name = "radioBtn_month_start";
            this.radioBtn_month_start.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_month_start.TabIndex = 25;
            this.radioBtn_month_start.Text = "本身";
            this.radioBtn_month_start.UseVisualStyleBackColor = true;
            this.radioBtn_month_start.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_month_appoint
            // 
            this.radioBtn_month_appoint.AutoSize = true;
            this.radioBtn_month_appoint.Location = new System.Drawing.Point(8, 56);
            this.radioBtn_month_appoint.Name = "radioBtn_month_appoint";
            this.radioBtn_month_appoint.Size = new System.Drawing.Size(35, 16);
            this.radioBtn_month_appoint.TabIndex = 24;
            this.radioBtn_month_appoint.Text = "指定";
            this.radioBtn_month_appoint.UseVisualStyleBackColor = true;
            this.radioBtn_month_appoint.Click += new System.EventHandler(this.rdo_Click);
            // 
            // tab_week
            // 
            this.tab_week.Controls.Add(this.radioBtn_week_last);
            this.tab_week.Controls.Add(this.radioBtn_week_cycle);
            this.tab_week.Controls.Add(this.label26);
            this.tab_week.Controls.Add(this.nud_week_no);
            this.tab_week.Controls.Add(this.radioBtn_week_appoint_no);
            this.tab_week.Controls.Add(this.radioBtn_week_no);
            this.tab_week.Controls.Add(this.radioBtn_week_noSpecific);
            this.tab_week.Controls.Add(this.nud_week_noSpecific_Count);
            this.tab_week.Controls.Add(this.nud_week_noSpecific);
            this.tab_week.Controls.Add(this.label11);
            this.tab_week.Controls.Add(this.label16);
            this.tab_week.Controls.Add(this.chkLst_day_week_no);
            this.tab_week.Controls.Add(this.radioBtn_week_start);
            this.tab_week.Location = new System.Drawing.Point(4, 22);
            this.tab_week.Name = "tab_week";
            this.tab_week.Size = new System.Drawing.Size(816, 235);
            this.tab_week.TabIndex = 4;
            this.tab_week.Text = "周";
            this.tab_week.UseVisualStyleBackColor = true;
            // 
            // radioBtn_week_last
            // 
            this.radioBtn_week_last.AutoSize = true;
            this.radioBtn_week_last.Location = new System.Drawing.Point(173, 55);
            this.radioBtn_week_last.Name = "radioBtn_week_last";
            this.radioBtn_week_last.Size = new System.Drawing.Size(131, 16);
            this.radioBtn_week_last.TabIndex = 41;
            this.radioBtn_week_last.Text = "本月最后一个星期";
            this.radioBtn_week_last.UseVisualStyleBackColor = true;
            this.radioBtn_week_last.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_week_cycle
            // 
            this.radioBtn_week_cycle.AutoSize = true;
            this.radioBtn_week_cycle.Checked = true;
            this.radioBtn_week_cycle.Location = new System.Drawing.Point(8, 6);
            this.radioBtn_week_cycle.Name = "radioBtn_week_cycle";
            this.radioBtn_week_cycle.Size = new System.Drawing.Size(221, 16);
            this.radioBtn_week_cycle.TabIndex = 40;
            this.radioBtn_week_cycle.TabStop = true;
            this.radioBtn_week_cycle.Text = "每周";
            this.radioBtn_week_cycle.UseVisualStyleBackColor = true;
            this.radioBtn_week_cycle.Click += new System.EventHandler(this.rdo_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(136, 57);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(17, 12);
            this.label26.TabIndex = 39;
            this.label26.Text = "周";
            // 
            // nud_week_no
            // 
            this.nud_week_no.Enabled = false;
            this.nud_week_no.Location = new System.Drawing.Point(102, 53);
            this.nud_week_no.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nud_week_no.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_week_no.Name = "nud_week_no";
            this.nud_week_no.Size = new System.Drawing.Size(31, 21);
            this.nud_week_no.TabIndex = 38;
            this.nud_week_no.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_week_no.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // radioBtn_week_appoint_no
            // 
            this.radioBtn_week_appoint_no.AutoSize = true;
            this.radioBtn_week_appoint_no.Location = new System.Drawing.Point(67, 55);
            this.radioBtn_week_appoint_no.Name = "radioBtn_week_appoint_no";
            this.radioBtn_week_appoint_no.Size = new System.Drawing.Size(35, 16);
            this.radioBtn_week_appoint_no.TabIndex = 37;
            this.radioBtn_week_appoint_no.Text = "第";
            this.radioBtn_week_appoint_no.UseVisualStyleBackColor = true;
            this.radioBtn_week_appoint_no.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_week_no
            // 
            this.radioBtn_week_no.AutoSize = true;
            this.radioBtn_week_no.Location = new System.Drawing.Point(8, 31);
            this.radioBtn_week_no.Name = "radioBtn_week_no";
            this.radioBtn_week_no.Size = new System.Drawing.Size(59, 16);
            this.radioBtn_week_no.TabIndex = 36;
            this.radioBtn_week_no.Text = "不指定";
            this.radioBtn_week_no.UseVisualStyleBackColor = true;
            this.radioBtn_week_no.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_week_noSpecific
            // 
            this.radioBtn_week_noSpecific.AutoSize = true;
            this.radioBtn_week_noSpecific.Location = new System.Drawing.Point(8, 101);
            this.radioBtn_week_noSpecific.Name = "radioBtn_week_noSpecific";
            this.radioBtn_week_noSpecific.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_week_noSpecific.TabIndex = 35;
            this.radioBtn_week_noSpecific.Text = "指定";
            this.radioBtn_week_noSpecific.UseVisualStyleBackColor = true;
            this.radioBtn_week_noSpecific.Click += new System.EventHandler(this.rdo_Click);
            // 
            // nud_week_noSpecific_Count
            // 
            this.nud_week_noSpecific_Count.Enabled = false;
            this.nud_week_noSpecific_Count.Location = new System.Drawing.Point(141, 99);
            this.nud_week_noSpecific_Count.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nud_week_noSpecific_Count.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_week_noSpecific_Count.Name = "nud_week_noSpecific_Count";
            this.nud_week_noSpecific_Count.Size = new System.Drawing.Size(31, 21);
            this.nud_week_noSpecific_Count.TabIndex = 34;
            this.nud_week_noSpecific_Count.Tag = "1开始";
            this.nud_week_noSpecific_Count.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_week_noSpecific_Count.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_week_noSpecific
            // 
            this.nud_week_noSpecific.Enabled = false;
            this.nud_week_noSpecific.Location = new System.Drawing.Point(93, 99);
            this.nud_week_noSpecific.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nud_week_noSpecific.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_week_noSpecific.Name = "nud_week_noSpecific";
            this.nud_week_noSpecific.Size = new System.Drawing.Size(31, 21);
            this.nud_week_noSpecific.TabIndex = 33;
            this.nud_week_noSpecific.Tag = "1开始";
            this.nud_week_noSpecific.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_week_noSpecific.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(127, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 31;
            this.label11.Text = "-";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(52, 103);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "周第n天";
            // 
            // chkLst_day_week_no
            // 
            this.chkLst_day_week_no.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkLst_day_week_no.CheckOnClick = true;
            this.chkLst_day_week_no.ColumnWidth = 50;
            this.chkLst_day_week_no.FormattingEnabled = true;
            this.chkLst_day_week_no.Items.AddRange(new object[] {
            "SUN",
            "MON",
            "TUE",
            "WED",
            "THU",
            "FRI",
            "SAT"});
            this.chkLst_day_week_no.Location = new System.Drawing.Point(26, 77);
            this.chkLst_day_week_no.MultiColumn = true;
            this.chkLst_day_week_no.Name = "chkLst_day_week_no";
            this.chkLst_day_week_no.Size = new System.Drawing.Size(365, 16);
            this.chkLst_day_week_no.TabIndex = 29;
            this.chkLst_day_week_no.TabStop = false;
            this.chkLst_day_week_no.SelectedValueChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // radioBtn_week_start
            // 
            this.radioBtn_week_start.AutoSize = true;
            this.radioBtn_week_start.Location = new System.Drawing.Point(8, 55);
            this.radioBtn_week_start.Name = "radioBtn_week_start";
            this.radioBtn_week_start.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_week_start.TabIndex = 28;
            this.radioBtn_week_start.Text = "本身";
            this.radioBtn_week_start.UseVisualStyleBackColor = true;
            this.radioBtn_week_start.Click += new System.EventHandler(this.rdo_Click);
            // 
            // tab_year
            // 
            this.tab_year.Controls.Add(this.nud_year_cycle_end);
            this.tab_year.Controls.Add(this.nud_year_cycle_start);
            this.tab_year.Controls.Add(this.label19);
            this.tab_year.Controls.Add(this.label18);
            this.tab_year.Controls.Add(this.radioBtn_year_appoint);
            this.tab_year.Controls.Add(this.textBox_year_custom);
            this.tab_year.Controls.Add(this.radioBtn_year_custom);
            this.tab_year.Controls.Add(this.radioBtn_year_no);
            this.tab_year.Controls.Add(this.radioBtn_year_noSpecific);
            this.tab_year.Controls.Add(this.nud_year_noSpecific_Count);
            this.tab_year.Controls.Add(this.nud_year_noSpecific);
            this.tab_year.Controls.Add(this.label24);
            this.tab_year.Controls.Add(this.label15);
            this.tab_year.Controls.Add(this.label21);
            this.tab_year.Controls.Add(this.radioBtn_year_cycle);
            this.tab_year.Location = new System.Drawing.Point(4, 22);
            this.tab_year.Name = "tab_year";
            this.tab_year.Padding = new System.Windows.Forms.Padding(3);
            this.tab_year.Size = new System.Drawing.Size(816, 235);
            this.tab_year.TabIndex = 5;
            this.tab_year.Text = "年";
            this.tab_year.UseVisualStyleBackColor = true;
            // 
            // nud_year_cycle_end
            // 
            this.nud_year_cycle_end.Enabled = false;
            this.nud_year_cycle_end.Location = new System.Drawing.Point(156, 76);
            this.nud_year_cycle_end.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_year_cycle_end.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_year_cycle_end.Name = "nud_year_cycle_end";
            this.nud_year_cycle_end.Size = new System.Drawing.Size(57, 21);
            this.nud_year_cycle_end.TabIndex = 63;
            this.nud_year_cycle_end.Tag = "";
            this.nud_year_cycle_end.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_year_cycle_end.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_year_cycle_start
            // 
            this.nud_year_cycle_start.Enabled = false;
            this.nud_year_cycle_start.Location = new System.Drawing.Point(41, 76);
            this.nud_year_cycle_start.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nud_year_cycle_start.Name = "nud_year_cycle_start";
            this.nud_year_cycle_start.Size = new System.Drawing.Size(52, 21);
            this.nud_year_cycle_start.TabIndex = 62;
            this.nud_year_cycle_start.Tag = "";
            this.nud_year_cycle_start.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(217, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 61;
            this.label19.Text = "开始每n个月";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(96, 80);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 60;
            this.label18.Text = "第n个月份";
            // 
            // radioBtn_year_appoint
            // 
            this.radioBtn_year_appoint.AutoSize = true;
            this.radioBtn_year_appoint.Location = new System.Drawing.Point(8, 78);
            this.radioBtn_year_appoint.Name = "radioBtn_year_appoint";
            this.radioBtn_year_appoint.Size = new System.Drawing.Size(35, 16);
            this.radioBtn_year_appoint.TabIndex = 59;
            this.radioBtn_year_appoint.Text = "指定";
            this.radioBtn_year_appoint.UseVisualStyleBackColor = true;
            this.radioBtn_year_appoint.Click += new System.EventHandler(this.rdo_Click);
            // 
            // textBox_year_custom
            // 
            this.textBox_year_custom.Location = new System.Drawing.Point(54, 107);
            this.textBox_year_custom.Multiline = true;
            this.textBox_year_custom.Name = "textBox_year_custom";
            this.textBox_year_custom.Size = new System.Drawing.Size(393, 90);
            this.textBox_year_custom.TabIndex = 27;
            this.textBox_year_custom.TextChanged += new System.EventHandler(this.textBox_year_custom_TextChanged);
            // 
            // radioBtn_year_custom
            // 
            this.radioBtn_year_custom.AutoSize = true;
            this.radioBtn_year_custom.Location = new System.Drawing.Point(8, 108);
            this.radioBtn_year_custom.Name = "radioBtn_year_custom";
            this.radioBtn_year_custom.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_year_custom.TabIndex = 26;
            this.radioBtn_year_custom.TabStop = true;
            this.radioBtn_year_custom.Text = "本身";
            this.radioBtn_year_custom.UseVisualStyleBackColor = true;
            this.radioBtn_year_custom.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_year_no
            // 
            this.radioBtn_year_no.AutoSize = true;
            this.radioBtn_year_no.Checked = true;
            this.radioBtn_year_no.Location = new System.Drawing.Point(8, 6);
            this.radioBtn_year_no.Name = "radioBtn_year_no";
            this.radioBtn_year_no.Size = new System.Drawing.Size(233, 16);
            this.radioBtn_year_no.TabIndex = 25;
            this.radioBtn_year_no.TabStop = true;
            this.radioBtn_year_no.Text = "不指定";
            this.radioBtn_year_no.UseVisualStyleBackColor = true;
            this.radioBtn_year_no.Click += new System.EventHandler(this.rdo_Click);
            // 
            // radioBtn_year_noSpecific
            // 
            this.radioBtn_year_noSpecific.AutoSize = true;
            this.radioBtn_year_noSpecific.Location = new System.Drawing.Point(8, 51);
            this.radioBtn_year_noSpecific.Name = "radioBtn_year_noSpecific";
            this.radioBtn_year_noSpecific.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_year_noSpecific.TabIndex = 24;
            this.radioBtn_year_noSpecific.Text = "指定";
            this.radioBtn_year_noSpecific.UseVisualStyleBackColor = true;
            this.radioBtn_year_noSpecific.Click += new System.EventHandler(this.rdo_Click);
            // 
            // nud_year_noSpecific_Count
            // 
            this.nud_year_noSpecific_Count.Enabled = false;
            this.nud_year_noSpecific_Count.Location = new System.Drawing.Point(141, 49);
            this.nud_year_noSpecific_Count.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_year_noSpecific_Count.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_year_noSpecific_Count.Name = "nud_year_noSpecific_Count";
            this.nud_year_noSpecific_Count.Size = new System.Drawing.Size(57, 21);
            this.nud_year_noSpecific_Count.TabIndex = 23;
            this.nud_year_noSpecific_Count.Tag = "";
            this.nud_year_noSpecific_Count.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_year_noSpecific_Count.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // nud_year_noSpecific
            // 
            this.nud_year_noSpecific.Enabled = false;
            this.nud_year_noSpecific.Location = new System.Drawing.Point(69, 49);
            this.nud_year_noSpecific.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_year_noSpecific.Name = "nud_year_noSpecific";
            this.nud_year_noSpecific.Size = new System.Drawing.Size(52, 21);
            this.nud_year_noSpecific.TabIndex = 22;
            this.nud_year_noSpecific.Tag = "";
            this.nud_year_noSpecific.ValueChanged += new System.EventHandler(this.nud_Cron_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(202, 53);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 21;
            this.label24.Text = "年";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(125, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 20;
            this.label15.Text = "-";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(52, 53);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 19;
            this.label21.Text = "指定";
            // 
            // radioBtn_year_cycle
            // 
            this.radioBtn_year_cycle.AutoSize = true;
            this.radioBtn_year_cycle.Location = new System.Drawing.Point(8, 27);
            this.radioBtn_year_cycle.Name = "radioBtn_year_cycle";
            this.radioBtn_year_cycle.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_year_cycle.TabIndex = 18;
            this.radioBtn_year_cycle.Text = "每年";
            this.radioBtn_year_cycle.UseVisualStyleBackColor = true;
            this.radioBtn_year_cycle.Click += new System.EventHandler(this.rdo_Click);
            // 
            // tab_custom
            // 
            this.tab_custom.Controls.Add(this.textBoxCron);
            this.tab_custom.Location = new System.Drawing.Point(4, 22);
            this.tab_custom.Name = "tab_custom";
            this.tab_custom.Padding = new System.Windows.Forms.Padding(3);
            this.tab_custom.Size = new System.Drawing.Size(816, 235);
            this.tab_custom.TabIndex = 6;
            this.tab_custom.Text = "cron";
            this.tab_custom.UseVisualStyleBackColor = true;
            // 
            // textBoxCron
            // 
            this.textBoxCron.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCron.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCron.Location = new System.Drawing.Point(3, 3);
            this.textBoxCron.Multiline = true;
            this.textBoxCron.Name = "textBoxCron";
            this.textBoxCron.ReadOnly = true;
            this.textBoxCron.ShortcutsEnabled = false;
            this.textBoxCron.Size = new System.Drawing.Size(810, 229);
            this.textBoxCron.TabIndex = 0;
            this.textBoxCron.Text = resources.GetString("textBoxCron.Text");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.text_Year);
            this.groupBox1.Controls.Add(this.btnGenerate);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label4Year);
            this.groupBox1.Controls.Add(this.label3Mon);
            this.groupBox1.Controls.Add(this.label2Day);
            this.groupBox1.Controls.Add(this.txtCron);
            this.groupBox1.Controls.Add(this.text_Week);
            this.groupBox1.Controls.Add(this.text_Mon);
            this.groupBox1.Controls.Add(this.text_Day);
            this.groupBox1.Controls.Add(this.text_Hour);
            this.groupBox1.Controls.Add(this.text_Min);
            this.groupBox1.Controls.Add(this.text_Sec);
            this.groupBox1.Controls.Add(this.label1Hour);
            this.groupBox1.Controls.Add(this.label0Min);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 261);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(824, 116);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "结果";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(705, 29);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 12);
            this.label27.TabIndex = 20;
            this.label27.Text = "年";
            // 
            // text_Year
            // 
            this.text_Year.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_Year.Location = new System.Drawing.Point(707, 54);
            this.text_Year.Name = "text_Year";
            this.text_Year.Size = new System.Drawing.Size(100, 21);
            this.text_Year.TabIndex = 19;
            this.text_Year.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(707, 81);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(54, 23);
            this.btnGenerate.TabIndex = 17;
            this.btnGenerate.Text = "生成";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(190, 29);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(29, 12);
            this.label30.TabIndex = 15;
            this.label30.Text = "分";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(602, 29);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 12);
            this.label29.TabIndex = 14;
            this.label29.Text = "星期";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(499, 29);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 12);
            this.label25.TabIndex = 13;
            this.label25.Text = "月";
            // 
            // label4Year
            // 
            this.label4Year.AutoSize = true;
            this.label4Year.Location = new System.Drawing.Point(293, 29);
            this.label4Year.Name = "label4Year";
            this.label4Year.Size = new System.Drawing.Size(29, 12);
            this.label4Year.TabIndex = 12;
            this.label4Year.Text = "小时";
            // 
            // label3Mon
            // 
            this.label3Mon.AutoSize = true;
            this.label3Mon.Location = new System.Drawing.Point(396, 29);
            this.label3Mon.Name = "label3Mon";
            this.label3Mon.Size = new System.Drawing.Size(17, 12);
            this.label3Mon.TabIndex = 11;
            this.label3Mon.Text = "日";
            // 
            // label2Day
            // 
            this.label2Day.AutoSize = true;
            this.label2Day.Location = new System.Drawing.Point(87, 29);
            this.label2Day.Name = "label2Day";
            this.label2Day.Size = new System.Drawing.Size(17, 12);
            this.label2Day.TabIndex = 10;
            this.label2Day.Text = "秒";
            // 
            // txtCron
            // 
            this.txtCron.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCron.Location = new System.Drawing.Point(89, 82);
            this.txtCron.Name = "txtCron";
            this.txtCron.ReadOnly = true;
            this.txtCron.Size = new System.Drawing.Size(615, 21);
            this.txtCron.TabIndex = 9;
            // 
            // text_Week
            // 
            this.text_Week.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_Week.Location = new System.Drawing.Point(604, 54);
            this.text_Week.Name = "text_Week";
            this.text_Week.Size = new System.Drawing.Size(100, 21);
            this.text_Week.TabIndex = 8;
            this.text_Week.Text = "*";
            this.text_Week.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // text_Mon
            // 
            this.text_Mon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_Mon.Location = new System.Drawing.Point(501, 54);
            this.text_Mon.Name = "text_Mon";
            this.text_Mon.Size = new System.Drawing.Size(100, 21);
            this.text_Mon.TabIndex = 7;
            this.text_Mon.Text = "*";
            this.text_Mon.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // text_Day
            // 
            this.text_Day.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_Day.Location = new System.Drawing.Point(398, 54);
            this.text_Day.Name = "text_Day";
            this.text_Day.Size = new System.Drawing.Size(100, 21);
            this.text_Day.TabIndex = 6;
            this.text_Day.Text = "*";
            this.text_Day.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // text_Hour
            // 
            this.text_Hour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_Hour.Location = new System.Drawing.Point(295, 54);
            this.text_Hour.Name = "text_Hour";
            this.text_Hour.Size = new System.Drawing.Size(100, 21);
            this.text_Hour.TabIndex = 5;
            this.text_Hour.Text = "*";
            this.text_Hour.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // text_Min
            // 
            this.text_Min.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_Min.Location = new System.Drawing.Point(192, 54);
            this.text_Min.Name = "text_Min";
            this.text_Min.Size = new System.Drawing.Size(100, 21);
            this.text_Min.TabIndex = 4;
            this.text_Min.Text = "*";
            this.text_Min.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // text_Sec
            // 
            this.text_Sec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_Sec.Location = new System.Drawing.Point(89, 54);
            this.text_Sec.Name = "text_Sec";
            this.text_Sec.Size = new System.Drawing.Size(100, 21);
            this.text_Sec.TabIndex = 3;
            this.text_Sec.Text = "*";
            this.text_Sec.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // label1Hour
            // 
            this.label1Hour.AutoSize = true;
            this.label1Hour.Location = new System.Drawing.Point(6, 86);
            this.label1Hour.Name = "label1Hour";
            this.label1Hour.Size = new System.Drawing.Size(77, 12);
            this.label1Hour.TabIndex = 2;
            this.label1Hour.Text = "时区(Cron：)";
            // 
            // label0Min
            // 
            this.label0Min.AutoSize = true;
            this.label0Min.Location = new System.Drawing.Point(6, 57);
            this.label0Min.Name = "label0Min";
            this.label0Min.Size = new System.Drawing.Size(77, 12);
            this.label0Min.TabIndex = 1;
            this.label0Min.Text = "不指定时区：";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(764, 81);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(54, 23);
            this.btnOk.TabIndex = 21;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // QuartzCron
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 410);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabCron);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(830, 430);
            this.Name = "QuartzCron";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuartzCron  - http://cron.qqe2.com/";
            this.Load += new System.EventHandler(this.QuartzCron_Load);
            this.tabCron.ResumeLayout(false);
            this.tab_sec.ResumeLayout(false);
            this.tab_sec.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_sec_noSpecific_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_sec_noSpecific)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_sec_cycle_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_sec_cycle_start)).EndInit();
            this.tab_min.ResumeLayout(false);
            this.tab_min.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min_noSpecific_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min_noSpecific)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min_cycle_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min_cycle_start)).EndInit();
            this.tab_hour.ResumeLayout(false);
            this.tab_hour.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour_day_count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour_day_noSpecific)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour_noSpecific_count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hour_noSpecific)).EndInit();
            this.tab_day.ResumeLayout(false);
            this.tab_day.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_no_special_day)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_noSpecific_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_noSpecific)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_cycle_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_day_cycle_start)).EndInit();
            this.tab_month.ResumeLayout(false);
            this.tab_month.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_month_cycle_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_month_cycle_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_month_noSpecific_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_month_noSpecific)).EndInit();
            this.tab_week.ResumeLayout(false);
            this.tab_week.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_week_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_week_noSpecific_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_week_noSpecific)).EndInit();
            this.tab_year.ResumeLayout(false);
            this.tab_year.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_year_cycle_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_year_cycle_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_year_noSpecific_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_year_noSpecific)).EndInit();
            this.tab_custom.ResumeLayout(false);
            this.tab_custom.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabCron;
        private System.Windows.Forms.TabPage tab_sec;
        private System.Windows.Forms.NumericUpDown nud_sec_noSpecific_Count;
        private System.Windows.Forms.NumericUpDown nud_sec_noSpecific;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioBtn_sec_noSpecific;
        private System.Windows.Forms.RadioButton radioBtn_sec_cycle;
        private System.Windows.Forms.CheckedListBox chkLst_sec_cycle;
        private System.Windows.Forms.NumericUpDown nud_sec_cycle_end;
        private System.Windows.Forms.NumericUpDown nud_sec_cycle_start;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioBtn_sec_start;
        private System.Windows.Forms.RadioButton radioBtn_sec_appoint;
        private System.Windows.Forms.TabPage tab_min;
        private System.Windows.Forms.NumericUpDown nud_min_noSpecific_Count;
        private System.Windows.Forms.NumericUpDown nud_min_noSpecific;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioBtn_min_noSpecific;
        private System.Windows.Forms.RadioButton radioBtn_min_cycle;
        private System.Windows.Forms.CheckedListBox chkLst_min_cycle;
        private System.Windows.Forms.NumericUpDown nud_min_cycle_end;
        private System.Windows.Forms.NumericUpDown nud_min_cycle_start;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton radioBtn_min_start;
        private System.Windows.Forms.RadioButton radioBtn_min_appoint;
        private System.Windows.Forms.TabPage tab_hour;
        private System.Windows.Forms.NumericUpDown nud_hour_day_count;
        private System.Windows.Forms.NumericUpDown nud_hour_day_noSpecific;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton radioBtn_hour_day_noSpecific;
        private System.Windows.Forms.NumericUpDown nud_hour_noSpecific_count;
        private System.Windows.Forms.NumericUpDown nud_hour_noSpecific;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton radioBtn_hour_noSpecific;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckedListBox chkLst_hour_cycle;
        private System.Windows.Forms.RadioButton radioBtn_hour_start;
        private System.Windows.Forms.RadioButton radioBtn_hour_cycle;
        private System.Windows.Forms.TabPage tab_day;
        private System.Windows.Forms.RadioButton radioBtn_day_last;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown nud_day_no_special_day;
        private System.Windows.Forms.RadioButton radioBtn_day_no_special_day;
        private System.Windows.Forms.NumericUpDown nud_day_noSpecific_Count;
        private System.Windows.Forms.NumericUpDown nud_day_noSpecific;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.RadioButton radioBtn_day_noSpecific;
        private System.Windows.Forms.NumericUpDown nud_day_cycle_end;
        private System.Windows.Forms.NumericUpDown nud_day_cycle_start;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton radioBtn_day_appoint;
        private System.Windows.Forms.RadioButton radioBtn_day_no;
        private System.Windows.Forms.CheckedListBox chkLst_day_cycle;
        private System.Windows.Forms.RadioButton radioBtn_day_start;
        private System.Windows.Forms.RadioButton radioBtn_day_cycle;
        private System.Windows.Forms.TabPage tab_month;
        private System.Windows.Forms.RadioButton radioBtn_month_no;
        private System.Windows.Forms.RadioButton radioBtn_month_cycle;
        private System.Windows.Forms.NumericUpDown nud_month_cycle_end;
        private System.Windows.Forms.NumericUpDown nud_month_cycle_start;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton radioBtn_month_noSpecific;
        private System.Windows.Forms.NumericUpDown nud_month_noSpecific_Count;
        private System.Windows.Forms.NumericUpDown nud_month_noSpecific;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckedListBox chkLst_month;
        private System.Windows.Forms.RadioButton radioBtn_month_start;
        private System.Windows.Forms.RadioButton radioBtn_month_appoint;
        private System.Windows.Forms.TabPage tab_week;
        private System.Windows.Forms.RadioButton radioBtn_week_last;
        private System.Windows.Forms.RadioButton radioBtn_week_cycle;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown nud_week_no;
        private System.Windows.Forms.RadioButton radioBtn_week_appoint_no;
        private System.Windows.Forms.RadioButton radioBtn_week_no;
        private System.Windows.Forms.RadioButton radioBtn_week_noSpecific;
        private System.Windows.Forms.NumericUpDown nud_week_noSpecific_Count;
        private System.Windows.Forms.NumericUpDown nud_week_noSpecific;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckedListBox chkLst_day_week_no;
        private System.Windows.Forms.RadioButton radioBtn_week_start;
        private System.Windows.Forms.TabPage tab_year;
        private System.Windows.Forms.NumericUpDown nud_year_cycle_end;
        private System.Windows.Forms.NumericUpDown nud_year_cycle_start;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton radioBtn_year_appoint;
        private System.Windows.Forms.TextBox textBox_year_custom;
        private System.Windows.Forms.RadioButton radioBtn_year_custom;
        private System.Windows.Forms.RadioButton radioBtn_year_no;
        private System.Windows.Forms.RadioButton radioBtn_year_noSpecific;
        private System.Windows.Forms.NumericUpDown nud_year_noSpecific_Count;
        private System.Windows.Forms.NumericUpDown nud_year_noSpecific;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton radioBtn_year_cycle;
        private System.Windows.Forms.TabPage tab_custom;
        private System.Windows.Forms.TextBox textBoxCron;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox text_Year;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label4Year;
        private System.Windows.Forms.Label label3Mon;
        private System.Windows.Forms.Label label2Day;
        private System.Windows.Forms.TextBox txtCron;
        private System.Windows.Forms.TextBox text_Week;
        private System.Windows.Forms.TextBox text_Mon;
        private System.Windows.Forms.TextBox text_Day;
        private System.Windows.Forms.TextBox text_Hour;
        private System.Windows.Forms.TextBox text_Min;
        private System.Windows.Forms.TextBox text_Sec;
        private System.Windows.Forms.Label label1Hour;
        private System.Windows.Forms.Label label0Min;
        private System.Windows.Forms.Button btnOk;
    }
}
