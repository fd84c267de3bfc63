/*
 * Wraps a single log4net logger, and each method forwards its message, plus an optional exception,
 * to the matching log level. Where the output goes depends on the XmlConfigurator.Configure call
 * in AppHostBase.Run.
 */
using System;
using System.Reflection;
using log4net;

namespace BRAVONIA.Shell
{
    public class LogHelper
    {
        private static readonly ILog ilog;

        static LogHelper()
        {      
            // The logger is named after LogHelper itself through the current method's declaring
            // type, so every entry carries that name rather than the caller's type.
            ilog = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        }

        public static void Debug(object ex)
        {
            ilog.Debug(ex);
        }
        public static void Debug(object message, Exception ex)
        {
            ilog.Debug(message, ex);
        }
        public static void Error(object ex)
        {
            ilog.Error(ex);
        }
        public static void Error(object message, Exception ex)
        {
            ilog.Error(message, ex);
        }
        public static void Info(object ex)
        {
            ilog.Info(ex);
        }
        public static void Info(object message, Exception ex)
        {
            ilog.Info(message, ex);
        }
        public static void Warn(object ex)
        {
            ilog.Warn(ex);
        }
        public static void Warn(object message, Exception ex)
        {
            ilog.Warn(message, ex);
        }
    }



}
