/*
 * A thin static wrapper that forwards each log level to one framework logger named "Brivalin".
 */
using System;
using Galvefen.Foundation.Utils.Logger;

namespace Brivalin.Common
{
    /// <summary>
    /// The application log: every part writes through here into the framework's logger.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Fetched once when the class is first used, then shared by all callers.
        /// </summary>
        private static readonly Log log = LoggerManager.Instance().GetLogger("Brivalin");

        public static void Debug(string message)
        {
            log.Debug(message);
        }

        public static void Info(string message)
        {
            log.Info(message);
        }

        public static void Warn(string message)
        {
            log.Warn(message);
        }

        public static void Error(string message)
        {
            log.Error(message);
        }

        public static void Error(Exception ex)
        {
            // Logs the exception's message as text and passes the exception itself along with it.
            log.Error(ex.Message, ex);
        }
    }
}
