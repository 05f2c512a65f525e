/*
 * Handles the save and connection-test buttons of the settings form. Save handlers read the form's
 * controls and then persist them in one of two ways: channel, station, database, axle-load and
 * laser settings go into a data object handed to a configini method, while serial-port, camera and
 * measurement options are written key by key into .\appConfig.ini through
 * INIIO.WritePrivateProfileString. The handlers show 保存成功 or 保存失败 in a message box, chosen by the
 * bool a configini method returns or by whether a catch block was reached. Test buttons pass the
 * typed address to INIIO.ping and report by message box. The value-changed handlers keep the
 * colour previews and the filter panel in step with their controls.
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
        /// 通道配置-保存
        /// </summary>
        private void buttonSaveChanel_Click(object sender, EventArgs e)
        {
            //获取数据
            CHANELdata chanelinfo = this.chaneldata;
            // Every int.Parse in this method must succeed, because the method has no try/catch.
            // Empty or non-numeric text ends the click with a FormatException before
            // saveChanelConfigIni runs, and fields assigned up to that point are already changed
            // on this.chaneldata's data. For example, "12" becomes 12, while "" or "a1" throws.
            chanelinfo.LEFTZZ = int.Parse(this.comboBoxLlzChanel.Text);
            chanelinfo.RIGHTZZ = int.Parse(this.comboBoxRlzChanel.Text);
            chanelinfo.FrontZz=int.Parse(this.comboBoxFlzChanel.Text);
            chanelinfo.Zzdwgd=int.Parse(this.comboBoxDwgdChanel.Text);
            chanelinfo.Zzjgd=int.Parse(this.comboBoxZzjChanel.Text);
            chanelinfo.Zzcgd = int.Parse(this.comboBoxZzcgdChanel.Text);
            chanelinfo.Zztestgd = int.Parse(this.comboBoxZztestgdChanel.Text);
            chanelinfo.Zjgd1=int.Parse(this.comboBoxZjgd1Chanel.Text);
            // The effective settings store the combo's position, not its text. Index 0 is the
            // first item, and a combo with nothing selected gives -1, which is stored as is.
            chanelinfo.Zjeffectivegd1 = this.comboBoxZjgd1Effective.SelectedIndex;
            chanelinfo.Zjgd2 = int.Parse(this.comboBoxZjgd2Chanel.Text);
            chanelinfo.Zjeffectivegd2 = this.comboBoxZjgd2Effective.SelectedIndex;
            chanelinfo.Zjgd3 = int.Parse(this.comboBoxZjgd3Chanel.Text);
            chanelinfo.Zjeffectivegd3 = this.comboBoxZjgd3Effective.SelectedIndex;
            chanelinfo.Zjgd4 = int.Parse(this.comboBoxZjgd4Chanel.Text);
            chanelinfo.Zjeffectivegd4 = this.comboBoxZjgd4Effective.SelectedIndex;
            chanelinfo.Zjgd5 = int.Parse(this.comboBoxZjgd5Chanel.Text);
            chanelinfo.Zjeffectivegd5 = this.comboBoxZjgd5Effective.SelectedIndex;
            // The sensor count is stored as its own value. Nothing here ties it to how many of the
            // five sensor slots or four distances are filled in, so all five slots and all four
            // distances are parsed and saved whatever the count is.
            chanelinfo.ZjGdCount=int.Parse(this.comboBoxZjGdCount.Text);
            // The four distance text boxes map in order to Zjdistance1 through Zjdistance4. Each
            // must hold an int, so a distance such as 1.5 throws here.
            chanelinfo.Zjdistance1 = int.Parse(this.textBoxZjGdDistance12.Text);
            chanelinfo.Zjdistance2 = int.Parse(this.textBoxZjGdDistance23.Text);
            chanelinfo.Zjdistance3 = int.Parse(this.textBoxZjGdDistance34.Text);
            chanelinfo.Zjdistance4 = int.Parse(this.textBoxZjGdDistance45.Text);
            chanelinfo.Zjtestmode = this.comboBoxZjTestCount.SelectedIndex;
            // The check box's bool is copied directly. Unlike the parsed fields, it cannot fail.
            chanelinfo.isCaculateXzj = this.checkBoxGCxzj.Checked;
            chanelinfo.Zzdwgdeffctive = this.comboBoxDwgdEffective.SelectedIndex;
            chanelinfo.Zzjgdeffctive = this.comboBoxZzjEffective.SelectedIndex;
            chanelinfo.Zzcgdeffctive = this.comboBoxZzcEffective.SelectedIndex;
            chanelinfo.Zztestgdeffctive = this.comboBoxZztesteffctive.SelectedIndex;
            //保存
            if(this.configini.saveChanelConfigIni(chanelinfo))
                MessageBox.Show("保存成功");
            else
                MessageBox.Show("保存失败");
        }
        /// <summary>
        /// 站点信息-保存
        /// </summary>
        private void buttonSaveStationInf_Click(object sender, EventArgs e)
        {
            //获取数据
            stationInf info=this.stationinf;
            // All station fields are plain text copies with no parsing, so this handler cannot
            // stop on a format error. Empty boxes are stored as empty strings, and
            // saveStationInfIni's return value alone chooses the message.
            info.StationName=this.textBoxStationName.Text;
            info.StationTel=this.textBoxStationTel.Text;
            info.StationAdd=this.textBoxStationAdd.Text;
            info.EquipManu=this.textBoxEquipManu.Text;
            // EquipName takes its text from textBoxEquipXh, so edit both sides together if this
            // mapping changes.
            info.EquipName=this.textBoxEquipXh.Text;
            info.EquipNumber=this.textBoxEquipNumber.Text;
            info.PlatePrefix=this.textBoxPlatePrefix.Text;
            info.Jyjgbh=this.textBoxJyjgbh.Text;
            info.Jcxdh=this.textBoxJcxdh.Text;
            info.Zbzlgwbh = this.textBoxZbzlgwbh.Text;
            info.Outlinegwbh = this.textBoxOutlinegwbh.Text;
            info.Xtlb = this.textBoxXtlb.Text;
            info.Jkxlh=this.textBoxJkxlh.Text;
            info.FrontPictrueBh=this.textBoxFRONTZPBH.Text;
            info.BackPictureBh=this.textBoxBACKZPBH.Text;
            info.ZbzlFrontPictureBh=this.textBoxZBZLZPFRONTBH.Text;
            info.ZbzlBackPictureBh=this.textBoxZBZLZPBACKBH.Text;
            //保存
            if(this.configini.saveStationInfIni(info))
                MessageBox.Show("保存成功");
            else
                MessageBox.Show("保存失败");
        }
        /// <summary>
        /// 串口配置-保存
        /// </summary>
        private void buttonComSave_Click(object sender, EventArgs e)
        {
            // The writes run in the order shown, and the catch reports a failure at any point.
            // Keys written before that point stay written, because nothing here undoes them. Each
            // 配置字 joins four combo texts with commas in the order baud, check, data bits, stop
            // bits: texts 9600, N, 8 and 1 give "9600,N,8,1". Any reader of these keys must split
            // on the comma in that same order.
            try
            {
                //获取条码枪串口使用情况
                INIIO.WritePrivateProfileString("条码枪配置信息", "是否使用", checkBoxTxq.Checked?"Y":"N", @".\appConfig.ini");
                //LED屏配置
                INIIO.WritePrivateProfileString("LED", "LED串口", comboBoxComLED.Text, @".\appConfig.ini");            
                //fpga配置信息
                INIIO.WritePrivateProfileString("FPGA配置信息", "串口",comboBoxComFpga.Text, @".\appConfig.ini");          
                //fpga是否包含mcu
                INIIO.WritePrivateProfileString("FPGA配置信息", "containMcu", checkBoxIsContainMcu.Checked?"Y":"N", @".\appConfig.ini");
                //MCU配置信息
                INIIO.WritePrivateProfileString("MCU配置信息", "串口", comboBoxComMCU.Text, @".\appConfig.ini");           
                //框架秤
                INIIO.WritePrivateProfileString("北安地磅配置信息", "串口", this.comboBoxBADB.Text, @".\appConfig.ini");
                //条码枪串口
                INIIO.WritePrivateProfileString("条码枪配置信息", "串口", this.comboBoxTxq.Text, @".\appConfig.ini");
                //LED屏配置
                INIIO.WritePrivateProfileString("LED", "LED配置字",this.comboBoxBAUDLED.Text + "," + this.comboBoxCHECKLED.Text + "," + this.comboBoxDATABITSLED.Text + "," + this.comboBoxSTOPBITSLED.Text, @".\appConfig.ini");
                //fpga配置信息
                INIIO.WritePrivateProfileString("FPGA配置信息", "配置字",this.comboBoxBAUDFPGA.Text+","+this.comboBoxCHECKFPGA.Text+","+this.comboBoxDATABITSFPGA.Text+","+this.comboBoxSTOPBITSFPGA.Text, @".\appConfig.ini");
                //MCU配置信息
                INIIO.WritePrivateProfileString("MCU配置信息", "配置字",this.comboBoxBAUDMCU.Text + "," + this.comboBoxCHECKMCU.Text + "," + this.comboBoxDATABITSMCU.Text + "," + this.comboBoxSTOPBITSMCU.Text, @".\appConfig.ini");
                //框架秤
                INIIO.WritePrivateProfileString("北安地磅配置信息", "配置字",this.comboBoxBAUDBADB.Text + "," + this.comboBoxCHECKBADB.Text + "," + this.comboBoxDATABITSBADB.Text + "," + this.comboBoxSTOPBITSBADB.Text, @".\appConfig.ini");
                //条码枪配置字
                INIIO.WritePrivateProfileString("条码枪配置信息", "配置字",this.comboBoxTxqBaudrate.Text + "," + this.comboBoxTxqCheckbit.Text + "," + this.comboBoxTxqDatabit.Text + "," + this.comboBoxTxqStopbit.Text, @".\appConfig.ini");
                // Success is shown only after all twelve writes have returned without throwing.
                MessageBox.Show("保存成功");
            }
            catch
            {
                // A bare catch covers any exception from the writes, so the message does not say
                // which key failed.
                MessageBox.Show("保存失败");
            }    
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        
        /// <summary>
        /// 保存轴重配置信息
        /// </summary>
        private void buttonSaveZbzl_Click(object sender, EventArgs e)
        {
            // Unlike the channel and station saves, this handler builds a new zbzlConfigData each
            // time instead of editing a field, so only the members set below carry form values.
            try
            {
                // Members of zbzlConfigData not assigned below keep whatever defaults the type
                // gives them.
                zbzlConfigData info = new zbzlConfigData();
                info.TestMethod = this.comboBoxZbzlTestMethod.SelectedIndex;//轴重满足条件组数方式
                info.StatbleTime = int.Parse(textBoxStableTime.Text);//轴重10秒稳定性时长
                info.StableWeight = int.Parse(textBoxStableWeight.Text);//轴重稳定性
                // Loadometer and DbMakesureStyle store combo positions, so a combo with no
                // selection is saved as -1.
                info.Loadometer = this.comboBoxDBPosition.SelectedIndex;
                // textBoxLoadometerXz must hold an int. Otherwise control jumps to the catch, and
                // the save call below never runs.
                info.LoadometerXz = int.Parse(textBoxLoadometerXz.Text);
                info.DbMakesureStyle = this.comboBoxDBSureStyle.SelectedIndex;
                info.RemoveDriverWeight = this.checkBoxDriverWeight.Checked;
                info.saveResultToCd = this.checkBoxSaveCdSql.Checked;
                info.printDlZbzl = this.checkBoxPrintDlZbzl.Checked;
                // The wait time is parsed before the axle-load data is saved, so non-numeric
                // wait-time text shows 保存失败 and nothing is written.
                int waitTime = int.Parse(this.textBoxWaitZbzlTime.Text);
                // Any return value of saveZbzlConfigData is not checked. Only an exception from
                // this call, or from a parse above, leads to 保存失败.
                this.configini.saveZbzlConfigData(info);
                // Parse and then ToString turn the text into plain digits, e.g. "030" becomes
                // "30".
                INIIO.WritePrivateProfileString("background", "等待轴重完成时间", waitTime.ToString(), @".\appConfig.ini");
                // Reached only after the axle-load data and the wait time have both been written.
                MessageBox.Show("保存成功");
            }
            catch
            {
                // Any parse or save exception lands here. If saveZbzlConfigData has already run,
                // its data stays saved even when the later INI write throws.
                MessageBox.Show("保存失败");
            }
        }
        /// <summary>
        /// Only reachability of the typed server IP is checked. No database login is tried with the
        /// name, user or password boxes.
        /// </summary>
        private void buttonDatabaseTest_Click(object sender, EventArgs e)
        {
            // The success branch is empty, so a reachable server produces no message. Only a
            // failed ping is reported.
            if(INIIO.ping(this.textBoxServerIP.Text))
            { }
            else
            {
                // Shown when INIIO.ping returns false for the text in textBoxServerIP.
                MessageBox.Show("未找到该服务器");
            }
        }
        /// <summary>
        /// A new sqldata is filled from the four text boxes with no parsing, so any text, including
        /// empty, is passed to savesqldata.
        /// </summary>
        private void buttonDatabaseSave_Click(object sender, EventArgs e)
        {
            sqldata info = new sqldata();
            info.SERVERIP = this.textBoxServerIP.Text;
            info.NAME = this.textBoxDatabase.Text;
            info.USER = this.textBoxDatabaseUser.Text;
            // The password is taken exactly as typed and passed on with the other three fields.
            info.PASSWORD = this.textBoxDatabasePassword.Text;
            // The message depends only on savesqldata's bool. There is no try/catch, so an
            // exception from it is not turned into 保存失败.
            if (this.configini.savesqldata(info))
                MessageBox.Show("保存成功"); 
            else
                MessageBox.Show("保存失败");
        }
        /// <summary>
        /// The IP text is pinged as typed. A ping reaches only the host, so the port box plays no
        /// part in this test.
        /// </summary>
        private void buttonLeftLaserTest_Click(object sender, EventArgs e)
        {
            // true shows 连接成功 and false shows 连接失败. No other state is changed.
            if (INIIO.ping(this.textBoxLeftLaserIP.Text))
            {
                MessageBox.Show("连接成功");
            }
            else
            {
                MessageBox.Show("连接失败");
            }
        }
        /// <summary>
        /// Same check as the left laser test, using textBoxRightLaserIP.
        /// </summary>
        private void buttonRightLaserTest_Click(object sender, EventArgs e)
        {
            // The result depends only on INIIO.ping's bool for the right laser's IP text.
            if (INIIO.ping(this.textBoxRightLaserIP.Text))
            {
                MessageBox.Show("连接成功");
            }
            else
            {
                MessageBox.Show("连接失败");
            }
        }
        /// <summary>
        /// Same check as the left laser test, using textBoxFrontLaserIP.
        /// </summary>
        private void buttonFrontLaserTest_Click(object sender, EventArgs e)
        {
            // The result depends only on INIIO.ping's bool for the front laser's IP text.
            if (INIIO.ping(this.textBoxFrontLaserIP.Text))
            {
                MessageBox.Show("连接成功");
            }
            else
            {
                MessageBox.Show("连接失败");
            }
        }
        /// <summary>
        /// The model, direction, address and port are copied into leftlaserinfo first and then
        /// validated, so a failed check returns with these four members already changed in memory
        /// but not saved.
        /// </summary>
        private void buttonLeftLaserSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Casting SelectedIndex to an enum does not check the range, so no selection (-1)
                // becomes an enum value with no named member instead of throwing.
                this.leftlaserinfo.laserXh = (LASERXH)this.comboBoxLeftXh.SelectedIndex;
                this.leftlaserinfo.laserDir = (Direction)this.comboBoxLeftDir.SelectedIndex;
                this.leftlaserinfo.laserIpOrCom = this.textBoxLeftLaserIP.Text;
                this.leftlaserinfo.laserPort = this.textBoxLeftLaserPort.Text;
                // The model decides what the two address fields must hold. For SKM36A the IP box
                // must pass isCOM and the port box must pass isCOMString. For every other model
                // they must pass isIP and isPort.
                if (this.leftlaserinfo.laserXh == LASERXH.SKM36A)
                {
                    // A failed check leaves the method with a plain return. This handler then
                    // shows no message, and saveLaserInfo is not called.
                    if (!isCOM(this.leftlaserinfo.laserIpOrCom)) return;
                    if (!isCOMString(this.leftlaserinfo.laserPort)) return;
                }
                else
                {
                    // isIP and isPort are applied to the same two boxes that hold COM values for
                    // SKM36A, so the boxes' meaning changes with the selected model.
                    if (!isIP(this.leftlaserinfo.laserIpOrCom)) return;
                    if (!isPort(this.leftlaserinfo.laserPort)) return;
                }
                // The SICK revolution is set only after validation passes, so a rejected save
                // leaves this member as it was.
                this.leftlaserinfo.laserSickRevolution = (SICKREVOLUTION)this.comboBoxLeftSickRevo.SelectedIndex; 
                // The key is stored in lower case, so "AB12" and "ab12" are saved the same way.
                this.leftlaserinfo.md5key = this.textBoxLeftKey.Text.ToLower();
                // Success is shown whenever this call returns without throwing. Any value it might
                // return is not used.
                configini.saveLaserInfo(LaserPosition.Left, leftlaserinfo);
                MessageBox.Show("保存成功");
            }
            catch
            {
                // Reached for any exception in the assignments, validation or save.
                MessageBox.Show("保存失败");
            }
        }
        /// <summary>
        /// Same steps as the left-laser save, using the right-side controls and
        /// LaserPosition.Right. Members assigned before a failed check keep their new values.
        /// </summary>
        private void buttonRightLaserSave_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // A -1 selection is cast without error, as on the left side.
                    this.rightlaserinfo.laserXh = (LASERXH)this.comboBoxRightXh.SelectedIndex;
                    this.rightlaserinfo.laserDir = (Direction)this.comboBoxRightDir.SelectedIndex;
                    this.rightlaserinfo.laserIpOrCom = this.textBoxRightLaserIP.Text;
                    this.rightlaserinfo.laserPort = this.textBoxRightLaserPort.Text;
                    // SKM36A needs COM-style values in both address fields, and the other models
                    // need an IP and a port.
                    if (this.rightlaserinfo.laserXh == LASERXH.SKM36A)
                    {
                        if (!isCOM(this.rightlaserinfo.laserIpOrCom)) return;
                        // A failed check returns quietly from the inner try without any message
                        // box.
                        if (!isCOMString(this.rightlaserinfo.laserPort)) return;
                    }
                    else
                    {
                        if (!isIP(this.rightlaserinfo.laserIpOrCom)) return;
                        if (!isPort(this.rightlaserinfo.laserPort)) return;
                    }
                    // Set only once validation has passed.
                    this.rightlaserinfo.laserSickRevolution = (SICKREVOLUTION)this.comboBoxRightSickRevo.SelectedIndex;
                    // Lower-cased before saving, as for the left laser.
                    this.rightlaserinfo.md5key = this.textBoxRightKey.Text.ToLower();
                    // Saved under LaserPosition.Right. Only an exception here leads to 保存失败.
                    configini.saveLaserInfo(LaserPosition.Right, rightlaserinfo);
                    MessageBox.Show("保存成功");
                }
                catch
                {
                    // The inner catch reports failures from the whole body, so the message box
                    // appears once per failed save.
                    MessageBox.Show("保存失败");
                }
            }
            catch
            {
                MessageBox.Show("保存失败");
            }            
        }
        /// <summary>
        /// Same steps as the left-laser save, using the front-side controls and
        /// LaserPosition.Front.
        /// </summary>
        private void buttonFrontLaserSave_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.frontlaserinfo.laserXh = (LASERXH)this.comboBoxFrontXh.SelectedIndex;
                    this.frontlaserinfo.laserDir = (Direction)this.comboBoxFrontDir.SelectedIndex;
                    this.frontlaserinfo.laserIpOrCom = this.textBoxFrontLaserIP.Text;
                    this.frontlaserinfo.laserPort = this.textBoxFrontLaserPort.Text;
                    // The same SKM36A rule chooses COM-style checks or IP and port checks for the
                    // front laser's address fields.
                    if (this.frontlaserinfo.laserXh == LASERXH.SKM36A)
                    {
                        if (!isCOM(this.frontlaserinfo.laserIpOrCom)) return;
                        // A failed check returns quietly, leaving the front laser's first four
                        // members changed but unsaved.
                        if (!isCOMString(this.frontlaserinfo.laserPort)) return;
                    }
                    else
                    {
                        if (!isIP(this.frontlaserinfo.laserIpOrCom)) return;
                        if (!isPort(this.frontlaserinfo.laserPort)) return;
                    }
                    // Set only after the address fields pass validation.
                    this.frontlaserinfo.laserSickRevolution = (SICKREVOLUTION)this.comboBoxFrontSickRevo.SelectedIndex;
                    // Lower-cased before saving, as for the other two lasers.
                    this.frontlaserinfo.md5key = this.textBoxFrontKey.Text.ToLower();
                    // Saved under LaserPosition.Front. Success follows any call that does not
                    // throw.
                    configini.saveLaserInfo(LaserPosition.Front, frontlaserinfo);
                    MessageBox.Show("保存成功");
                }
                catch
                {
                    // Catches failures from anywhere in the inner block.
                    MessageBox.Show("保存失败");
                }
            }
            catch
            {
                MessageBox.Show("保存失败");
            }      
        }
        /// <summary>
        /// Only the front camera's IP is pinged. Port, user and password are not tried.
        /// </summary>
        private void buttonFrontCameraTest_Click(object sender, EventArgs e)
        {
            // The result depends only on INIIO.ping's bool for the front camera's IP text.
            if (INIIO.ping(this.textBoxFrontCameraIP.Text))
            {
                MessageBox.Show("连接成功");
            }
            else
            {
                MessageBox.Show("连接失败");
            }
        }
        /// <summary>
        /// Only the back camera's IP is pinged, as for the front camera.
        /// </summary>
        private void buttonBackCameraTest_Click(object sender, EventArgs e)
        {
            // The result depends only on INIIO.ping's bool for the back camera's IP text.
            if (INIIO.ping(this.textBoxBackCameraIP.Text))
            {
                MessageBox.Show("连接成功");
            }
            else
            {
                MessageBox.Show("连接失败");
            }
        }
        /// <summary>
        /// This save writes both cameras' settings to the CAMERA section, so the back camera's
        /// boxes are stored too, even when only front values were edited.
        /// </summary>
        private void buttonFrontCameraSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Text is stored as typed. The IP and port are not validated here, unlike the
                // laser saves.
                INIIO.WritePrivateProfileString("CAMERA", "frontCameraIP", this.textBoxFrontCameraIP.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("CAMERA", "frontPort", this.textBoxFrontCameraPort.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("CAMERA", "frontLoginName", this.textBoxFrontCameraUser.Text, @".\appConfig.ini");
                // The password box's text is written as is into the CAMERA section.
                INIIO.WritePrivateProfileString("CAMERA", "frontLoginPassword", this.textBoxFrontCameraPassword.Text, @".\appConfig.ini");
                // These four back-camera keys match those written by buttonBackCameraSave_Click,
                // so both buttons leave the same back-camera values.
                INIIO.WritePrivateProfileString("CAMERA", "backCameraIP", this.textBoxBackCameraIP.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("CAMERA", "backPort", this.textBoxBackCameraPort.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("CAMERA", "backLoginName", this.textBoxBackCameraUser.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("CAMERA", "backLoginPassword", this.textBoxBackCameraPassword.Text, @".\appConfig.ini");                
                // Shown after all eight writes have returned.
                MessageBox.Show("保存成功");
            }
            catch
            {
                // Keys written before an exception stay in the file.
                MessageBox.Show("保存失败");
            }
        }
        /// <summary>
        /// Writes only the four back-camera keys. The front-camera keys in the CAMERA section keep
        /// their earlier values.
        /// </summary>
        private void buttonBackCameraSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Stored without validation, like the front-camera fields.
                INIIO.WritePrivateProfileString("CAMERA", "backCameraIP", this.textBoxBackCameraIP.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("CAMERA", "backPort", this.textBoxBackCameraPort.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("CAMERA", "backLoginName", this.textBoxBackCameraUser.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("CAMERA", "backLoginPassword", this.textBoxBackCameraPassword.Text, @".\appConfig.ini");  
                // Shown after the four writes have returned.
                MessageBox.Show("保存成功");
            }
            catch
            {
                // Any exception from a write lands here.
                MessageBox.Show("保存失败");
            }
        }
        private void buttonSaveTestMethod_Click(object sender, EventArgs e)
        {
            // Keys are written in the order below, after the one number is parsed, so text that
            // is no number throws before any key is written. Any combo with no selection is
            // written as "-1".
            try
            {
                // The parsed limit is kept in a local until its key is written near the end of the
                // method. Every other text field below is stored as raw text, so only this one is
                // checked for being a number.
                int simpleCaculateXz = int.Parse(this.textBoxSimpleCacuXz.Text);
                //监测区域
                INIIO.WritePrivateProfileString("measure", "area", this.comboBoxArea.SelectedIndex.ToString(), @".\appConfig.ini");
                // 获取车辆信息   
                INIIO.WritePrivateProfileString("measure", "待检车辆信息", this.comboBoxCarWaitSource.SelectedIndex.ToString(), @".\appConfig.ini");
                //是否开启联网
                INIIO.WritePrivateProfileString("measure", "联网模式", this.comboBoxNetMode.SelectedIndex.ToString(), @".\appConfig.ini");
                //拍照时机
                INIIO.WritePrivateProfileString("background", "车头拍照时机", this.comboBoxFrontCaptureTime.SelectedIndex.ToString(), @".\appConfig.ini");
                // Capture times are stored as combo positions, as are most combos in this method.
                // GB1589, picture2Dsaved, 允许人工修正 and 锁止剔除项 instead map one choice to Y and every
                // other state to N.
                INIIO.WritePrivateProfileString("background", "车尾拍照时机", this.comboBoxBackCaptureTime.SelectedIndex.ToString(), @".\appConfig.ini");
                //智能抓拍车头延时
                INIIO.WritePrivateProfileString("background", "frontCapDelayTime", this.textBoxFrontCapDelayTime.Text, @".\appConfig.ini");
                //智能抓拍车尾延时
                INIIO.WritePrivateProfileString("background", "backCapDelayTime", this.textBoxBackCapDelayTime.Text, @".\appConfig.ini");
                //出门时上传前视照片
                INIIO.WritePrivateProfileString("background", "出门架时上传拍前照指令", this.checkBoxSendCapFrontAtEnd.Checked?"Y":"N", @".\appConfig.ini");
                //长度计算方式
                INIIO.WritePrivateProfileString("background", "长度计算方式", this.comboBoxLengthCalculateStyle.SelectedIndex.ToString(), @".\appConfig.ini");
                //挂车测量方式
                INIIO.WritePrivateProfileString("background", "挂车测量方式", this.comboBoxGcCalculateStyle.SelectedIndex.ToString(), @".\appConfig.ini");
                // 报表样式
                INIIO.WritePrivateProfileString("background", "报表样式", this.comboBoxReportStyle.SelectedIndex.ToString(), @".\appConfig.ini");
                //  后视镜范围
                INIIO.WritePrivateProfileString("background", "后视镜范围", this.textBoxGlassesArea.Text, @".\appConfig.ini");
                //慢行高度
                INIIO.WritePrivateProfileString("background", "起始高度", this.textBoxStartHeight.Text, @".\appConfig.ini");
                //车辆有效宽度计算范围
                INIIO.WritePrivateProfileString("background", "宽度计算范围", this.textBoxWidthCaculate.Text, @".\appConfig.ini");
                //检测开始点数
                INIIO.WritePrivateProfileString("background", "检测开始点数", this.comboBoxStartPoints.Text, @".\appConfig.ini");
                //设置二维图像背景颜色
                 INIIO.WritePrivateProfileString("background", "二维图背景色", this.numericUpDownBACKRED.Value.ToString() + "," + this.numericUpDownBACKGREEN.Value.ToString() + "," + this.numericUpDownBACKBLUE.Value.ToString(), @".\appConfig.ini");
                //设置二维图像前景颜色
                 INIIO.WritePrivateProfileString("background", "二维图前景色", this.numericUpDownFRONTRED.Value.ToString() + "," + this.numericUpDownFRONTGREEN.Value.ToString() + "," + this.numericUpDownFRONTBLUE.Value.ToString(), @".\appConfig.ini");
                //设备型号
                INIIO.WritePrivateProfileString("background", "设备型号", this.comboBoxSensorXH.SelectedIndex.ToString(), @".\appConfig.ini");
                //是否显示LED
                INIIO.WritePrivateProfileString("background", "显示结果", this.comboBoxDisplayLED.SelectedIndex.ToString(), @".\appConfig.ini");
                //是否生成日志
                INIIO.WritePrivateProfileString("background", "生成日志", this.comboBoxLog.SelectedIndex.ToString(), @".\appConfig.ini");
                //是否判定GB1589
                INIIO.WritePrivateProfileString("background", "GB1589", this.comboBoxGB1589.SelectedIndex == 0 ? "Y" : "N", @".\appConfig.ini");
                //保存2D图
                INIIO.WritePrivateProfileString("background", "picture2Dsaved", this.comboBoxSave2D.SelectedIndex == 0 ? "Y" : "N", @".\appConfig.ini");
                //联网地址
                INIIO.WritePrivateProfileString("大雷联网", "url", this.textBoxDaleiInterface.Text, @".\appConfig.ini");
                //联网地址(hcurl)
                INIIO.WritePrivateProfileString("大雷联网", "hcurl", this.textBoxHcUrl.Text, @".\appConfig.ini");
                //轴重/轴荷
                INIIO.WritePrivateProfileString("background", "zz", this.checkBoxZBZL.Checked ? "Y" : "N", @".\appConfig.ini");
                //桥测
                INIIO.WritePrivateProfileString("background", "zj", this.checkBoxZJ.Checked ? "Y" : "N", @".\appConfig.ini");
                //LED型号
                INIIO.WritePrivateProfileString("background", "LED型号", this.comboBoxLEDXH.SelectedIndex.ToString(), @".\appConfig.ini");
                //自动开始测量
                INIIO.WritePrivateProfileString("background", "自动开始测量", this.checkBoxAutoStart.Checked?"Y":"N", @".\appConfig.ini");
                //自动上传检测结果
                INIIO.WritePrivateProfileString("background", "自动上传结果", this.checkBoxAutoUpload.Checked?"Y":"N", @".\appConfig.ini");
                //短距离雷达测量
                INIIO.WritePrivateProfileString("background", "前雷达测量距离短", this.checkBoxFrontLaserShort.Checked?"Y":"N", @".\appConfig.ini");
                //是否滤波
                INIIO.WritePrivateProfileString("background", "滤波", this.checkBoxFilter.Checked?"Y":"N", @".\appConfig.ini");
                //滤波范围
                INIIO.WritePrivateProfileString("background", "滤波范围", this.textBoxFilterArea.Text, @".\appConfig.ini");
                //滤波点数
                INIIO.WritePrivateProfileString("background", "滤波点数", this.textBoxFilterPoints.Text, @".\appConfig.ini");
                //长度补偿1
                INIIO.WritePrivateProfileString("background", "检测过程长度误差", this.textBoxLengthWc.Text, @".\appConfig.ini");

                //突出部分补偿
                INIIO.WritePrivateProfileString("补偿参数", "突出物补偿", this.textBoxTcLengthCompensation.Text, @".\appConfig.ini");
                //标尺补偿
                INIIO.WritePrivateProfileString("补偿参数", "标尺补偿", this.textBoxRulerCompensation.Text, @".\appConfig.ini");
                //长度补偿参数a
                INIIO.WritePrivateProfileString("补偿参数", "lengtha", this.textBoxLengtha.Text, @".\appConfig.ini");
                //长度补偿参数b
                INIIO.WritePrivateProfileString("补偿参数", "lengthb", this.textBoxLengthb.Text, @".\appConfig.ini");
                //人工修正
                INIIO.WritePrivateProfileString("background", "允许人工修正", this.comboBoxManual.Text=="允许"?"Y":"N", @".\appConfig.ini");
                //压缩照片
                INIIO.WritePrivateProfileString("background", "压缩照片", this.checkBoxCompressPic.Checked?"Y":"N", @".\appConfig.ini");
                // Width and height are stored as raw text and are not parsed. They are written
                // even when the 压缩照片 check box is off.
                INIIO.WritePrivateProfileString("background", "压缩照片宽", this.textBoxPictureWidth.Text, @".\appConfig.ini");
                // An empty box is written as an empty value.
                INIIO.WritePrivateProfileString("background", "压缩照片高", this.textBoxPictureHeight.Text, @".\appConfig.ini");
                //允许剔除标志
                INIIO.WritePrivateProfileString("background", "锁止剔除项", this.comboBoxLockRemoveItems.Text=="锁止"?"Y":"N", @".\appConfig.ini");
                //简化计算量
                INIIO.WritePrivateProfileString("background", "简化计算量", this.checkBoxSimpleCaculate.Checked?"Y":"N", @".\appConfig.ini");
                // int.Parse allows surrounding spaces and leading zeros, so " 050" is stored as
                // "50".
                INIIO.WritePrivateProfileString("background", "简化计算量限值", simpleCaculateXz.ToString(), @".\appConfig.ini");
                //大角度补偿
                INIIO.WritePrivateProfileString("补偿参数", "biganglelimitx", this.textBoxBigAngleLimitX.Text, @".\appConfig.ini");
                // The big-angle limits and coefficients are stored as raw text with no number
                // check.
                INIIO.WritePrivateProfileString("补偿参数", "biganglelimity", this.textBoxBigAngleLimitY.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("补偿参数", "biganglek", this.textBoxBigAngleK.Text, @".\appConfig.ini");
                // bigangleb is the last big-angle parameter written before the 'bigangle' flag
                // key.
                INIIO.WritePrivateProfileString("补偿参数", "bigangleb", this.textBoxBigAngleB.Text, @".\appConfig.ini");
                // The on/off flag is written after its parameters.
                INIIO.WritePrivateProfileString("补偿参数", "bigangle", this.checkBoxBigAngle.Checked?"Y":"N", @".\appConfig.ini");
                //挂车宽度补偿参数
                INIIO.WritePrivateProfileString("补偿参数", "挂车宽度补偿参数", this.textBoxGcWidthBc.Text, @".\appConfig.ini");
                // Success means every write in the list returned, from the area index through the
                // trailer width parameter.
                MessageBox.Show("保存成功");
            }
            catch
            {
                // Apart from the parse at the top, only an exception from a write can reach here.
                // Keys written before it stay in the file.
                MessageBox.Show("保存失败");
            }    
        }
        /// <summary>
        /// Each of the three background spin boxes calls refBackColor, so a change to any one
        /// channel refreshes with the current red, green and blue values.
        /// </summary>
        private void numericUpDownBACKBLUE_ValueChanged(object sender, EventArgs e)
        {
            // These are the same three values that buttonSaveTestMethod_Click joins with commas as
            // 二维图背景色.
            refBackColor();        
        }
        private void numericUpDownBACKGREEN_ValueChanged(object sender, EventArgs e)
        {
            refBackColor();        
        }
        private void numericUpDownBACKRED_ValueChanged(object sender, EventArgs e)
        {
            refBackColor();        
        }
        /// <summary>
        /// Each of the three foreground spin boxes calls refFrontColor, the counterpart of the
        /// background handlers.
        /// </summary>
        private void numericUpDownFRONTBLUE_ValueChanged(object sender, EventArgs e)
        {
            refFrontColor();        
        }
        private void numericUpDownFRONTGREEN_ValueChanged(object sender, EventArgs e)
        {
            refFrontColor();        
        }
        private void numericUpDownFRONTRED_ValueChanged(object sender, EventArgs e)
        {
            // The same three values are joined with commas and saved as 二维图前景色.
            refFrontColor();        
        }

        private void comboBoxSensorXH_SelectedIndexChanged(object sender, EventArgs e)
        {
 
        }

        /// <summary>
        /// The panel's enabled state follows the check box whose state is saved under 滤波.
        /// </summary>
        private void checkBoxFilter_CheckedChanged(object sender, EventArgs e)
        {
            // The panel is disabled while filtering is off, but its values are still written on
            // save.
            this.panelFilter.Enabled = this.checkBoxFilter.Checked;
        }
    }
}
