// Stand-in for Galvefen.Foundation.Utils.Logger: LoggerManager and its loggers, writing lines to Trace and to the program's daily log file (logs/BrivalinLite_<yyyyMMdd>.LOG in the program folder).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Galvefen.Foundation.Utils.Logger
{
    public class LoggerManager
    {
        private static readonly LoggerManager instance = new LoggerManager();
        private readonly Dictionary<string, Log> loggers = new Dictionary<string, Log>();

        public static LoggerManager Instance()
        {
            return instance;
        }

        public Log GetRootLogger()
        {
            return GetLogger("root");
        }

        public Log GetLogger(Type type)
        {
            return GetLogger(type.FullName);
        }

        public Log GetLogger(string name)
        {
            lock (loggers)
            {
                Log logger;
                if (!loggers.TryGetValue(name, out logger))
                {
                    logger = new Log(this, name);
                    loggers.Add(name, logger);
                }
                return logger;
            }
        }

        internal void Write(string name, string level, string text)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} - {3}", DateTime.Now, level, name, text);
            Trace.WriteLine(line);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs");
            lock (loggers)
            {
                try
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, string.Format("BrivalinLite_{0:yyyyMMdd}.LOG", DateTime.Now)), line + Environment.NewLine);
                }
                catch (Exception)
                {
                    // The file cannot be written (in use by an upload copy, or a read-only folder): the line stays in Trace only.
                }
            }
        }
    }

    public class Log
    {
        private readonly LoggerManager manager;

        internal Log(LoggerManager manager, string name)
        {
            this.manager = manager;
            Name = name;
        }

        public string Name { get; private set; }

        public void Debug(object message)
        {
            manager.Write(Name, "DEBUG", Convert.ToString(message));
        }

        public void DebugFormat(string format, params object[] args)
        {
            manager.Write(Name, "DEBUG", string.Format(format, args));
        }

        public void Info(object message)
        {
            manager.Write(Name, "INFO", Convert.ToString(message));
        }

        public void Warn(object message)
        {
            manager.Write(Name, "WARN", Convert.ToString(message));
        }

        public void Error(object message)
        {
            manager.Write(Name, "ERROR", Convert.ToString(message));
        }

        public void Error(object message, Exception ex)
        {
            manager.Write(Name, "ERROR", message + Environment.NewLine + ex);
        }
    }
}
