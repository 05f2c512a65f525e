using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ini;
using rod4plus;
using Xunit;

namespace link.Tests
{
    /// <summary>
    /// One test for each job of the settings window: type into the real boxes, click the real
    /// button, and read back what a next start reads.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so Window.Fresh runs before every fact. The
        /// shipped values asserted below depend on that start.
        /// </summary>
        public JobTests()
        {
            Window.Fresh();
        }

        [Fact]
        public void OpensWithEveryTabFilledFromTheShippedFile()
        {
            using (Window w = new Window())
            {
                Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath), INIIO.startpath);
                // One box or more per tab, so a tab that fails to load from the ini shows up here.
                Assert.Equal("检测站", w.Get<TextBox>("textBoxStationName").Text);
                Assert.Equal("127.0.0.1", w.Get<TextBox>("textBoxServerIP").Text);
                Assert.Equal("2112", w.Get<TextBox>("textBoxRightLaserPort").Text);
                Assert.Equal(1, w.Get<ComboBox>("comboBoxRightDir").SelectedIndex);
                Assert.Equal("8000", w.Get<TextBox>("textBoxBackCameraPort").Text);
                Assert.Equal("921600", w.Get<ComboBox>("comboBoxBAUDFPGA").Text);
                Assert.Equal("11", w.Get<ComboBox>("comboBoxZztestgdChanel").Text);
                Assert.Equal("50", w.Get<TextBox>("textBoxStableWeight").Text);
                Assert.Equal("2000", w.Get<TextBox>("textBoxStartLength").Text);
                Assert.Equal("离开时", w.Get<ComboBox>("comboBoxBackCaptureTime").Text);
                // The front colour panel is built from Frontred, Frontgreen and Frontblue, so this
                // checks three loaded values at once.
                Assert.Equal(Color.FromArgb(0, 255, 0), w.Get<Panel>("panelFRONTCOLOR").BackColor);
                Assert.Equal("1500", w.Get<TextBox>("textBoxGm1Offset").Text);
                Assert.Equal("COM15", w.Get<ComboBox>("comboBoxLaserCom").Text);
                // The controller mode is stored as text and loaded into the radio pair: 485 here,
                // TCP after the curtain test's save.
                Assert.True(w.Get<RadioButton>("radioButtonLSMC_485").Checked);
            }
        }

        [Fact]
        public void SavesTheStationInformation()
        {
            using (Window w = new Window())
            {
                w.Type("textBoxStationName", "新检测站");
                // Station codes are text, so the leading zero survives the save.
                w.Type("textBoxZBZLZPBACKBH", "0222");
                // Click returns the message the button raised; 保存成功 is the success text every save
                // test expects.
                Assert.Equal("保存成功", w.Click("buttonSaveStationInf"));
            }
            stationInf saved = Window.Saved.getStationInfIni();
            Assert.Equal("新检测站", saved.StationName);
            Assert.Equal("0222", saved.ZbzlBackPictureBh);
        }

        [Fact]
        public void SavesTheDatabaseSettings()
        {
            using (Window w = new Window())
            {
                w.Type("textBoxDatabase", "measure");
                w.Type("textBoxDatabasePassword", "secret");
                Assert.Equal("保存成功", w.Click("buttonDatabaseSave"));
            }
            sqldata saved = Window.Saved.getsqldata();
            Assert.Equal("measure", saved.NAME);
            Assert.Equal("secret", saved.PASSWORD);
            // The server address was not typed, so it must still hold the shipped value after the
            // save.
            Assert.Equal("127.0.0.1", saved.SERVERIP);
        }

        [Fact]
        public void TestsTheDatabaseServerAddress()
        {
            using (Window w = new Window())
            {
                // With the shipped local address the test click raises no message, so Click
                // returns an empty string.
                Assert.Equal("", w.Click("buttonDatabaseTest"));
                // COM3 is not a server address, so the same click reports that the server was not
                // found.
                w.Type("textBoxServerIP", "COM3");
                Assert.Equal("未找到该服务器", w.Click("buttonDatabaseTest"));
            }
        }

        [Fact]
        public void SavesALaserScanner()
        {
            using (Window w = new Window())
            {
                // Combo indexes map to enum values: direction item 1 reads back as Anticlockwise,
                // and revolution item 2 as SICKREVOLUTION.Angle1.
                w.Get<ComboBox>("comboBoxLeftDir").SelectedIndex = 1;
                w.Get<ComboBox>("comboBoxLeftSickRevo").SelectedIndex = 2;
                w.Type("textBoxLeftLaserPort", "2200");
                // The key is typed in mixed case to check that it is lower-cased on save.
                w.Type("textBoxLeftKey", "AbC");
                Assert.Equal("保存成功", w.Click("buttonLeftLaserSave"));
            }
            LaserInfo saved = Window.Saved.getlaserinfo(LaserPosition.Left);
            // The scanner type and IP were not touched, so they keep the shipped left-scanner
            // values.
            Assert.Equal(LASERXH.LMS511, saved.laserXh);
            Assert.Equal(Direction.Anticlockwise, saved.laserDir);
            Assert.Equal(SICKREVOLUTION.Angle1, saved.laserSickRevolution);
            Assert.Equal("127.0.0.1", saved.laserIpOrCom);
            Assert.Equal("2200", saved.laserPort);
            Assert.Equal("abc", saved.md5key);
            // Saving the left scanner must not rewrite the right one, whose port stays at the
            // shipped 2112.
            Assert.Equal("2112", Window.Saved.getlaserinfo(LaserPosition.Right).laserPort);
        }

        [Fact]
        public void TestsALaserScannerAddress()
        {
            using (Window w = new Window())
            {
                // The front scanner's shipped address connects. COM3 in the right scanner's IP box
                // makes its test fail.
                Assert.Equal("连接成功", w.Click("buttonFrontLaserTest"));
                w.Type("textBoxRightLaserIP", "COM3");
                Assert.Equal("连接失败", w.Click("buttonRightLaserTest"));
            }
        }

        [Fact]
        public void SavesTheCameraSettings()
        {
            using (Window w = new Window())
            {
                w.Type("textBoxFrontCameraPort", "8001");
                w.Type("textBoxFrontCameraUser", "front");
                w.Type("textBoxBackCameraIP", "127.0.0.2");
                w.Type("textBoxBackCameraPassword", "back");
                // One button saves both the front and back camera boxes, which is why back values
                // are read back too.
                Assert.Equal("保存成功", w.Click("buttonFrontCameraSave"));
            }
            cameraInfConfig saved = Window.Saved.getCameraConfigIni();
            // The port box is parsed to int: 8001 typed, 8001 stored.
            Assert.Equal(8001, saved.FrontPort);
            Assert.Equal("front", saved.FrontLoginName);
            Assert.Equal("127.0.0.2", saved.BackCameraIP);
            Assert.Equal("back", saved.BackLoginPassword);
        }

        [Fact]
        public void TestsACameraAddress()
        {
            using (Window w = new Window())
            {
                Assert.Equal("连接成功", w.Click("buttonFrontCameraTest"));
                // An empty back camera address makes the back test fail, while the front one still
                // uses its shipped address.
                w.Type("textBoxBackCameraIP", "");
                Assert.Equal("连接失败", w.Click("buttonBackCameraTest"));
            }
        }

        [Fact]
        public void SavesTheSerialPorts()
        {
            using (Window w = new Window())
            {
                // Combos are typed into here, so their text, not their index, is what gets saved.
                w.Type("comboBoxComFpga", "COM9");
                // The line string joins baud, parity, data bits and stop bits. With only the baud
                // changed, 115200 becomes 115200,N,8,1.
                w.Type("comboBoxBAUDMCU", "115200");
                w.Type("comboBoxCHECKLED", "E");
                w.Type("comboBoxBADB", "COM11");
                w.Type("comboBoxTxqStopbit", "2");
                w.Get<CheckBox>("checkBoxTxq").Checked = true;
                // Ticking this disables the MCU port combo at once. The reopened window below
                // keeps the MCU stop-bit combo disabled, because the saved IsContainMcu is loaded
                // again.
                w.Get<CheckBox>("checkBoxIsContainMcu").Checked = true;
                Assert.False(w.Get<ComboBox>("comboBoxComMCU").Enabled);
                Assert.Equal("保存成功", w.Click("buttonComSave"));
            }
            configIni.configDataIni saved = Window.Saved;
            Assert.Equal("COM9", saved.getFPGAConfigIni().LEDCOM);
            Assert.True(saved.getFPGAConfigIni().IsContainMcu);
            Assert.Equal("115200,N,8,1", saved.getMCUConfigIni().LEDSTRING);
            // Parity E was the only change for the LED line, giving 9600,E,8,1.
            Assert.Equal("9600,E,8,1", saved.getLEDConfigIni().LEDSTRING);
            Assert.Equal("COM11", saved.getBAConfigIni().LEDCOM);
            Assert.Equal("9600,N,8,2", saved.getTMQConfigIni().LEDSTRING);
            Assert.True(saved.getTMQConfigIni().UseTmq);
            using (Window again = new Window())
                Assert.False(again.Get<ComboBox>("comboBoxSTOPBITSMCU").Enabled);
        }

        [Fact]
        public void SavesTheChannels()
        {
            using (Window w = new Window())
            {
                w.Type("comboBoxLlzChanel", "5");
                // Effective combos are saved by index, so item 1 reads back as 1.
                w.Get<ComboBox>("comboBoxZjgd3Effective").SelectedIndex = 1;
                w.Type("textBoxZjGdDistance34", "1234");
                w.Get<CheckBox>("checkBoxGCxzj").Checked = true;
                Assert.Equal("保存成功", w.Click("buttonSaveChanel"));
            }
            CHANELdata saved = Window.Saved.getChanelConfigIni();
            Assert.Equal(5, saved.LEFTZZ);
            Assert.Equal(1, saved.Zjeffectivegd3);
            Assert.Equal(1234, saved.Zjdistance3);
            Assert.True(saved.isCaculateXzj);
            // An untouched channel keeps the 11 shown at load.
            Assert.Equal(11, saved.Zztestgd);
        }

        [Fact]
        public void SavesTheAxleLoadSettings()
        {
            using (Window w = new Window())
            {
                w.Type("textBoxStableTime", "12");
                w.Get<ComboBox>("comboBoxDBSureStyle").SelectedIndex = 1;
                w.Get<CheckBox>("checkBoxPrintDlZbzl").Checked = true;
                // 045 is parsed as a number. It lands in the background group as
                // WaitZzFinishedTime 45, not in the zbzl group.
                w.Type("textBoxWaitZbzlTime", "045");
                Assert.Equal("保存成功", w.Click("buttonSaveZbzl"));
            }
            zbzlConfigData saved = Window.Saved.getZbzlConfigIni();
            Assert.Equal(12, saved.StatbleTime);
            Assert.Equal(1, saved.DbMakesureStyle);
            Assert.True(saved.printDlZbzl);
            // StableWeight was not typed, so the shipped 50 stays.
            Assert.Equal(50, saved.StableWeight);
            Assert.Equal(45, Window.Saved.getbackgroudConfigIni().WaitZzFinishedTime);
        }

        [Fact]
        public void SavesTheMeasuringMethodAndBackground()
        {
            using (Window w = new Window())
            {
                // Control.Visible reads false while any parent is hidden. The tab holding the
                // big-angle panel is shown first so that Visible follows the check box.
                w.ShowTabOf("panelBigAngle");
                Assert.False(w.Get<Panel>("panelBigAngle").Visible);
                w.Get<ComboBox>("comboBoxArea").SelectedIndex = 2;
                // Changing the red control repaints the background panel at once. 200 with the
                // other two channels at 0 gives (200, 0, 0).
                w.Get<NumericUpDown>("numericUpDownBACKRED").Value = 200;
                Assert.Equal(Color.FromArgb(200, 0, 0), w.Get<Panel>("panelBACKCOLOR").BackColor);
                // GB1589 item 1 is stored as N, and manual item 1 further down is stored as false.
                w.Get<ComboBox>("comboBoxGB1589").SelectedIndex = 1;
                w.Get<ComboBox>("comboBoxManual").SelectedIndex = 1;
                w.Get<CheckBox>("checkBoxFilter").Checked = true;
                Assert.True(w.Get<Panel>("panelFilter").Enabled);
                w.Get<CheckBox>("checkBoxBigAngle").Checked = true;
                Assert.True(w.Get<Panel>("panelBigAngle").Visible);
                w.Type("textBoxBigAngleK", "1.5");
                w.Type("textBoxLengtha", "1.2346");
                // This same button saves the hc URL, into the dalei group.
                w.Type("textBoxHcUrl", "http://127.0.0.1/hc");
                Assert.Equal("保存成功", w.Click("buttonSaveTestMethod"));
            }
            backgrounddata back = Window.Saved.getbackgroudConfigIni();
            Assert.Equal(2, back.Area);
            Assert.Equal(200, back.Backred);
            Assert.Equal("N", back.Gb1589);
            Assert.False(back.EnableManual);
            Assert.True(back.EnableFilter);
            amendatoryData amend = Window.Saved.getAmendatoryConfigIni();
            Assert.True(amend.bigangle);
            Assert.Equal(1.5, amend.biganglek);
            Assert.Equal(1.2346, amend.LengthA);
            Assert.Equal("http://127.0.0.1/hc", Window.Saved.getdaleidata().hcurl);
        }

        [Fact]
        public void SavesTheLightCurtainsAndLaserRuler()
        {
            using (Window w = new Window())
            {
                // Setting the width moves the offsets of curtains 1 and 2 to half of it before any
                // save: 4001 / 2 truncated is 2000.
                w.Get<NumericUpDown>("numericUpDownWidth").Value = 4001;
                Assert.Equal("2000", w.Get<TextBox>("textBoxGm2Offset").Text);
                // The TCP choice is saved to controller 0, while the port box maps to controller
                // 1.
                w.Get<RadioButton>("radioButtonLSMC_TCP").Checked = true;
                w.Type("textBoxLsmcLControllerPort", "4100");
                w.Type("comboBoxGm3Com", "COM3");
                w.Type("textBoxGm4WrongPoints", "3,4");
                w.Type("textBoxGm8Offset", "80");
                // 012 is parsed, so Gzjj reads back as 12.
                w.Type("textBoxGzjjOfXiao", "012");
                w.Get<CheckBox>("checkBoxLaserIsUsed").Checked = true;
                Assert.Equal("保存成功", w.Click("buttonSaveGm"));
            }
            configIni.configDataIni saved = Window.Saved;
            Assert.Equal(4001, saved.getbackgroudConfigIni().WIDTH);
            Assert.Equal("TCP", saved.getLsmcControllerConfigIni(0).txMode);
            Assert.Equal("4100", saved.getLsmcControllerConfigIni(1).port);
            Assert.Equal(2000, saved.getGmConfigIni(1).Offset);
            Assert.Equal("COM3", saved.getGmConfigIni(3).GMCOM);
            Assert.Equal("3,4", saved.getGmConfigIni(4).WrongPoints);
            Assert.Equal(80, saved.getGmConfigIni(8).Offset);
            Assert.Equal(12, saved.getXzjConfigIni().Gzjj);
            Assert.True(saved.getLaserConfigIni().LaserRulerIsUsed);
            // A new window must show the saved TCP mode and width.
            using (Window again = new Window())
            {
                Assert.True(again.Get<RadioButton>("radioButtonLSMC_TCP").Checked);
                Assert.Equal(4001, again.Get<NumericUpDown>("numericUpDownWidth").Value);
            }
        }
    }
}
