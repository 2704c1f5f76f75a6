using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace WELNORA.Common
{
    /// <summary>
    /// 日志，写到程序目录下的Log.txt
    /// </summary>
    public class Log4netHelper
    {
        static Log4netHelper()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            var appender = new FileAppender
            {
                File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt"),
                AppendToFile = true,
                Layout = layout
            };
            layout.ActivateOptions();
            appender.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Log4netHelper).Assembly), appender);
        }

        public static void WriteLog(Type type, Exception ex)
        {
            LogManager.GetLogger(type).Error(ex.Message, ex);
        }

        public static void WriteLog(Type type, string msg)
        {
            LogManager.GetLogger(type).Info(msg);
        }
    }
}
