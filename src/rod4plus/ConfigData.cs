/*
 * Field-only holders for each group of settings: station, database, cameras, serial devices, I/O
 * channels, light curtains, laser ruler and laser scanners. None has logic or defaults of its own.
 * The configIni.configDataIni getters used by the tests return them filled from the ini file, and
 * each save button of the settings window writes one group back. Text fields keep what was typed,
 * while number fields are parsed on save, so "0222" stays "0222" in a string but "045" becomes 45
 * in an int.
 */
namespace rod4plus
{
    public class stationInf
    {
        /// <summary>
        /// All station values are text, so a code such as ZbzlBackPictureBh keeps its leading zeros
        /// on a round trip.
        /// </summary>
        public string StationName, StationAdd, PlatePrefix, StationTel, EquipManu, EquipNumber, EquipName;
        public string Jyjgbh, Jcxdh, Zbzlgwbh, Outlinegwbh, Xtlb, Jkxlh;
        public string FrontPictrueBh, BackPictureBh, ZbzlFrontPictureBh, ZbzlBackPictureBh;
    }

    public class sqldata
    {
        /// <summary>
        /// SERVERIP is the address the database test button checks. A save keeps it when only other
        /// boxes change.
        /// </summary>
        public string SERVERIP, NAME, USER, PASSWORD;
    }

    public class IPdata
    {
    }

    public class LZRdata
    {
    }

    public class udpServerInf
    {
    }

    public class daleiInterfaceData
    {
        public string Url, hcurl;
    }

    public class cameraInfConfig
    {
        public string FrontCameraIP, FrontLoginName, FrontLoginPassword;
        public int FrontPort;
        public string BackCameraIP, BackLoginName, BackLoginPassword;
        public int BackPort;
    }

    public class backgrounddata
    {
        /// <summary>
        /// WIDTH is saved from the curtain tab's width control. Curtains 1 and 2 take half of it as
        /// their offset, truncated, so 4001 gives 2000.
        /// </summary>
        public double WIDTH;
        public int LeftBeforeRight, STARTDISTANCE, STARTLENGTH, WaitZzFinishedTime, GcQgDistance;
        public int NetMode, carinf, Area, FrontPictureCaptureTime, BackPictureCaptureTime, frontCapDelayTime, backCapDelayTime;
        public int LengthCalculateStyle, GcTestStyle, ReportStyle, GlassesLength, SensorXH, IsDisplayResult, SaveLog, Ledxh;
        public int Startheightxz, WidthCaculate, StartPoints, FilterArea, FilterPoints, ProcessLengthWc, PicWidth, PicHeight;
        public int simpleCaculateXz;
        /// <summary>
        /// Colour channels for the background and front panels, each used as a 0 to 255 component;
        /// front values 0, 255, 0 show as pure green.
        /// </summary>
        public double Backred, Backgreen, Backblue, Frontred, Frontgreen, Frontblue;
        /// <summary>"Y" or "N".</summary>
        public string Zz, Zj, Picture2Dsaved, Gb1589;
        public bool Autostarttest, AutoUpload, IsFrontShort, EnableFilter, EnableManual, isCompressPic;
        public bool isSendFrontCapAtEnd, IsLockRemoveItems, simpleCaculate;
    }

    /// <summary>
    /// A serial device: its port name and "baud,parity,databits,stopbits".
    /// </summary>
    public class FPGAdata
    {
        /// <summary>
        /// When IsContainMcu is true, the window disables the separate MCU port controls at once
        /// and again when it is reopened.
        /// </summary>
        public string LEDCOM, LEDSTRING;
        public bool IsContainMcu;
    }

    public class MCUdata
    {
        /// <summary>
        /// Same pair as FPGAdata: a port name and a four-part line string such as 115200,N,8,1.
        /// </summary>
        public string LEDCOM, LEDSTRING;
    }

    public class leddata
    {
        public string LEDCOM, LEDSTRING;
    }

