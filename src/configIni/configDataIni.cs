/*
 * Maps sections of one INI file onto settings objects, with one getter per group and a saver for
 * some groups. Every call goes to the file at the path fixed by the constructor, with no caching,
 * so a getter sees edits made since the last read. Groups whose fields match their keys by name go
 * through the reflection pair Load and Save. That pair shares one encoding, bools as Y or N and
 * enums by name, so a saved object reads back with the same values. The other getters list their
 * keys by hand, some under names that differ from the field, and all their reads pass through Get
 * and the small converters at the end.
 */
using System;
using System.IO;
using System.Reflection;
using ini;
using rod4plus;

namespace configIni
{
    /// <summary>
    /// Reads every group of settings from appConfig.ini in the given folder, and saves the groups
    /// that the form does not write itself. A getter reads the same section and key that the
    /// form's own writes use for that member. A missing key, or a number that does not parse, reads
    /// as empty, 0 or false.
    /// </summary>
    public class configDataIni
    {
        /// <summary>
        /// Full file path, set once; every read and write in the class uses it, so one instance
        /// always targets one file.
        /// </summary>
        private readonly string path;

        public configDataIni(string folder)
        {
            path = Path.Combine(folder, "appConfig.ini");
        }

        public stationInf getStationInfIni()
        {
            return Load<stationInf>("站点信息");
        }

        public bool saveStationInfIni(stationInf info)
        {
            return Save("站点信息", info);
        }

        public sqldata getsqldata()
        {
            return Load<sqldata>("数据库配置信息");
        }

        public bool savesqldata(sqldata info)
        {
            return Save("数据库配置信息", info);
        }

        /// <summary>
        /// Returns a default object without reading the file, so this group's settings never come
        /// from the INI here.
        /// </summary>
        public IPdata getIPConfigIni()
        {
            return new IPdata();
        }

        public LZRdata getLZRConfigIni()
        {
            // Like the IP getter, this returns a default object and reads nothing.
            return new LZRdata();
        }

        public udpServerInf getUdpInfConfigIni()
        {
            // Also a default object; no key is read.
            return new udpServerInf();
        }

        public daleiInterfaceData getdaleidata()
        {
            daleiInterfaceData d = new daleiInterfaceData();
            // Written out by hand because the keys are lowercase while the fields are not, so
            // Load's match by field name would miss them.
            d.Url = Get("大雷联网", "url");
            d.hcurl = Get("大雷联网", "hcurl");
            return d;
        }

        public cameraInfConfig getCameraConfigIni()
        {
            cameraInfConfig c = new cameraInfConfig();
            c.FrontCameraIP = Get("CAMERA", "frontCameraIP");
            // GetInt turns the text into a number, so "8000" gives 8000 while "8000a" or an absent
            // key gives 0.
            c.FrontPort = GetInt("CAMERA", "frontPort");
            c.FrontLoginName = Get("CAMERA", "frontLoginName");
            c.FrontLoginPassword = Get("CAMERA", "frontLoginPassword");
            c.BackCameraIP = Get("CAMERA", "backCameraIP");
            c.BackPort = GetInt("CAMERA", "backPort");
            c.BackLoginName = Get("CAMERA", "backLoginName");
            c.BackLoginPassword = Get("CAMERA", "backLoginPassword");
            return c;
        }

        public FPGAdata getFPGAConfigIni()
        {
            FPGAdata d = new FPGAdata();
            d.LEDCOM = Get("FPGA配置信息", "串口");
            d.LEDSTRING = Get("FPGA配置信息", "配置字");
            // True only when the key holds exactly "Y".
            d.IsContainMcu = GetBool("FPGA配置信息", "containMcu");
            return d;
        }

        public MCUdata getMCUConfigIni()
        {
            MCUdata d = new MCUdata();
            d.LEDCOM = Get("MCU配置信息", "串口");
            d.LEDSTRING = Get("MCU配置信息", "配置字");
            return d;
        }

