using System;
using System.Configuration;

namespace WELNORA.Common
{
    /// <summary>
    /// 读写程序配置文件(appSettings)
    /// </summary>
    public class GlobalHelper
    {
        //读写互斥：Mono下一个线程正读配置文件时另一个线程保存会失败，并把文件清空
        private static readonly object fileLock = new object();

        //每次都从文件读取：Mono的RefreshSection不会重新加载AppSettings，WriteSettings写入的值读不到
        public static string ReadSettings(string key)
        {
            lock (fileLock)
            {
                KeyValueConfigurationElement item = OpenConfig().AppSettings.Settings[key];
                return item == null ? null : item.Value;
            }
        }

        public static void WriteSettings(string key, string value)
        {
            lock (fileLock)
            {
                Configuration config = OpenConfig();
                if (config.AppSettings.Settings[key] == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    config.AppSettings.Settings[key].Value = value;
                }
                config.Save(ConfigurationSaveMode.Modified);
            }
        }

        private static Configuration OpenConfig()
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }
    }
}
