/*
 * Loads, saves and resets the calculation settings held in ConfigValue, storing them as name=value
 * lines in Setting.ini in the program's folder. Numbers are parsed and written with the invariant
 * culture so the file reads the same under any locale, and colors are kept as ARGB integers.
 * ResetConfigToDefault copies every default and then saves, so the file matches the reset values.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using SelreVik.NA.Core.Config;

namespace SelreVik.NA.Main.Common
{
    public static class CommonUtil
    {
        /// <summary>
        /// 计算设置所保存的文件（程序所在文件夹中，每行一项 名称=值）
        /// </summary>
        static string ConfigFile
        {
            get { return Path.Combine(GetRootPath(), "Setting.ini"); }
        }

        /// <summary>
        /// 程序所在文件夹，末尾带分隔符
        /// </summary>
        public static string GetRootPath()
        {
            // The trailing separator allows callers to append a file name directly.
            return NAConsts.m_NA_CurrentDirectory + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 读取保存的计算设置；没有保存过的项保持默认值
        /// </summary>
        public static void InitConfigValue()
        {
            // With no file, every setting keeps the value it already has.
            if (!File.Exists(ConfigFile))
                return;
            foreach (string line in File.ReadAllLines(ConfigFile))
            {
                // Each line is split at its first '=', and key and value are trimmed. Lines
                // without '=' and unknown names are skipped.
                int pos = line.IndexOf('=');
                if (pos < 0)
                    continue;
                string value = line.Substring(pos + 1).Trim();
                switch (line.Substring(0, pos).Trim())
                {
                    case "IterationPrecision":
                        // A malformed value makes Parse throw and stops the loop; settings read
                        // before that line stay applied.
                        ConfigValue.IterationPrecision = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "FractionDigits":
                        ConfigValue.FractionDigits = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "ColorCurve":
                        // A color is stored as its signed ARGB integer, the same value
                        // SaveConfigValue writes with ToArgb.
                        ConfigValue.ColorCurve = Color.FromArgb(int.Parse(value, CultureInfo.InvariantCulture));
                        break;
                    case "ColorCoordinate":
                        ConfigValue.ColorCoordinate = Color.FromArgb(int.Parse(value, CultureInfo.InvariantCulture));
                        break;
                    case "CoordinateMode":
                        // bool.Parse ignores case, so it accepts the "True"/"False" that
                        // SaveConfigValue writes through the default ToString.
                        ConfigValue.CoordinateMode = bool.Parse(value);
                        break;
                }
            }
        }

        /// <summary>
        /// 保存当前的计算设置
        /// </summary>
        public static void SaveConfigValue()
        {
            // The whole file is rewritten. The "R" format lets the precision be read back as
            // exactly the same double.
            File.WriteAllLines(ConfigFile, new string[]
            {
                "IterationPrecision=" + ConfigValue.IterationPrecision.ToString("R", CultureInfo.InvariantCulture),
                "FractionDigits=" + ConfigValue.FractionDigits.ToString(CultureInfo.InvariantCulture),
                "ColorCurve=" + ConfigValue.ColorCurve.ToArgb().ToString(CultureInfo.InvariantCulture),
                "ColorCoordinate=" + ConfigValue.ColorCoordinate.ToArgb().ToString(CultureInfo.InvariantCulture),
                "CoordinateMode=" + ConfigValue.CoordinateMode
            });
        }

        /// <summary>
        /// 恢复默认的计算设置并保存
        /// </summary>
        public static void ResetConfigToDefault()
        {
            ConfigValue.IterationPrecision = ConfigValue.DefaultIterationPrecision;
            ConfigValue.FractionDigits = ConfigValue.DefaultFractionDigits;
            ConfigValue.ColorCurve = ConfigValue.DefaultColorCurve;
            ConfigValue.ColorCoordinate = ConfigValue.DefaultColorCoordinate;
            ConfigValue.CoordinateMode = ConfigValue.DefaultCoordinateMode;
            SaveConfigValue();
        }
    }
}