        public leddata getLEDConfigIni()
        {
            leddata d = new leddata();
            d.LEDCOM = Get("LED", "LED串口");
            d.LEDSTRING = Get("LED", "LED配置字");
            return d;
        }

        public BAdata getBAConfigIni()
        {
            BAdata d = new BAdata();
            d.LEDCOM = Get("北安地磅配置信息", "串口");
            d.LEDSTRING = Get("北安地磅配置信息", "配置字");
            return d;
        }

        public TMQdata getTMQConfigIni()
        {
            TMQdata d = new TMQdata();
            d.UseTmq = GetBool("条码枪配置信息", "是否使用");
            d.LEDCOM = Get("条码枪配置信息", "串口");
            d.LEDSTRING = Get("条码枪配置信息", "配置字");
            return d;
        }

        public Xzjdata getXzjConfigIni()
        {
            // One constant section name keeps the twelve reads below in the same section.
            const string s = "销轴距光幕配置信息";
            Xzjdata d = new Xzjdata();
            d.LEDCOM = Get(s, "串口");
            d.UseXzj = GetBool(s, "是否使用");
            d.LEDSTRING = Get(s, "配置字");
            d.GzCount = GetInt(s, "光幕光轴数");
            d.Gzjj = GetInt(s, "光轴间距");
            d.ZeroHeight = GetInt(s, "安装最低点");
            d.Lowest = GetInt(s, "销最低点");
            d.Highest = GetInt(s, "销最高点");
            d.NotEffectivePoints = GetInt(s, "销最少未遮挡点数");
            d.MinPointsOfGua = GetInt(s, "挂最少遮挡点数");
            d.MostPointsOfQian = GetInt(s, "牵最多遮挡点数");
            d.DistanceBetweenGmAndGd = GetInt(s, "光幕与轴距的水平距离");
            return d;
        }

        public CHANELdata getChanelConfigIni()
        {
            return Load<CHANELdata>("通道配置信息");
        }

        public bool saveChanelConfigIni(CHANELdata info)
        {
            return Save("通道配置信息", info);
        }

        public zbzlConfigData getZbzlConfigIni()
        {
            return Load<zbzlConfigData>("轴重配置信息");
        }

        public bool saveZbzlConfigData(zbzlConfigData info)
        {
            return Save("轴重配置信息", info);
        }

