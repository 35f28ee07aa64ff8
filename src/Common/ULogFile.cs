/*
 * Every public logging call ends in Write, which formats the message, adds the channel prefix,
 * sends the line to the Unity console at the matching severity and appends a timestamped copy to
 * client.log. All callers share one instance, and its lock keeps appends from different threads
 * from mixing.
 */
using System;
using System.IO;
using UnityEngine;

namespace Common
{
    // The client's log: every line goes to the console log and to client.log in the working directory.
    public class ULogFile
    {
        public static readonly ULogFile sharedInstance = new ULogFile();

        private readonly object m_lock = new object();

        private void Write(string level, string channel, string format, object[] args)
        {
            // With no arguments the format is used as it is, so braces in a plain message are not
            // read as placeholders.
            string msg = args == null || args.Length == 0 ? format : string.Format(format, args);
            string line = string.IsNullOrEmpty(channel) ? msg : "[" + channel + "] " + msg;
            if (level == "E")
                Debug.LogError(line);
            else if (level == "W")
                Debug.LogWarning(line);
            else
                Debug.Log(line);
            lock (m_lock)
            {
                // The console call above is outside the lock; only the file append is serialized.
                // A file line reads time, level letter, channel, text, e.g. "... W [AssetsLog]
                // missing bundle".
                File.AppendAllText("client.log", DateTime.Now.ToString("HH:mm:ss.fff ") + level + " " + line + Environment.NewLine);
            }
        }

        public void Log(string format, params object[] args) { Write("I", null, format, args); }
        public void LogWarning(string format, params object[] args) { Write("W", null, format, args); }
        public void LogError(string format, params object[] args) { Write("E", null, format, args); }
        public void LogEx(string channel, string format, params object[] args) { Write("I", channel, format, args); }
        public void LogWarningEx(string channel, string format, params object[] args) { Write("W", channel, format, args); }
        public void LogErrorEx(string channel, string format, params object[] args) { Write("E", channel, format, args); }
        /// <summary>
        /// Routing the exception through "{0}" puts its full string form, stack trace included,
        /// into the log.
        /// </summary>
        public void LogException(Exception ex) { Write("E", null, "{0}", new object[] { ex }); }
    }
}
