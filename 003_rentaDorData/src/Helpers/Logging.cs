/*
 * Appends timestamped lines to log files in LogDirectory, and only while WriteToLog is true. Each
 * WriteLog call picks the file from the log type. Event messages share one file per day. Each data
 * message gets a file named down to the ten-thousandth of a second. Other types go to log.txt. If
 * the directory can't be created, or the write fails, the message is silently dropped.
 */
using System;
using System.IO;

namespace rentaDor.Data.Helpers
{
    public static class Logging
    {
        /// <summary>
        /// Логгирование параметров и результатов сканирования
        /// </summary>
        public static bool WriteToLog = true;

        public static string LogDirectory = AppDomain.CurrentDomain.BaseDirectory;

        private static string _logEvents = $"logEvents_{DateTime.Now.ToString("yyyy.MM.dd")}.txt";
        private static string _logData = $"logData_{DateTime.Now.ToString("yyyy.MM.dd_HH-mm-ss.ffff")}.txt";

        /// <summary>
        /// Запись в лог
        /// </summary>
        /// <param name="logType">Тип лога</param>
        /// <param name="message">Текст для записи</param>
        public static void WriteLog(LogTypeEnum logType, string message)
        {
            if (!WriteToLog) return;

            // Names are rebuilt on every call, so the event file rolls over at midnight.
            _logEvents = $"logEvents_{DateTime.Now.ToString("yyyy.MM.dd")}.txt";
            _logData = $"logData_{DateTime.Now.ToString("yyyy.MM.dd_HH-mm-ss.ffff")}.txt";

            var logFile = "log.txt";

            switch (logType)
            {
                case LogTypeEnum.LogData:
                    logFile = _logData;
                    break;
                case LogTypeEnum.LogEvents:
                    logFile = _logEvents;
                    break;
            }

            if (!Directory.Exists(LogDirectory))
            {
                try
                {
                    Directory.CreateDirectory(LogDirectory);
                }
                catch (Exception)
                {
                    return;
                }
            }

            try
            {
                // Directory and file name are joined by plain concatenation, so LogDirectory needs
                // a trailing separator.
                File.AppendAllText(LogDirectory + logFile,
                    $"{DateTime.Now.ToString("yyyy.MM.dd HH-mm-ss")}: {message}{Environment.NewLine}");
            }
            catch (Exception)
            {
            }
        }
    }
}
