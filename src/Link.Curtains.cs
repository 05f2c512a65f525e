/*
 * Saves the light-curtain settings form and keeps some of its controls consistent while it is
 * edited. The save handler checks the numeric text boxes first. It then writes the width, the
 * communication settings and the pin-curtain settings straight into .\appConfig.ini. Next it
 * copies each of the eight curtains' controls into the matching gmdata field and passes it to
 * configini.saveGmConfigIni with its curtain number. The laser settings go last through
 * saveLaserConfigIni. The remaining handlers enable or hide controls, ask for confirmation, or
 * recompute the offsets of curtains 1 and 2 whenever the width changes.
 */
using System;
using System.Windows.Forms;
using ini;
using rod4plus;
namespace link
{
	public partial class Link : Form
	{
		/// <summary>
		/// Saves every setting on the form. Every number box is checked before the first INI key
		/// is written, so empty or non-numeric text shows 保存失败 and writes nothing.
		/// </summary>
		private void buttonSaveGm_Click(object sender, EventArgs e)
		{
			// The offsets of curtains 1 and 2 are not checked: they are set to half the width below.
			int parsed;
			foreach (TextBox box in new TextBox[]
			{
				this.textBoxGzCountOfXiao, this.textBoxGzjjOfXiao, this.textBoxZeroHeightOfXiao, this.textBoxLowestOfXiao, this.textBoxHighestOfXiao,
				this.textBoxNotEffectivePointsOfXiao, this.textBoxMinPointsOfGuan, this.textBoxMostPointsOfQian, this.textBoxDistBtGmAndGd,
				this.textBoxGm1Count, this.textBoxGm1Jj, this.textBoxGm2Count, this.textBoxGm2Jj,
				this.textBoxGm3Count, this.textBoxGm3Jj, this.textBoxGm3Offset, this.textBoxGm4Count, this.textBoxGm4Jj, this.textBoxGm4Offset,
				this.textBoxGm5Count, this.textBoxGm5Jj, this.textBoxGm5Offset, this.textBoxGm6Count, this.textBoxGm6Jj, this.textBoxGm6Offset,
				this.textBoxGm7Count, this.textBoxGm7Jj, this.textBoxGm7Offset, this.textBoxGm8Count, this.textBoxGm8Jj, this.textBoxGm8Offset,
				this.textBoxLaserOffset
			})
			{
				// TryParse fails on empty text, on letters and on values outside the int range, so
				// "3000000000" is rejected here rather than overflowing later; the default style
				// allows surrounding spaces and a leading sign.
				if (!int.TryParse(box.Text, out parsed))
				{
					MessageBox.Show("保存失败");
					return;
				}
			}
			// Curtains 1 and 2 always get half the width as their offset, so any value typed into
			// their offset boxes is replaced on save. The cast and the division both truncate:
			// 2501 becomes 1250. This must match numericUpDownWidth_ValueChanged_1.
			int halfWidth = (int)this.numericUpDownWidth.Value / 2;
			// Both offset boxes are filled before they are parsed below, which is why they can be
			// left out of the validation list without int.Parse throwing.
			this.textBoxGm1Offset.Text = halfWidth.ToString();
			this.textBoxGm2Offset.Text = halfWidth.ToString();
			// The width is written as the full decimal text of the control, not the truncated
			// integer used for the offsets.
			INIIO.WritePrivateProfileString("background", "width", this.numericUpDownWidth.Value.ToString(), ".\\appConfig.ini");
			// Only the TCP radio button is tested, so any other selection, including none, is
			// saved as 485.
			INIIO.WritePrivateProfileString("光幕配置信息", "光幕通讯方式", this.radioButtonLSMC_TCP.Checked ? "TCP" : "485", ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("光幕配置信息", "光幕宽高控制器IP", this.textBoxLsmcWHControllerIP.Text, ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("光幕配置信息", "光幕宽高控制器PORT", this.textBoxLsmcWHControllerPort.Text, ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("光幕配置信息", "光幕长控制器IP", this.textBoxLsmcLControllerIP.Text, ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("光幕配置信息", "光幕长控制器PORT", this.textBoxLsmcLControllerPort.Text, ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "串口", this.comboBoxXzj.Text, ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "是否使用", this.checkBoxXzj.Checked ? "Y" : "N", ".\\appConfig.ini");
			// The four serial combo texts are joined in baud, check, data, stop order with no
			// checking, so an empty combo leaves an empty field between the commas.
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "配置字", this.comboBoxXzjBaudrate.Text + "," + this.comboBoxXzjCheckbit.Text + "," + this.comboBoxXzjDatabit.Text + "," + this.comboBoxXzjStopbit.Text, ".\\appConfig.ini");
			// Parsing can't throw here because the same text passed TryParse with the same default
			// style; the round trip also normalises the stored value, so " +012" is written as
			// "12".
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "光幕光轴数", int.Parse(this.textBoxGzCountOfXiao.Text).ToString(), ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "光轴间距", int.Parse(this.textBoxGzjjOfXiao.Text).ToString(), ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "安装最低点", int.Parse(this.textBoxZeroHeightOfXiao.Text).ToString(), ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "销最低点", int.Parse(this.textBoxLowestOfXiao.Text).ToString(), ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "销最高点", int.Parse(this.textBoxHighestOfXiao.Text).ToString(), ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "销最少未遮挡点数", int.Parse(this.textBoxNotEffectivePointsOfXiao.Text).ToString(), ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "挂最少遮挡点数", int.Parse(this.textBoxMinPointsOfGuan.Text).ToString(), ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "牵最多遮挡点数", int.Parse(this.textBoxMostPointsOfQian.Text).ToString(), ".\\appConfig.ini");
			INIIO.WritePrivateProfileString("销轴距光幕配置信息", "光幕与轴距的水平距离", int.Parse(this.textBoxDistBtGmAndGd.Text).ToString(), ".\\appConfig.ini");
			// The gmdata objects are form fields, so values loaded or saved earlier stay in them;
			// every property that is saved is overwritten before each saveGmConfigIni call.
			this.gmdata1.GMCOM = this.comboBoxGm1Com.Text;
			this.gmdata1.COMSTRING = this.comboBoxGm1Buadrate.Text + "," + this.comboBoxGm1Checkrate.Text + "," + this.comboBoxGm1Databit.Text + "," + this.comboBoxGm1Stopbit.Text;
			this.gmdata1.GzCount = int.Parse(this.textBoxGm1Count.Text);
			this.gmdata1.Gzjj = int.Parse(this.textBoxGm1Jj.Text);
			// This parses the half-width just written into the box, so a 2501 width saves an
			// offset of 1250 for curtains 1 and 2.
			this.gmdata1.Offset = int.Parse(this.textBoxGm1Offset.Text);
			this.gmdata1.WrongPoints = this.textBoxGm1WrongPoints.Text;
			this.configini.saveGmConfigIni(1, this.gmdata1);
			this.gmdata2.GMCOM = this.comboBoxGm2Com.Text;
			this.gmdata2.COMSTRING = this.comboBoxGm2Buadrate.Text + "," + this.comboBoxGm2Checkrate.Text + "," + this.comboBoxGm2Databit.Text + "," + this.comboBoxGm2Stopbit.Text;
			this.gmdata2.GzCount = int.Parse(this.textBoxGm2Count.Text);
			this.gmdata2.Gzjj = int.Parse(this.textBoxGm2Jj.Text);
			this.gmdata2.Offset = int.Parse(this.textBoxGm2Offset.Text);
			this.gmdata2.WrongPoints = this.textBoxGm2WrongPoints.Text;
			this.configini.saveGmConfigIni(2, this.gmdata2);
			this.gmdata3.GMCOM = this.comboBoxGm3Com.Text;
			this.gmdata3.COMSTRING = this.comboBoxGm3Buadrate.Text + "," + this.comboBoxGm3Checkrate.Text + "," + this.comboBoxGm3Databit.Text + "," + this.comboBoxGm3Stopbit.Text;
			this.gmdata3.GzCount = int.Parse(this.textBoxGm3Count.Text);
			this.gmdata3.Gzjj = int.Parse(this.textBoxGm3Jj.Text);
			this.gmdata3.Offset = int.Parse(this.textBoxGm3Offset.Text);
			this.gmdata3.WrongPoints = this.textBoxGm3WrongPoints.Text;
			this.configini.saveGmConfigIni(3, this.gmdata3);
			this.gmdata4.GMCOM = this.comboBoxGm4Com.Text;
			this.gmdata4.COMSTRING = this.comboBoxGm4Buadrate.Text + "," + this.comboBoxGm4Checkrate.Text + "," + this.comboBoxGm4Databit.Text + "," + this.comboBoxGm4Stopbit.Text;
			this.gmdata4.GzCount = int.Parse(this.textBoxGm4Count.Text);
			this.gmdata4.Gzjj = int.Parse(this.textBoxGm4Jj.Text);
			this.gmdata4.Offset = int.Parse(this.textBoxGm4Offset.Text);
			this.gmdata4.WrongPoints = this.textBoxGm4WrongPoints.Text;
			this.configini.saveGmConfigIni(4, this.gmdata4);
			this.gmdata5.GMCOM = this.comboBoxGm5Com.Text;
			this.gmdata5.COMSTRING = this.comboBoxGm5Buadrate.Text + "," + this.comboBoxGm5Checkrate.Text + "," + this.comboBoxGm5Databit.Text + "," + this.comboBoxGm5Stopbit.Text;
			this.gmdata5.GzCount = int.Parse(this.textBoxGm5Count.Text);
			this.gmdata5.Gzjj = int.Parse(this.textBoxGm5Jj.Text);
			this.gmdata5.Offset = int.Parse(this.textBoxGm5Offset.Text);
			// Curtains 5 to 8 always save an empty WrongPoints value, whatever was loaded for
			// them; only curtains 1 to 4 take it from a text box.
			this.gmdata5.WrongPoints = "";
			this.configini.saveGmConfigIni(5, this.gmdata5);
			this.gmdata6.GMCOM = this.comboBoxGm6Com.Text;
			this.gmdata6.COMSTRING = this.comboBoxGm6Buadrate.Text + "," + this.comboBoxGm6Checkrate.Text + "," + this.comboBoxGm6Databit.Text + "," + this.comboBoxGm6Stopbit.Text;
			this.gmdata6.GzCount = int.Parse(this.textBoxGm6Count.Text);
			this.gmdata6.Gzjj = int.Parse(this.textBoxGm6Jj.Text);
			this.gmdata6.Offset = int.Parse(this.textBoxGm6Offset.Text);
			this.gmdata6.WrongPoints = "";
			this.configini.saveGmConfigIni(6, this.gmdata6);
			this.gmdata7.GMCOM = this.comboBoxGm7Com.Text;
			this.gmdata7.COMSTRING = this.comboBoxGm7Buadrate.Text + "," + this.comboBoxGm7Checkrate.Text + "," + this.comboBoxGm7Databit.Text + "," + this.comboBoxGm7Stopbit.Text;
			this.gmdata7.GzCount = int.Parse(this.textBoxGm7Count.Text);
			this.gmdata7.Gzjj = int.Parse(this.textBoxGm7Jj.Text);
			this.gmdata7.Offset = int.Parse(this.textBoxGm7Offset.Text);
			this.gmdata7.WrongPoints = "";
			this.configini.saveGmConfigIni(7, this.gmdata7);
			this.gmdata8.GMCOM = this.comboBoxGm8Com.Text;
			this.gmdata8.COMSTRING = this.comboBoxGm8Buadrate.Text + "," + this.comboBoxGm8Checkrate.Text + "," + this.comboBoxGm8Databit.Text + "," + this.comboBoxGm8Stopbit.Text;
			this.gmdata8.GzCount = int.Parse(this.textBoxGm8Count.Text);
			this.gmdata8.Gzjj = int.Parse(this.textBoxGm8Jj.Text);
			this.gmdata8.Offset = int.Parse(this.textBoxGm8Offset.Text);
			this.gmdata8.WrongPoints = "";
			this.configini.saveGmConfigIni(8, this.gmdata8);
			// The laser offset was validated with the other boxes, so this block runs only after
			// every curtain has been saved.
			this.laserrulerdata.LaserRulerIsUsed = this.checkBoxLaserIsUsed.Checked;
			this.laserrulerdata.LASERCOM = this.comboBoxLaserCom.Text;
			this.laserrulerdata.COMSTRING = this.comboBoxLaserBuadrate.Text + "," + this.comboBoxLaserCheckrate.Text + "," + this.comboBoxLaserDatabit.Text + "," + this.comboBoxLaserStopbit.Text;
			this.laserrulerdata.Offset = int.Parse(this.textBoxLaserOffset.Text);
			this.configini.saveLaserConfigIni(this.laserrulerdata);
			// This line is reached only when every number box parsed, after all INI writes and
			// save calls have run in order.
			MessageBox.Show("保存成功");
		}
		/// <summary>
		/// Ticking the box disables the five MCU serial-port selectors, and unticking re-enables
		/// them; their values are left unchanged either way.
		/// </summary>
		private void checkBoxIsContainMcu_CheckedChanged(object sender, EventArgs e)
		{
			this.comboBoxComMCU.Enabled = !this.checkBoxIsContainMcu.Checked;
			this.comboBoxBAUDMCU.Enabled = !this.checkBoxIsContainMcu.Checked;
			this.comboBoxCHECKMCU.Enabled = !this.checkBoxIsContainMcu.Checked;
			this.comboBoxSTOPBITSMCU.Enabled = !this.checkBoxIsContainMcu.Checked;
			this.comboBoxDATABITSMCU.Enabled = !this.checkBoxIsContainMcu.Checked;
		}
		private void checkBoxSimpleCaculate_CheckedChanged(object sender, EventArgs e)
		{
			// The question is asked only when the box becomes ticked, so unticking it never
			// prompts.
			if (this.checkBoxSimpleCaculate.Checked && MessageBox.Show("选择该项可能使被测车辆细节损失,是否仍然选择该项?", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
			{
				// Setting Checked to false raises this handler again, but with the box unticked
				// the condition is false, so there is no second prompt or loop.
				this.checkBoxSimpleCaculate.Checked = false;
			}
		}
		private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The integer truncation here matches the save handler, so the boxes show the same offsets
		/// that will be saved, for example a 2501 width gives 1250.
		/// </summary>
		private void numericUpDownWidth_ValueChanged_1(object sender, EventArgs e)
		{
			int halfWidth = (int)this.numericUpDownWidth.Value / 2;
			// This overwrites whatever was typed into either offset box on every width change.
			this.textBoxGm1Offset.Text = halfWidth.ToString();
			this.textBoxGm2Offset.Text = halfWidth.ToString();
		}
		private void checkBoxBigAngle_CheckedChanged(object sender, EventArgs e)
		{
			// The panel's visibility follows the checkbox in both directions.
			this.panelBigAngle.Visible = this.checkBoxBigAngle.Checked;
		}
		protected override void Dispose(bool disposing)
		{
			// The designer components container is disposed only on an explicit Dispose, not when
			// called from a finaliser with disposing false.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