        public backgrounddata getbackgroudConfigIni()
        {
            const string b = "background";
            backgrounddata d = new backgrounddata();
            d.WIDTH = GetDouble(b, "width");
            d.LeftBeforeRight = GetInt(b, "LeftBeforeRight");
            d.STARTDISTANCE = GetInt(b, "STARTDISTANCE");
            d.STARTLENGTH = GetInt(b, "STARTLENGTH");
            d.GcQgDistance = GetInt(b, "GcQgDistance");
            d.WaitZzFinishedTime = GetInt(b, "等待轴重完成时间");
            // Area, carinf and NetMode come from the "measure" section, not from the background
            // section used by the other keys here.
            d.Area = GetInt("measure", "area");
            d.carinf = GetInt("measure", "待检车辆信息");
            d.NetMode = GetInt("measure", "联网模式");
            d.FrontPictureCaptureTime = GetInt(b, "车头拍照时机");
            d.BackPictureCaptureTime = GetInt(b, "车尾拍照时机");
            d.frontCapDelayTime = GetInt(b, "frontCapDelayTime");
            d.backCapDelayTime = GetInt(b, "backCapDelayTime");
            d.isSendFrontCapAtEnd = GetBool(b, "出门架时上传拍前照指令");
            d.LengthCalculateStyle = GetInt(b, "长度计算方式");
            d.GcTestStyle = GetInt(b, "挂车测量方式");
            d.ReportStyle = GetInt(b, "报表样式");
            d.GlassesLength = GetInt(b, "后视镜范围");
            d.Startheightxz = GetInt(b, "起始高度");
            d.WidthCaculate = GetInt(b, "宽度计算范围");
            d.StartPoints = GetInt(b, "检测开始点数");
            // Colours are stored as "red,green,blue".
            string[] back = (Get(b, "二维图背景色") + ",,").Split(',');
            // Appending ",," before the split guarantees at least three parts. An empty value
            // gives three empty strings and so 0,0,0. "255,128" gives 255,128,0. Parts past the
            // third are ignored.
            d.Backred = ToDouble(back[0]);
            d.Backgreen = ToDouble(back[1]);
            d.Backblue = ToDouble(back[2]);
            // The same padding applies to the foreground colour.
            string[] front = (Get(b, "二维图前景色") + ",,").Split(',');
            d.Frontred = ToDouble(front[0]);
            d.Frontgreen = ToDouble(front[1]);
            d.Frontblue = ToDouble(front[2]);
            d.SensorXH = GetInt(b, "设备型号");
            d.IsDisplayResult = GetInt(b, "显示结果");
            d.SaveLog = GetInt(b, "生成日志");
            // These four values are kept as raw text, with no conversion.
            d.Gb1589 = Get(b, "GB1589");
            d.Picture2Dsaved = Get(b, "picture2Dsaved");
            d.Zz = Get(b, "zz");
            d.Zj = Get(b, "zj");
            d.Ledxh = GetInt(b, "LED型号");
            d.Autostarttest = GetBool(b, "自动开始测量");
            d.AutoUpload = GetBool(b, "自动上传结果");
            d.IsFrontShort = GetBool(b, "前雷达测量距离短");
            d.EnableFilter = GetBool(b, "滤波");
            d.FilterArea = GetInt(b, "滤波范围");
            d.FilterPoints = GetInt(b, "滤波点数");
            d.ProcessLengthWc = GetInt(b, "检测过程长度误差");
            d.EnableManual = GetBool(b, "允许人工修正");
            d.isCompressPic = GetBool(b, "压缩照片");
            d.PicWidth = GetInt(b, "压缩照片宽");
            d.PicHeight = GetInt(b, "压缩照片高");
            d.IsLockRemoveItems = GetBool(b, "锁止剔除项");
            d.simpleCaculate = GetBool(b, "简化计算量");
            d.simpleCaculateXz = GetInt(b, "简化计算量限值");
            return d;
        }

        public amendatoryData getAmendatoryConfigIni()
        {
            const string s = "补偿参数";
            amendatoryData d = new amendatoryData();
            d.VehicleTcLengthCompensation = GetInt(s, "突出物补偿");
            d.RulerWidthCompensation = GetInt(s, "标尺补偿");
            // Parsed as a double, so "1.5" gives 1.5 and an absent key gives 0.
            d.LengthA = GetDouble(s, "lengtha");
            d.LengthB = GetDouble(s, "lengthb");
            d.biganglelimitx = GetDouble(s, "biganglelimitx");
            d.biganglelimity = GetDouble(s, "biganglelimity");
            d.biganglek = GetDouble(s, "biganglek");
            d.bigangleb = GetDouble(s, "bigangleb");
            d.bigangle = GetBool(s, "bigangle");
            d.挂车宽度补偿参数 = GetInt(s, "挂车宽度补偿参数");
            return d;
        }

        /// <summary>
        /// Light curtain n, 1 to 8.
        /// </summary>
        public Gmdata getGmConfigIni(int n)
        {
            // The section name is built from n, so n = 3 gives "光幕3配置信息". n is not checked, and
            // any int builds some section name.
            return Load<Gmdata>("光幕" + n + "配置信息");
        }

        public bool saveGmConfigIni(int n, Gmdata info)
        {
            return Save("光幕" + n + "配置信息", info);
        }

        public LaserRulerdata getLaserConfigIni()
        {
            return Load<LaserRulerdata>("激光测距配置信息");
        }

