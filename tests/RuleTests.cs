/*
 * Checks the input rules of the settings window, the paths where a save is refused, and edge cases
 * of the ini helper. The validators isIP, isPort, isCOM and isCOMString are called directly on the
 * form. Window.Answering collects each message they raise, joined by |, and every false result
 * comes with exactly one message. Save tests take a snapshot of the shipped ini text first and
 * compare it after a refused save, so a failure must write nothing, not even the fields that
 * passed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ini;
using rod4plus;
using Xunit;

namespace link.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        private const string BadIP = "输入非有效的IP地址，正确输入如：192.168.0.161";
        private const string BadPort = "输入非有效的端口号，正确输入如：2111";
        private const string BadCOM = "输入非有效的COM口，正确输入如：COM10";
        private const string BadCOMString = "输入非有效的串口配置字，正确输入如：921600,N,8,1";

        public RuleTests()
        {
            // Runs before every fact, because xUnit builds a new instance per test.
            Window.Fresh();
        }

        [Fact]
        public void IsIPTakesFourDottedNumbers()
        {
            using (Window w = new Window(false))
            {
                Assert.True(w.Form.isIP("192.168.0.161"));
                // Two failing calls give two copies of the message, since each false result raises
                // it once.
                Assert.Equal(BadIP + "|" + BadIP, Window.Answering(delegate
                {
                    Assert.False(w.Form.isIP(""));
                    Assert.False(w.Form.isIP("COM3"));
                }));
            }
        }

        [Fact]
        public void IsPortTakesANumberWithoutLeadingZero()
        {
            using (Window w = new Window(false))
            {
                Assert.True(w.Form.isPort("2111"));
                Assert.Equal(BadPort + "|" + BadPort + "|" + BadPort, Window.Answering(delegate
                {
                    Assert.False(w.Form.isPort(""));
                    // A leading zero is refused, even though 02111 parses as a number.
                    Assert.False(w.Form.isPort("02111"));
                    Assert.False(w.Form.isPort("abc"));
                }));
            }
        }

        [Fact]
        public void IsCOMTakesUpperCaseCOMAndANumberFromOne()
        {
            using (Window w = new Window(false))
            {
                Assert.True(w.Form.isCOM("COM10"));
                Assert.Equal(BadCOM + "|" + BadCOM + "|" + BadCOM, Window.Answering(delegate
                {
                    // COM must be upper case and the number at least 1; a bare COM is refused.
                    Assert.False(w.Form.isCOM("com10"));
                    Assert.False(w.Form.isCOM("COM0"));
                    Assert.False(w.Form.isCOM("COM"));
                }));
            }
        }

        [Fact]
        public void IsCOMStringTakesBaudParityEightDataBitsAndOneOrTwoStopBits()
        {
            using (Window w = new Window(false))
            {
                Assert.True(w.Form.isCOMString("921600,N,8,1"));
                Assert.True(w.Form.isCOMString("9600,E,8,2"));
                Assert.Equal(BadCOMString + "|" + BadCOMString + "|" + BadCOMString, Window.Answering(delegate
                {
                    // Data bits must be 8 and stop bits 1 or 2, with all four parts present.
                    // Parity N and E both pass above.
                    Assert.False(w.Form.isCOMString("9600,N,7,1"));
                    Assert.False(w.Form.isCOMString("9600,N,8,3"));
                    Assert.False(w.Form.isCOMString("9600,N,8"));
                }));
            }
        }

        [Fact]
        public void AnSKM36AScannerSavesACOMPortAndCOMStringAndNothingElse()
        {
            string shipped = File.ReadAllText(Window.Ini);
            using (Window w = new Window())
            {
                // The type combo lists LASERXH values in enum order, so the enum cast selects
                // SKM36A.
                w.Get<ComboBox>("comboBoxFrontXh").SelectedIndex = (int)LASERXH.SKM36A;
                // With SKM36A the IP box must hold a COM name, so the shipped address is refused
                // first.
                Assert.Equal(BadCOM, w.Click("buttonFrontLaserSave"));
                w.Type("textBoxFrontLaserIP", "COM3");
                // The port box still holds a port number, not a line string, so the second check
                // fails.
                Assert.Equal(BadCOMString, w.Click("buttonFrontLaserSave"));
                // Neither refusal touched the file.
                Assert.Equal(shipped, File.ReadAllText(Window.Ini));
                w.Type("textBoxFrontLaserPort", "9600,N,8,1");
                Assert.Equal("保存成功", w.Click("buttonFrontLaserSave"));
            }
            LaserInfo saved = Window.Saved.getlaserinfo(LaserPosition.Front);
            Assert.Equal(LASERXH.SKM36A, saved.laserXh);
            Assert.Equal("COM3", saved.laserIpOrCom);
            Assert.Equal("9600,N,8,1", saved.laserPort);
        }

        [Fact]
        public void AnyOtherScannerNeedsAnIPAndPortOrSavesNothing()
        {
            string shipped = File.ReadAllText(Window.Ini);
            using (Window w = new Window())
            {
                w.Type("textBoxRightLaserIP", "COM3");
                // For other types the IP is checked before the port, so a bad IP stops the save
                // before the port is looked at.
                Assert.Equal(BadIP, w.Click("buttonRightLaserSave"));
                w.Type("textBoxRightLaserIP", "127.0.0.1");
                w.Type("textBoxRightLaserPort", "abc");
                Assert.Equal(BadPort, w.Click("buttonRightLaserSave"));
            }
            Assert.Equal(shipped, File.ReadAllText(Window.Ini));
        }

        [Fact]
        public void AnIniWriteReplacesInPlaceAndAddsWhatIsMissing()
        {
            string file = Path.Combine(Window.Folder, "other.ini");
            File.WriteAllLines(file, new[] { "[a]", "x=1", "y=2", "", "[b]", "z=3" });
            // An existing key is replaced in its own line, so x=9 keeps x's place.
            INIIO.WritePrivateProfileString("a", "x", "9", file);
            // A new key goes after the section's last key, before the blank line that ends the
            // section.
            INIIO.WritePrivateProfileString("a", "w", "4", file);
            // A missing section is appended at the end of the file, and the .\ path reaches the
            // same file as the full one.
            INIIO.WritePrivateProfileString("新节", "键", "值", @".\other.ini");
            Assert.Equal(new[] { "[a]", "x=9", "y=2", "w=4", "", "[b]", "z=3", "[新节]", "键=值" }, File.ReadAllLines(file));
            Assert.Equal("值", INIIO.GetPrivateProfileString("新节", "键", "", file));
            // A key missing from an existing section returns the given default.
            Assert.Equal("无", INIIO.GetPrivateProfileString("b", "x", "无", file));
            File.Delete(file);
            // Once the file is gone, the default comes back as well.
            Assert.Equal("无", INIIO.GetPrivateProfileString("a", "x", "无", file));
            INIIO.WritePrivateProfileString("a", "x", "1", @".\other.ini");
            // Writing to a missing file creates it with just the section and key.
            Assert.Equal(new[] { "[a]", "x=1" }, File.ReadAllLines(file));
        }

        [Fact]
        public void ACurtainSaveWithTextThatIsNoNumberWritesNothing()
        {
            string shipped = File.ReadAllText(Window.Ini);
            using (Window w = new Window())
            {
                w.Get<NumericUpDown>("numericUpDownWidth").Value = 5000;
                w.Type("comboBoxGm2Com", "COM2");
                w.Type("textBoxGm3Count", "abc");
                // The width and Gm2 COM changes are valid, but the bad count refuses the whole
                // save.
                Assert.Equal("保存失败", w.Click("buttonSaveGm"));
            }
            Assert.Equal(shipped, File.ReadAllText(Window.Ini));
        }

        [Fact]
        public void AMeasuringSaveWithTextThatIsNoNumberWritesNothing()
        {
            string shipped = File.ReadAllText(Window.Ini);
            using (Window w = new Window())
            {
                w.Get<ComboBox>("comboBoxArea").SelectedIndex = 1;
                w.Type("textBoxSimpleCacuXz", "abc");
                Assert.Equal("保存失败", w.Click("buttonSaveTestMethod"));
            }
            Assert.Equal(shipped, File.ReadAllText(Window.Ini));
        }

        [Fact]
        public void AnAxleLoadSaveWithAnEmptyWaitTimeWritesNothing()
        {
            string shipped = File.ReadAllText(Window.Ini);
            using (Window w = new Window())
            {
                w.Type("textBoxStableTime", "15");
                w.Type("textBoxWaitZbzlTime", "");
                // An empty wait time cannot be parsed, so the valid stable time is not saved
                // either.
                Assert.Equal("保存失败", w.Click("buttonSaveZbzl"));
            }
            Assert.Equal(shipped, File.ReadAllText(Window.Ini));
        }

        [Fact]
        public void TheCurtainSaveKeepsCurtainsOneAndTwoAtHalfTheWidth()
        {
            using (Window w = new Window())
            {
                w.Type("textBoxGm1Offset", "7");
                Assert.Equal("保存成功", w.Click("buttonSaveGm"));
                // The typed 7 is overwritten on save with half the width, which the shipped file
                // makes 1500.
                Assert.Equal("1500", w.Get<TextBox>("textBoxGm1Offset").Text);
            }
            Assert.Equal(1500, Window.Saved.getGmConfigIni(1).Offset);
        }

        [Fact]
        public void CancellingTheSimplifiedCalculationQuestionUnticksIt()
        {
            const string question = "选择该项可能使被测车辆细节损失,是否仍然选择该项?";
            using (Window w = new Window())
            {
                CheckBox box = w.Get<CheckBox>("checkBoxSimpleCaculate");
                // Ticking asks the question; answering Cancel unticks the box again.
                Assert.Equal(question, Window.Answering(() => box.Checked = true, DialogResult.Cancel));
                Assert.False(box.Checked);
                // Without a given answer, Answering lets the tick stay.
                Assert.Equal(question, Window.Answering(() => box.Checked = true));
                Assert.True(box.Checked);
            }
        }
    }
}
