using System;
using System.Diagnostics;
using System.Windows.Forms;
namespace BraveTra.Common
{
    public partial class QuartzCron : Form
    {
		/// <summary>
		/// Each spin box's Tag picks which field text box to rewrite and in what form: "a-b" for a
		/// range, "a/b" for a start and step, "nW" for the nearest weekday. Tags not listed here
		/// leave every field unchanged.
		/// </summary>
		private void NumericValue_Changed(object sender, EventArgs e)
		{
			NumericUpDown numericUpDown = sender as NumericUpDown;
			// Throws if the sender is not a NumericUpDown or has no Tag, so every control wired to
			// this handler needs one.
			string text = numericUpDown.Tag.ToString();
			string text2 = text;
			if (text2 == "0")
			{
				C4k6HEsau4.Text = BAeqwUImsE.Value + "-" + QJFqLZPWnc.Value;
				return;
			}
			if (text2 == "2")
			{
				C4k6HEsau4.Text = T5qqRg4pPR.Value + "/" + Pp7qmIkEDJ.Value;
				return;
			}
			if (text2 == "4")
			{
				XJN65kYPnJ.Text = TsC6JM0WZj.Value + "-" + PEV6lF2HQh.Value;
				return;
			}
			if (text2 == "6")
			{
				XJN65kYPnJ.Text = QMnqEvJnUO.Value + "/" + zFJqTQG3Rq.Value;
				return;
			}
			if (text2 == "8")
			{
				xXC6YTsK5u.Text = g2Sqd4AcSi.Value + "-" + jGPqJX9njT.Value;
				return;
			}
			if (text2 == "10")
			{
				xXC6YTsK5u.Text = AFlqx1xqoS.Value + "/" + vsuqFOCx0a.Value;
				return;
			}
			if (text2 == "12")
			{
				Msk6BfGbDb.Text = g5NqNul6Gw.Value + "-" + K1Dq47SGY1.Value;
				return;
			}
			if (text2 == "14")
			{
				Msk6BfGbDb.Text = iEBqblaaBf.Value + "/" + SUBqpyaTIn.Value;
				return;
			}
			if (text2 == "16")
			{
				// Only one spin box feeds this form, so the result is a single day such as "15W".
				Msk6BfGbDb.Text = NYLqWd2aBd.Value + "W";
				return;
			}
			if (text2 == "18")
			{
				pyF6vV6PN2.Text = L8fqaJArlF.Value + "-" + kpZq8vaSmB.Value;
				return;
			}
			if (text2 == "20")
			{
				pyF6vV6PN2.Text = eZHqSJhhEt.Value + "/" + EEZqqZPXlb.Value;
				return;
			}
			if (text2 == "22")
			{
				sas62OIAdm.Text = yYm63SEoHm.Value + "-" + k8T6emxiLj.Value;
				return;
			}
			if (text2 == "24")
			{
				rGf6t7u3lZ.Text = eTY6W2ZRdW.Value + "/" + Gdk6gb34UK.Value;
				return;
			}
			if (text2 == "26")
			{
				rGf6t7u3lZ.Text = bjwS81WNDH.Value + "-" + uuvSMIpUmq.Value;
			}
		}

		private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel linkLabel = sender as LinkLabel;
			Process process = new Process();
			// The link text itself is passed to Internet Explorer as its argument, so each label's
			// text must be the address to open.
			process.StartInfo.FileName = "IExplore.exe";
			process.StartInfo.Arguments = linkLabel.Text;
			process.Start();
		}

		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (vw56ATNusS.SelectedTab.Name == "tabDemoSetting")
			{
				vw56ATNusS.Dock = DockStyle.Fill;
				yFp6OwwBmm.Visible = false;
				return;
			}
			vw56ATNusS.Dock = DockStyle.Top;
			yFp6OwwBmm.Visible = true;
		}

		private void GenerateButton_Click(object sender, EventArgs e)
		{
			string text = C4k6HEsau4.Text.Trim();
			string text2 = XJN65kYPnJ.Text.Trim();
			string text3 = xXC6YTsK5u.Text.Trim();
			string text4 = Msk6BfGbDb.Text.Trim();
			string text5 = pyF6vV6PN2.Text.Trim();
			string text6 = sas62OIAdm.Text.Trim();
			string text7 = rGf6t7u3lZ.Text.Trim();
			// Blank fields become defaults: "*" for the first five, "?" for the sixth, and nothing
			// for the seventh. With all fields blank the result is "* * * * * ? " with a trailing
			// space.
			bB3606IvsF.Text = string.Format("{0} {1} {2} {3} {4} {5} {6}", new object[]
			{
				string.IsNullOrEmpty(text) ? "*" : text,
				string.IsNullOrEmpty(text2) ? "*" : text2,
				string.IsNullOrEmpty(text3) ? "*" : text3,
				string.IsNullOrEmpty(text4) ? "*" : text4,
				string.IsNullOrEmpty(text5) ? "*" : text5,
				string.IsNullOrEmpty(text6) ? "?" : text6,
				string.IsNullOrEmpty(text7) ? "" : text7
			});
		}

		private void CopyButton_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(bB3606IvsF.Text))
			{
				Clipboard.SetDataObject(bB3606IvsF.Text);
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			string text = "";
			// The dialog stays open on an invalid expression, and CronExpression is set only once
			// validation passes.
			if (!CronExpressionHelper.IsValid(bB3606IvsF.Text.Trim(), out text))
			{
				MessageBox.Show("Cron表达式不正确。" + text, "信息");
				return;
			}
			CronExpression = bB3606IvsF.Text.Trim();
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && zy96S55Suu != null)
			{
				zy96S55Suu.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