    public class BAdata
    {
        public string LEDCOM, LEDSTRING;
    }

    public class TMQdata
    {
        public string LEDCOM, LEDSTRING;
        /// <summary>
        /// UseTmq is the tick box on the serial tab. The TMQ line string is built like the others,
        /// e.g. 9600,N,8,2 with two stop bits.
        /// </summary>
        public bool UseTmq;
    }

    public class Xzjdata
    {
        public string LEDCOM, LEDSTRING;
        public bool UseXzj;
        public int ZeroHeight, Lowest, Highest, NotEffectivePoints, MinPointsOfGua, MostPointsOfQian;
        /// <summary>
        /// Gzjj is parsed as a number, so "012" is stored as 12.
        /// </summary>
        public int GzCount, Gzjj, DistanceBetweenGmAndGd;
    }

    /// <summary>
    /// I/O channel numbers; each *effective* value is an item index of its combo.
    /// </summary>
    public class CHANELdata
    {
        /// <summary>
        /// Channel numbers are parsed from the combo text, so choosing 5 gives LEFTZZ 5. Untouched
        /// channels keep their loaded value.
        /// </summary>
        public int LEFTZZ, RIGHTZZ, FrontZz;
        public int Zjgd1, Zjgd2, Zjgd3, Zjgd4, Zjgd5;
        public int Zjeffectivegd1, Zjeffectivegd2, Zjeffectivegd3, Zjeffectivegd4, Zjeffectivegd5;
        /// <summary>
        /// Zjdistance3 is saved from textBoxZjGdDistance34.
        /// </summary>
        public int ZjGdCount, Zjtestmode, Zjdistance1, Zjdistance2, Zjdistance3, Zjdistance4;
        public bool isCaculateXzj;
        public int Zzdwgd, Zzjgd, Zzcgd, Zztestgd;
        public int Zzdwgdeffctive, Zzjgdeffctive, Zzcgdeffctive, Zztestgdeffctive;
    }

    public class zbzlConfigData
    {
        public int TestMethod, StatbleTime, StableWeight, Loadometer, LoadometerXz, DbMakesureStyle;
        public bool RemoveDriverWeight, saveResultToCd, printDlZbzl;
    }

    public class amendatoryData
    {
        public int VehicleTcLengthCompensation, RulerWidthCompensation;
        /// <summary>
        /// Amendment values are doubles, so 1.2346 round-trips unrounded.
        /// </summary>
        public double LengthA, LengthB;
        public bool bigangle;
        public double biganglelimitx, biganglelimity, biganglek, bigangleb;
        public int 挂车宽度补偿参数;
    }

    /// <summary>
    /// One light curtain: serial port, "baud,parity,databits,stopbits", beam count, beam spacing,
    /// offset and the beams to ignore.
    /// </summary>
    public class Gmdata
    {
        public string GMCOM, COMSTRING;
        public int GzCount, Gzjj, Offset;
        /// <summary>
        /// WrongPoints is kept as the typed comma-separated text, such as 3,4, and is not parsed.
        /// </summary>
        public string WrongPoints;
    }

    /// <summary>
    /// A light-curtain controller; txMode is "TCP" or "485".
    /// </summary>
    public class lsmcController
    {
        public string txMode, ip, port;
    }

    public class LaserRulerdata
    {
        public string LASERCOM, COMSTRING;
        public int Offset;
        public bool LaserRulerIsUsed;
    }

    /// <summary>
    /// One laser scanner. laserIpOrCom and laserPort hold an IP address and port, or for SKM36A a
    /// COM name and "baud,parity,databits,stopbits".
    /// </summary>
    public class LaserInfo
    {
        public LASERXH laserXh;
        public Direction laserDir;
        public string laserIpOrCom, laserPort;
        public SICKREVOLUTION laserSickRevolution;
        /// <summary>
        /// md5key is stored in lower case: typing AbC saves abc.
        /// </summary>
        public string md5key;
    }
}
