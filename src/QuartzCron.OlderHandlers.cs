/*
 * Partial form code that reacts to option changes by enabling only the inputs of the chosen option
 * and writing a text fragment into the result text box of that option's group.
 * OnRadioButtonCheckedChanged dispatches on the sender's Name, compared against strings returned
 * by f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd. Each branch writes either a fixed string or
 * two control values joined by a separator. OnCheckedListBoxChanged turns the checked items of a
 * list into a sorted, joined number string for the same result boxes, and OnTextBoxChanged mirrors
 * one free-text box into another. The result text boxes are the state these handlers share, so
 * whichever handler runs last for a group decides its text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace BraveTra.Common
{
    /// <summary>
    /// Cron表达式在线生成器
    /// </summary>
    public partial class QuartzCron : Form
    {


        /// <summary>
        /// Runs one branch per known radio button name; the first match wins, and a name that
        /// matches none leaves every control as it was. The handler never reads Checked, so a
        /// button's branch runs the same way whether that button was just checked or just
        /// unchecked. Each branch follows one pattern: enable only the inputs its option uses,
        /// disable the sibling inputs of the same group, and usually write the group's result text.
        /// </summary>
        private void OnRadioButtonCheckedChanged(object e, EventArgs o)
         {
            // The sender must be a RadioButton: for any other sender the as-cast yields null and
            // reading Name on the next line throws NullReferenceException.
            RadioButton radioButton = e as RadioButton;
            string name = radioButton.Name;
            // Names are compared with ordinal string equality, so a control whose Name differs
            // from every looked-up string falls through all branches without any change.
            if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(692))//秒Sec
            {
                    // Branches with no inputs of their own write the fixed string from
                    // TPcc6N0yKd(536), which several other groups also use for their matching
                    // option.
                    this.C4k6HEsau4.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536);
                    this.Lg9qsVOVDB.Enabled = false;
                    this.BAeqwUImsE.Enabled = false;
                    this.QJFqLZPWnc.Enabled = false;
                    this.T5qqRg4pPR.Enabled = false;
                    this.Pp7qmIkEDJ.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(716))//秒数1Rsec
            {
                    // Example: with T5qqRg4pPR.Value 5 and Pp7qmIkEDJ.Value 20 the text becomes 5,
                    // then the TPcc6N0yKd(316) separator, then 20. Both values are read only at
                    // this moment, so later changes to those two controls show up only when some
                    // handler rewrites the text.
                    this.C4k6HEsau4.Text = this.T5qqRg4pPR.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(316) + this.Pp7qmIkEDJ.Value;
                    this.Lg9qsVOVDB.Enabled = false;
                    this.BAeqwUImsE.Enabled = false;
                    this.QJFqLZPWnc.Enabled = false;
                    this.T5qqRg4pPR.Enabled = true;
                    this.Pp7qmIkEDJ.Enabled = true;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(740))//循环Loop
            {
                    // Same two-value form, but with the TPcc6N0yKd(542) separator; each branch has
                    // its own fixed separator, and the hour group below pairs the two separators
                    // with its options the other way round.
                    this.C4k6HEsau4.Text = this.BAeqwUImsE.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(542) + this.QJFqLZPWnc.Value;
                    this.BAeqwUImsE.Enabled = true;
                    this.QJFqLZPWnc.Enabled = true;
                    this.T5qqRg4pPR.Enabled = false;
                    this.Pp7qmIkEDJ.Enabled = false;
                    this.Lg9qsVOVDB.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(754))//间隔Appoint
            {
                    // Enabling Lg9qsVOVDB lets the user pick values; the fixed text written here
                    // stays until another handler, such as OnCheckedListBoxChanged, overwrites it.
                    this.C4k6HEsau4.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536);
                    this.Lg9qsVOVDB.Enabled = true;
                    this.BAeqwUImsE.Enabled = false;
                    this.QJFqLZPWnc.Enabled = false;
                    this.T5qqRg4pPR.Enabled = false;
                    this.Pp7qmIkEDJ.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(782))//分钟Min
            {
                    // The XJN65kYPnJ group repeats the four-option layout of the C4k6HEsau4 group,
                    // using its own five inputs.
                    this.XJN65kYPnJ.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536);
                    this.SCC6dqV1ac.Enabled = false;
                    this.TsC6JM0WZj.Enabled = false;
                    this.PEV6lF2HQh.Enabled = false;
                    this.QMnqEvJnUO.Enabled = false;
                    this.zFJqTQG3Rq.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(806))//分钟数1
            {
                    this.XJN65kYPnJ.Text = this.QMnqEvJnUO.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(316) + this.zFJqTQG3Rq.Value;
                    this.SCC6dqV1ac.Enabled = false;
                    this.TsC6JM0WZj.Enabled = false;
                    this.PEV6lF2HQh.Enabled = false;
                    this.QMnqEvJnUO.Enabled = true;
                    this.zFJqTQG3Rq.Enabled = true;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(830))//循环Loop
            {
                    this.XJN65kYPnJ.Text = this.TsC6JM0WZj.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(542) + this.PEV6lF2HQh.Value;
                    this.TsC6JM0WZj.Enabled = true;
                    this.PEV6lF2HQh.Enabled = true;
                    this.QMnqEvJnUO.Enabled = false;
                    this.zFJqTQG3Rq.Enabled = false;
                    this.SCC6dqV1ac.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(844))//指定Appoint 
            {
                    this.XJN65kYPnJ.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536);
                    this.SCC6dqV1ac.Enabled = true;
                    this.TsC6JM0WZj.Enabled = false;
                    this.PEV6lF2HQh.Enabled = false;
                    this.QMnqEvJnUO.Enabled = false;
                    this.zFJqTQG3Rq.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(872))//小时Hour
            {
                    this.xXC6YTsK5u.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536);
                    this.DBq67QINbB.Enabled = false;
                    this.g2Sqd4AcSi.Enabled = false;
                    this.jGPqJX9njT.Enabled = false;
                    this.AFlqx1xqoS.Enabled = false;
                    this.vsuqFOCx0a.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(898))//小时数1
            {
                    // In this group the 542 separator belongs to this branch and 316 to the next
                    // one, the reverse of the two groups above.
                    this.xXC6YTsK5u.Text = this.g2Sqd4AcSi.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(542) + this.jGPqJX9njT.Value;
                    this.DBq67QINbB.Enabled = false;
                    this.g2Sqd4AcSi.Enabled = true;
                    this.jGPqJX9njT.Enabled = true;
                    this.AFlqx1xqoS.Enabled = false;
                    this.vsuqFOCx0a.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(914))//循环Loop
            {
                    this.xXC6YTsK5u.Text = this.AFlqx1xqoS.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(316) + this.vsuqFOCx0a.Value;
                    this.DBq67QINbB.Enabled = false;
                    this.g2Sqd4AcSi.Enabled = false;
                    this.jGPqJX9njT.Enabled = false;
                    this.AFlqx1xqoS.Enabled = true;
                    this.vsuqFOCx0a.Enabled = true;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(940))//指定Appoint
            {
                    this.xXC6YTsK5u.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536);
                    this.DBq67QINbB.Enabled = true;
                    this.g2Sqd4AcSi.Enabled = false;
                    this.jGPqJX9njT.Enabled = false;
                    this.AFlqx1xqoS.Enabled = false;
                    this.vsuqFOCx0a.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(994)//日1Day
                || name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(970))//日2Day
            {
                    // Two names share this branch, and the ternary tells them apart: the
                    // TPcc6N0yKd(970) button gets TPcc6N0yKd(536) and the other gets
                    // TPcc6N0yKd(402). All six inputs of the Msk6BfGbDb group end up disabled.
                    this.Msk6BfGbDb.Text = radioButton.Name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(970) ? f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536) : f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(402);
                    this.oFd6UUo5eJ.Enabled = false;
                    this.g5NqNul6Gw.Enabled = false;
                    this.K1Dq47SGY1.Enabled = false;
                    this.iEBqblaaBf.Enabled = false;
                    this.SUBqpyaTIn.Enabled = false;
                    this.NYLqWd2aBd.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1026))//日2Day
            {
                    this.oFd6UUo5eJ.Enabled = false;
                    // The text is iEBqblaaBf.Value, the 316 separator, then SUBqpyaTIn.Value; for
                    // example, 1 and 15 give 1, separator, 15.
                    this.Msk6BfGbDb.Text = this.iEBqblaaBf.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(316) + this.SUBqpyaTIn.Value;
                    this.g5NqNul6Gw.Enabled = false;
                    this.K1Dq47SGY1.Enabled = false;
                    this.iEBqblaaBf.Enabled = true;
                    this.SUBqpyaTIn.Enabled = true;
                    this.NYLqWd2aBd.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1050))//循环Loop
            {
                    this.oFd6UUo5eJ.Enabled = false;
                    this.Msk6BfGbDb.Text = this.g5NqNul6Gw.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(542) + this.K1Dq47SGY1.Value;
                    this.g5NqNul6Gw.Enabled = true;
                    this.K1Dq47SGY1.Enabled = true;
                    this.iEBqblaaBf.Enabled = false;
                    this.SUBqpyaTIn.Enabled = false;
                    this.NYLqWd2aBd.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1064))//指定Appoint
            {
                    this.Msk6BfGbDb.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536);
                    this.oFd6UUo5eJ.Enabled = true;
                    this.g5NqNul6Gw.Enabled = false;
                    this.K1Dq47SGY1.Enabled = false;
                    this.iEBqblaaBf.Enabled = false;
                    this.SUBqpyaTIn.Enabled = false;
                    this.NYLqWd2aBd.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1092))//日3Day
            {
                    // Single-value form: NYLqWd2aBd.Value followed by the TPcc6N0yKd(608) suffix,
                    // so 3 becomes 3 plus that suffix.
                    this.Msk6BfGbDb.Text = this.NYLqWd2aBd.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(608);
                    this.oFd6UUo5eJ.Enabled = false;
                    this.g5NqNul6Gw.Enabled = false;
                    this.K1Dq47SGY1.Enabled = false;
                    this.iEBqblaaBf.Enabled = false;
                    this.SUBqpyaTIn.Enabled = false;
                    this.NYLqWd2aBd.Enabled = true;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1108))//日Day
            {
                    // Writes the fixed TPcc6N0yKd(602) string, the same suffix the year list
                    // appends when cRsqBWkaG8 is checked.
                    this.Msk6BfGbDb.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(602);
                    this.oFd6UUo5eJ.Enabled = false;
                    this.g5NqNul6Gw.Enabled = false;
                    this.K1Dq47SGY1.Enabled = false;
                    this.iEBqblaaBf.Enabled = false;
                    this.SUBqpyaTIn.Enabled = false;
                    this.NYLqWd2aBd.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1124)//周Week 
                || name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1152))//周Week 
            {
                    // Unlike the shared day and year branches, this one picks its text from
                    // imIqZaJSVb.Checked rather than from the sender's name. The result therefore
                    // depends on that button's state when the event is raised, not on which of the
                    // two buttons raised it.
                    this.pyF6vV6PN2.Text = imIqZaJSVb.Checked ? f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536) : f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(402);
                    this.ahD64yWvY7.Enabled = false;
                    this.kpZq8vaSmB.Enabled = false;
                    this.L8fqaJArlF.Enabled = false;
                    this.EEZqqZPXlb.Enabled = false;
                    this.eZHqSJhhEt.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1188))//周2Week
            {
                    // The order is reversed from the enable calls: L8fqaJArlF leads and kpZq8vaSmB
                    // follows, so 2 and 4 give 2, separator 542, 4.
                    this.pyF6vV6PN2.Text = this.L8fqaJArlF.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(542) + this.kpZq8vaSmB.Value;
                    this.ahD64yWvY7.Enabled = false;
                    this.kpZq8vaSmB.Enabled = true;
                    this.L8fqaJArlF.Enabled = true;
                    this.EEZqqZPXlb.Enabled = false;
                    this.eZHqSJhhEt.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1206))//周3Week
            {
                    // This branch only enables ahD64yWvY7 and leaves pyF6vV6PN2 holding whatever
                    // text it had before.
                    this.ahD64yWvY7.Enabled = true;
                    this.kpZq8vaSmB.Enabled = false;
                    this.L8fqaJArlF.Enabled = false;
                    this.EEZqqZPXlb.Enabled = false;
                    this.eZHqSJhhEt.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1238))//周Week
            {
                    // Here too the second-named control leads: eZHqSJhhEt.Value, separator 316,
                    // then EEZqqZPXlb.Value.
                    this.pyF6vV6PN2.Text = this.eZHqSJhhEt.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(316) + this.EEZqqZPXlb.Value;
                    this.ahD64yWvY7.Enabled = false;
                    this.kpZq8vaSmB.Enabled = false;
                    this.L8fqaJArlF.Enabled = false;
                    this.EEZqqZPXlb.Enabled = true;
                    this.eZHqSJhhEt.Enabled = true;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1266)//年1Year
                || name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1282))//年2Year
            {
                    this.Sxjq5hM8Ml.Enabled = false;
                    this.yYm63SEoHm.Enabled = false;
                    this.k8T6emxiLj.Enabled = false;
                    // The text is set between the enable changes; the TPcc6N0yKd(1266) button gets
                    // 536 and the other button gets 402.
                    this.sas62OIAdm.Text = radioButton.Name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1266) ? f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536) : f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(402);
                    this.DSMqr0bOKe.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1316))//年Year
            {
                    this.Sxjq5hM8Ml.Enabled = false;
                    this.yYm63SEoHm.Enabled = false;
                    this.k8T6emxiLj.Enabled = false;
                    this.sas62OIAdm.Text = f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536);
                    this.DSMqr0bOKe.Enabled = true;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1346)
                || name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1372))//指定Appoint
            {
                    // This shared branch writes no text itself. It enables Sxjq5hM8Ml and the
                    // DSMqr0bOKe list and resets the list selection, so the list handler's
                    // single-check step has an item to keep.
                    this.Sxjq5hM8Ml.Enabled = true;
                    this.yYm63SEoHm.Enabled = false;
                    this.k8T6emxiLj.Enabled = false;
                    this.DSMqr0bOKe.Enabled = true;
                    // ClearSelected followed by SelectedIndex 0 leaves only the first item
                    // selected. The list must hold at least one item, because setting
                    // SelectedIndex to 0 on an empty list throws ArgumentOutOfRangeException.
                    this.DSMqr0bOKe.ClearSelected();
                    this.DSMqr0bOKe.SelectedIndex = 0;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1396))//年3Year
            {
                    // yYm63SEoHm then k8T6emxiLj, joined by the 542 separator; for example, 1 and
                    // 5 give 1, separator, 5.
                    this.sas62OIAdm.Text = this.yYm63SEoHm.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(542) + this.k8T6emxiLj.Value;
                    this.Sxjq5hM8Ml.Enabled = false;
                    this.yYm63SEoHm.Enabled = true;
                    this.k8T6emxiLj.Enabled = true;
                    this.DSMqr0bOKe.Enabled = false;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1422)//不设置不不填
                || name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1448))//不设置不不填
            {
                    // vLY6RLQaRi.Checked chooses between TPcc6N0yKd(536) and TPcc6N0yKd(1461),
                    // much as the week group does with its own check. R3USARKq7D is made read-only
                    // so it cannot be typed into while this option is active.
                    this.rGf6t7u3lZ.Text = this.vLY6RLQaRi.Checked ? f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(536) : f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1461);
                    this.eTY6W2ZRdW.Enabled = false;
                    this.Gdk6gb34UK.Enabled = false;
                    this.bjwS81WNDH.Enabled = true;
                    this.uuvSMIpUmq.Enabled = true;
                    this.bjwS81WNDH.Enabled = false;
                    this.uuvSMIpUmq.Enabled = false;
                    this.R3USARKq7D.ReadOnly = true;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1482))//循环Loop
            {
                    // Two-value form built from eTY6W2ZRdW and Gdk6gb34UK with the 316 separator;
                    // R3USARKq7D goes back to read-only.
                    this.rGf6t7u3lZ.Text = this.eTY6W2ZRdW.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(316) + this.Gdk6gb34UK.Value;
                    this.eTY6W2ZRdW.Enabled = true;
                    this.Gdk6gb34UK.Enabled = true;
                    this.bjwS81WNDH.Enabled = false;
                    this.uuvSMIpUmq.Enabled = false;
                    this.R3USARKq7D.ReadOnly = true;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1508))//最近工作日LastWeek
            {
                    // The only branch that makes R3USARKq7D editable. The text is copied here
                    // untrimmed, while OnTextBoxChanged copies it trimmed on later runs.
                    this.N8TSS3USPf.Enabled = true;
                    this.eTY6W2ZRdW.Enabled = false;
                    this.Gdk6gb34UK.Enabled = false;
                    this.R3USARKq7D.ReadOnly = false;
                    this.bjwS81WNDH.Enabled = false;
                    this.uuvSMIpUmq.Enabled = false;
                    this.rGf6t7u3lZ.Text = this.R3USARKq7D.Text;
            }
            else if (name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1538))//指定Appoint
            {
                    // The text comes from bjwS81WNDH and uuvSMIpUmq with the 542 separator. Of the
                    // enable calls that follow, the last one for each control decides its state:
                    // bjwS81WNDH and uuvSMIpUmq end up enabled, and Gdk6gb34UK and eTY6W2ZRdW end
                    // up disabled.
                    this.rGf6t7u3lZ.Text = this.bjwS81WNDH.Value + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(542) + this.uuvSMIpUmq.Value;
                    this.R3USARKq7D.ReadOnly = true;
                    this.Gdk6gb34UK.Enabled = true;
                    this.bjwS81WNDH.Enabled = true;
                    this.Gdk6gb34UK.Enabled = false;
                    this.eTY6W2ZRdW.Enabled = false;
                    this.uuvSMIpUmq.Enabled = true;
            }
        }//周期单选键(右边)

        /// <summary>
        /// Rebuilds a result text from the checked items of whichever list raised the event. The
        /// sender must be a CheckedListBox; otherwise listBox is null and reading CheckedItems
        /// throws NullReferenceException.
        /// </summary>
        private void OnCheckedListBoxChanged(object e, EventArgs o)
         {
            // When either rQLqH54bRq or cRsqBWkaG8 is checked, DSMqr0bOKe is reduced to a single
            // check on its selected item, whichever list raised the event. With no selection
            // (SelectedIndex -1), every item stays unchecked.
            if ((this.rQLqH54bRq.Checked || this.cRsqBWkaG8.Checked))
             {
                for (int i = 0; i < DSMqr0bOKe.Items.Count; i++)
                {
                    DSMqr0bOKe.SetItemCheckState(i, CheckState.Unchecked);
                }
                if (DSMqr0bOKe.SelectedIndex > -1) DSMqr0bOKe.SetItemCheckState(DSMqr0bOKe.SelectedIndex, CheckState.Checked);
            }

            CheckedListBox listBox = e as CheckedListBox;
            ArrayList values = new ArrayList();
            // Each checked item must be a string, or the foreach cast throws. Items of the
            // TPcc6N0yKd(1554) list are first looked up in q8i6qX4S72; items of other lists must
            // parse as Int32 themselves, or Convert.ToInt32 throws FormatException.
            foreach (String item in listBox.CheckedItems)
             {
                if (listBox.Name == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1554))
                values.Add(Convert.ToInt32(q8i6qX4S72[item]));
                 else
                 values.Add(Convert.ToInt32(item));
            }
            // values is never null here. With no checked items nothing is written, and the result
            // box keeps its previous text.
            if (values != null && values.Count > 0)
             {
                // Sorting the converted ints orders them numerically: checked items 10, 2, 5
                // become 2, 5, 10, not the string order. Equal values are kept, so duplicates
                // appear twice in the text.
                values.Sort();
                // ToArray(typeof(int)) unboxes into an int[], and String.Join writes each number
                // with its default formatting, separated by TPcc6N0yKd(250).
                string text = String.Join(f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(250), (int[])values.ToArray(typeof(int)));
                string listName = listBox.Name;
                if (listName == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1572))//秒Sec
                {
                        this.C4k6HEsau4.Text = text;
                }
                else if (listName == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1588))//分钟Min
                {
                        this.XJN65kYPnJ.Text = text;
                }
                else if (listName == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1604))//小时Hour
                {
                        this.xXC6YTsK5u.Text = text;
                }
                else if (listName == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1622))//日Day 
                {
                        this.Msk6BfGbDb.Text = text;
                }
                else if (listName == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1638))//周Week
                {
                        this.pyF6vV6PN2.Text = text;
                }
                else if (listName == f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(1554))//年Year
                {
                        // rQLqH54bRq takes precedence: when it is checked, TPcc6N0yKd(650) and
                        // Sxjq5hM8Ml.Value are appended, so list 3 with value 2 gives 3,
                        // separator, 2. Otherwise cRsqBWkaG8 appends the 602 suffix, and with
                        // neither checked the joined list is used as is.
                        if (this.rQLqH54bRq.Checked)
                            this.sas62OIAdm.Text = text + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(650) + this.Sxjq5hM8Ml.Value;
                        else if (this.cRsqBWkaG8.Checked)
                            this.sas62OIAdm.Text = text + f6ja09jwmh7Dvirh2T.JvFUcWO6cbEnu0SBcY.TPcc6N0yKd(602);
                        else
                            this.sas62OIAdm.Text = text;
                }
            }
        }//多选框(中间)

        /// <summary>
        /// Mirrors R3USARKq7D into rGf6t7u3lZ with leading and trailing whitespace removed,
        /// whatever option is selected at the time it runs.
        /// </summary>
        private void OnTextBoxChanged(object e, EventArgs o)
         {

            this.rGf6t7u3lZ.Text = this.R3USARKq7D.Text.Trim();
        }//单行文本框(右边)
    }
}