        public bool saveLaserConfigIni(LaserRulerdata info)
        {
            return Save("激光测距配置信息", info);
        }

        /// <summary>
        /// The width and height controller for 0, the length controller for 1. Both share one
        /// communication mode.
        /// </summary>
        public lsmcController getLsmcControllerConfigIni(int n)
        {
            // Any n other than 0 selects the length controller.
            string name = n == 0 ? "光幕宽高控制器" : "光幕长控制器";
            lsmcController c = new lsmcController();
            c.txMode = Get("光幕配置信息", "光幕通讯方式");
            // Key names are the controller name plus a suffix, such as "光幕长控制器IP". The port is
            // kept as text and not parsed.
            c.ip = Get("光幕配置信息", name + "IP");
            c.port = Get("光幕配置信息", name + "PORT");
            return c;
        }

        public LaserInfo getlaserinfo(LaserPosition position)
        {
            // The section name is the enum value's string form followed by "Laser", built the same
            // way as in saveLaserInfo, so the two calls pair on one section.
            return Load<LaserInfo>(position + "Laser");
        }

        public bool saveLaserInfo(LaserPosition position, LaserInfo info)
        {
            return Save(position + "Laser", info);
        }

        private string Get(string section, string key)
        {
            // The empty default makes an absent key read as empty text, which the converters then
            // turn into 0 or false.
            return INIIO.GetPrivateProfileString(section, key, "", path);
        }

        private int GetInt(string section, string key)
        {
            return ToInt(Get(section, key));
        }

        private static int ToInt(string text)
        {
            int value;
            // TryParse failure gives 0 instead of an exception. This covers empty text, non-digits
            // and values outside the int range such as "3000000000".
            return int.TryParse(text, out value) ? value : 0;
        }

        private double GetDouble(string section, string key)
        {
            return ToDouble(Get(section, key));
        }

        private static double ToDouble(string text)
        {
            double value;
            return double.TryParse(text, out value) ? value : 0;
        }

        private bool GetBool(string section, string key)
        {
            // An exact, case-sensitive match: "Y" is true, while "y", "1", "true", "N" and empty
            // are all false.
            return Get(section, key) == "Y";
        }

        /// <summary>
        /// Fills a new T from [section], one key for each public field, named as the field.
        /// </summary>
        private T Load<T>(string section) where T : new()
        {
            // The new() constraint supplies the empty object. A field whose key is absent is still
            // assigned: empty for a string, false for a bool, 0 for a number.
            T data = new T();
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                // Each field costs one separate read of the file.
                string text = Get(section, f.Name);
                Type t = f.FieldType;
                // A string is stored as read, and a bool is true only for "Y". An enum takes a
                // member name or number, with empty mapping to the zero value, and text naming no
                // member makes Enum.Parse throw. Every other type goes through ToInt.
                if (t == typeof(string))
                    f.SetValue(data, text);
                else if (t == typeof(bool))
                    f.SetValue(data, text == "Y");
                else if (t.IsEnum)
                    f.SetValue(data, text.Length == 0 ? Enum.ToObject(t, 0) : Enum.Parse(t, text));
                else
                    f.SetValue(data, ToInt(text));
            }
            return data;
        }

        /// <summary>
        /// Writes each public field of data into [section] under its own name, a bool as Y or N.
        /// True when every key was written.
        /// </summary>
        private bool Save(string section, object data)
        {
            // Starts true, so an object with no public fields reports success.
            bool written = true;
            foreach (FieldInfo f in data.GetType().GetFields())
            {
                object value = f.GetValue(data);
                // Convert.ToString writes an enum by its name, which Enum.Parse in Load reads
                // back, and a number in its text form.
                string text = value is bool ? ((bool)value ? "Y" : "N") : Convert.ToString(value);
                // The &= keeps writing the remaining keys after one fails. The result is false if
                // any write returned zero.
                written &= INIIO.WritePrivateProfileString(section, f.Name, text, path) != 0;
            }
            return written;
        }
    }
}
