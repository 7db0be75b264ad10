/*
 * Tests a Quartz cron editor dialog and its helper by reading the form's private controls through
 * reflection. Open builds the dialog from an expression and shows it, while ClosingOtherWindows
 * dismisses any pop-up on a timer. The facts then read text boxes, radio buttons, numeric up-downs
 * and checked lists to check how each of the seven fields was parsed onto its tab. Another fact
 * drives the controls the other way: it changes tabs so the expression is rebuilt, then presses
 * OK. There an invalid field keeps the dialog open and leaves CronExpression at its starting
 * value.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BraveTra.Common.Tests
{
    public class CronDialogTests
    {
        /// <summary>
        /// An unknown name makes GetField return null, so the GetValue call then throws; a renamed
        /// control fails the test at once instead of reading the wrong thing.
        /// </summary>
        static T Get<T>(QuartzCron form, string name)
        {
            return (T)typeof(QuartzCron).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs the action while a timer closes every window but form; returns the caption of the last one closed.</summary>
        internal static string ClosingOtherWindows(Form form, Action action)
        {
            // Stays null when no other window was open at any tick.
            string caption = null;
            // A Windows Forms timer ticks through the UI message loop, so it fires only while
            // action pumps messages, such as inside a modal message box or Application.DoEvents; a
            // pop-up is closed within roughly 300 ms.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because Close removes forms from
                // Application.OpenForms while it is being enumerated; with form null every open
                // window is closed.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) { caption = open.Text; open.Close(); }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopping in finally keeps the timer from closing windows of later tests even
                // when action throws.
                timer.Stop();
            }
            return caption;
        }

        /// <summary>
        /// DoEvents lets the form's load run, and any message box raised while loading is closed by
        /// the timer.
        /// </summary>
        static QuartzCron Open(string cron)
        {
            var form = new QuartzCron(cron);
            ClosingOtherWindows(form, () => { form.Show(); Application.DoEvents(); });
            return form;
        }

        static string Text(QuartzCron form, string name) => Get<TextBox>(form, name).Text;
        static bool Checked(QuartzCron form, string name) => Get<RadioButton>(form, name).Checked;
        static decimal Value(QuartzCron form, string name) => Get<NumericUpDown>(form, name).Value;
        /// <summary>
        /// Joins checked items in list order, e.g. months 01, 06 and 12 checked give "01,06,12".
        /// </summary>
        static string Items(QuartzCron form, string name) => string.Join(",", Get<CheckedListBox>(form, name).CheckedItems.Cast<string>());

        [Fact]
        public void IsValidReportsQuartzsOwnMessage()
        {
            // A valid expression reports an empty message.
            Assert.True(CronExpressionHelper.IsValid("0 0/5 8-18 ? * MON-FRI", out string message));
            Assert.Equal("", message);
            Assert.False(CronExpressionHelper.IsValid("0 0 25 * * ?", out message));
            // The failure message must match exactly what Quartz's own CronExpression constructor
            // throws for the same text; 25 lies outside the hour range 0-23.
            Assert.Equal(Assert.ThrowsAny<Exception>(() => new Quartz.CronExpression("0 0 25 * * ?")).Message, message);
        }

        [Fact]
        public void OpeningShowsEachFieldOnItsTab()
        {
            // The fields cover a list with a range, a step, a range, last day, a list, an nth
            // weekday and a year range.
            using (QuartzCron form = Open("5,10-12 0/15 8-18 L 1,6,12 6#3 2030-2035"))
            {
                Assert.Equal(new[] { "5,10-12", "0/15", "8-18", "L", "1,6,12", "6#3", "2030-2035" },
                    new[] { "text_Sec", "text_Min", "text_Hour", "text_Day", "text_Mon", "text_Week", "text_Year" }.Select(n => Text(form, n)));
                Assert.Equal("5,10-12 0/15 8-18 L 1,6,12 6#3 2030-2035", Text(form, "txtCron"));
                Assert.True(Checked(form, "radioBtn_sec_start"));
                // The range 10-12 is expanded into single items; the result is sorted because
                // checking order is not fixed.
                Assert.Equal("05,10,11,12", string.Join(",", Get<CheckedListBox>(form, "chkLst_sec_cycle").CheckedItems.Cast<string>().OrderBy(s => s)));
                // "0/15" lands on the appoint radio as start 0 and step 15.
                Assert.True(Checked(form, "radioBtn_min_appoint"));
                Assert.Equal(new[] { 0m, 15m }, new[] { Value(form, "nud_min_cycle_start"), Value(form, "nud_min_cycle_end") });
                Assert.True(Checked(form, "radioBtn_hour_day_noSpecific"));
                Assert.Equal(new[] { 8m, 18m }, new[] { Value(form, "nud_hour_day_noSpecific"), Value(form, "nud_hour_day_count") });
                Assert.True(Checked(form, "radioBtn_day_last"));
                Assert.True(Checked(form, "radioBtn_month_start"));
                Assert.Equal("01,06,12", Items(form, "chkLst_month"));
                Assert.True(Checked(form, "radioBtn_week_appoint_no"));
                // 6#3 checks FRI for day number 6 and puts 3 in the week number.
                Assert.Equal("FRI", Items(form, "chkLst_day_week_no"));
                Assert.Equal(3m, Value(form, "nud_week_no"));
                Assert.True(Checked(form, "radioBtn_year_noSpecific"));
                Assert.Equal(new[] { 2030m, 2035m }, new[] { Value(form, "nud_year_noSpecific"), Value(form, "nud_year_noSpecific_Count") });
            }

            // '*' seconds picks the cycle radio, '?' the day_no radio, and MON-FRI becomes the
            // numbers 2 and 6.
            using (QuartzCron form = Open("* 5 * ? 2/3 MON-FRI *"))
            {
                Assert.Equal("MON-FRI", Text(form, "text_Week"));
                Assert.True(Checked(form, "radioBtn_sec_cycle"));
                Assert.True(Checked(form, "radioBtn_min_start"));
                Assert.Equal("05", Items(form, "chkLst_min_cycle"));
                Assert.True(Checked(form, "radioBtn_day_no"));
                Assert.True(Checked(form, "radioBtn_month_appoint"));
                Assert.Equal(new[] { 2m, 3m }, new[] { Value(form, "nud_month_cycle_start"), Value(form, "nud_month_cycle_end") });
                Assert.True(Checked(form, "radioBtn_week_noSpecific"));
                Assert.Equal(new[] { 2m, 6m }, new[] { Value(form, "nud_week_noSpecific"), Value(form, "nud_week_noSpecific_Count") });
                Assert.True(Checked(form, "radioBtn_year_cycle"));
            }

            // 15W sets a day of 15, 6L the last-week radio with FRI, and 2031/2 a year start of
            // 2031 with step 2.
            using (QuartzCron form = Open("0 0 0,12 15W 1-6 6L 2031/2"))
            {
                Assert.Equal("00,12", Items(form, "chkLst_hour_cycle"));
                Assert.True(Checked(form, "radioBtn_day_no_special_day"));
                Assert.Equal(15m, Value(form, "nud_day_no_special_day"));
                Assert.True(Checked(form, "radioBtn_month_noSpecific"));
                Assert.Equal(new[] { 1m, 6m }, new[] { Value(form, "nud_month_noSpecific"), Value(form, "nud_month_noSpecific_Count") });
                Assert.True(Checked(form, "radioBtn_week_last"));
                Assert.Equal("FRI", Items(form, "chkLst_day_week_no"));
                Assert.True(Checked(form, "radioBtn_year_appoint"));
                Assert.Equal(new[] { 2031m, 2m }, new[] { Value(form, "nud_year_cycle_start"), Value(form, "nud_year_cycle_end") });
            }

            // Plain lists fill the day and weekday lists; a year list goes into the custom text
            // box.
            using (QuartzCron form = Open("0 0 12 1,15 * MON,WED 2030,2032"))
            {
                Assert.Equal("01,15", string.Join(",", Get<CheckedListBox>(form, "chkLst_day_cycle").CheckedItems.Cast<string>().OrderBy(s => s)));
                Assert.True(Checked(form, "radioBtn_week_start"));
                Assert.Equal("MON,WED", Items(form, "chkLst_day_week_no"));
                Assert.True(Checked(form, "radioBtn_year_custom"));
                Assert.Equal("2030,2032", Get<TextBox>(form, "textBox_year_custom").Text);
            }

            using (QuartzCron form = Open("*/10 */5 */2 25/3 */2 3WL"))
            {
                Assert.Equal(new[] { 0m, 10m, 0m, 5m, 0m, 2m, 25m, 3m, 1m, 2m, 3m }, new[] { "nud_sec_cycle_start", "nud_sec_cycle_end", "nud_min_cycle_start", "nud_min_cycle_end",
                    "nud_hour_noSpecific", "nud_hour_noSpecific_count", "nud_day_cycle_start", "nud_day_cycle_end", "nud_month_cycle_start", "nud_month_cycle_end", "nud_week_no" }.Select(n => Value(form, n)));
                Assert.True(Checked(form, "radioBtn_week_last"));
            }

            // A day range picks the day noSpecific radio with both ends.
            using (QuartzCron form = Open("0 0 0 5-28 * ?"))
            {
                Assert.True(Checked(form, "radioBtn_day_noSpecific"));
                Assert.Equal(new[] { 5m, 28m }, new[] { Value(form, "nud_day_noSpecific"), Value(form, "nud_day_noSpecific_Count") });
            }
        }

        [Fact]
        public void ChangingTabsRebuildsTheExpressionAndOkChecksIt()
        {
            // Not in a using block, because pressing OK disposes the form, as checked further
            // down.
            QuartzCron form = Open("0 0 12 * * ?");
            TabControl tabs = Get<TabControl>(form, "tabCron");

            tabs.SelectedTab = Get<TabPage>(form, "tab_hour");
            // Clicking the radio must enable its up-downs before they are given values.
            Get<RadioButton>(form, "radioBtn_hour_day_noSpecific").PerformClick();
            Assert.True(Get<NumericUpDown>(form, "nud_hour_day_noSpecific").Enabled);
            Get<NumericUpDown>(form, "nud_hour_day_noSpecific").Value = 9;
            Get<NumericUpDown>(form, "nud_hour_day_count").Value = 17;

            tabs.SelectedTab = Get<TabPage>(form, "tab_month");
            Get<RadioButton>(form, "radioBtn_month_start").PerformClick();
            CheckedListBox months = Get<CheckedListBox>(form, "chkLst_month");
            Assert.True(months.Enabled);
            months.SetItemChecked(months.Items.IndexOf("11"), true);
            months.SetItemChecked(months.Items.IndexOf("03"), true);
            // By the time the month selection changes, the hour text is already 9-17; months come
            // out in numeric order without leading zeros, "3,11", though 11 was checked first.
            months.SelectedIndex = months.Items.IndexOf("03");

            Assert.Equal("9-17", Text(form, "text_Hour"));
            Assert.Equal("3,11", Text(form, "text_Mon"));
            Assert.Equal("0 0 9-17 * 3,11 ?", Text(form, "txtCron").Trim());

            // An invalid seconds field makes OK show a message box with the caption "信息", which
            // the timer closes; the form stays open and CronExpression keeps its original value.
            Get<TextBox>(form, "text_Sec").Text = "x";
            Assert.Equal("信息", ClosingOtherWindows(form, () => Get<Button>(form, "btnOk").PerformClick()));
            Assert.False(form.IsDisposed);
            Assert.Equal("0 0 12 * * ?", form.CronExpression);

            // With valid seconds again, OK stores the rebuilt expression and disposes the form.
            Get<TextBox>(form, "text_Sec").Text = "0";
            Get<Button>(form, "btnOk").PerformClick();
            Assert.Equal("0 0 9-17 * 3,11 ?", form.CronExpression);
            Assert.True(form.IsDisposed);

            // Changing only the week number on the week tab rewrites 6#3 as 6#2 when OK is
            // pressed.
            form = Open("0 15 10 ? * 6#3");
            Get<TabControl>(form, "tabCron").SelectedTab = Get<TabPage>(form, "tab_week");
            Get<NumericUpDown>(form, "nud_week_no").Value = 2;
            Get<Button>(form, "btnOk").PerformClick();
            Assert.Equal("0 15 10 ? * 6#2", form.CronExpression);
        }

        [Fact]
        public void SetCronWithoutAControlReturnsTheExpression()
        {
            // With no control to fill, SetCron just returns the expression it was given.
            Assert.Equal("0 0 12 * * ?", CronExpressionHelper.SetCron(null, "0 0 12 * * ?"));
        }
    }
}
