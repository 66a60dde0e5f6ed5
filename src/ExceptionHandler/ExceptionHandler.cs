/*
 * Shows exceptions to the user and writes their details to a per-run text log in the temp folder.
 * ExceptionHandler and ErrorLog are both lazily created singletons reached through their static
 * Instance properties, and creating the handler also creates the log, which opens its file at
 * once. Message builds two texts from an exception: a short one for a modal error box and a
 * detailed one for the log. Dispose on the handler tears down both singletons, so a later Instance
 * call starts over with a new log file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;

using Microsoft.VisualBasic.ApplicationServices;
using System.Windows;
using System.Windows.Controls;

using System.Diagnostics;

namespace WindAnalysis.ExceptionHandler
{
    class ExceptionHandler
    {
        /// <summary>
        /// Holds the one shared handler; it is set by the Instance getter and cleared by Dispose.
        /// </summary>
        private static ExceptionHandler _ExceptionHandler = null;
        private static ErrorLog _ErrorLog = null;
        private ExceptionHandler()
        {
            // Reaching the log here means the first ExceptionHandler.Instance call already creates
            // and opens the temp log file, even if nothing is ever logged.
            _ErrorLog = ErrorLog.Instance;
        }

        public void Message(Exception ex,bool WriteLog)
        {
            StringBuilder retDisplayString = new StringBuilder();
            StringBuilder retLogString = new StringBuilder();
                                    
            if (ex is OverflowException)
            {
                retDisplayString.Append("Concurrency Error: One or more people have updated this data since your last request.");
            }
            else
            {                
                // The user sees only the top-level message; source and stack traces go only into
                // the log text built below.
                retDisplayString.Append(ex.Message);
            }
            string s = "\n\n";
            retLogString.Append(s + "Exception Information:" + s);
            retLogString.Append("Message: " + ex.Message + s);
            retLogString.Append("Source: " + ex.Source + s);
            retLogString.Append("Stack Trace: " + ex.StackTrace + s);
            // Only one level of inner exception is recorded; any deeper InnerException chain is
            // not walked.
            if (ex.InnerException != null)
            {
                retLogString.Append(s + "Inner Exception Info:" + s);
                retLogString.Append("Message: " + ex.InnerException.Message + s);
                retLogString.Append("Source: " + ex.InnerException.Source + s);
                retLogString.Append("Stack Trace: " + ex.InnerException.StackTrace + s);
            }
            // Both branches show the same box, and WriteLog only decides whether the detailed text
            // is logged first, so the entry is on disk before the modal box blocks the caller.
            if (WriteLog)
            {
                _ErrorLog.LogMessage(retLogString.ToString());
                MessageBox.Show(retDisplayString.ToString(), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                MessageBox.Show(retDisplayString.ToString(), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
                      
        public void Dispose()
        {
            if (_ExceptionHandler != null)
            {
                _ExceptionHandler = null;
            }
            if (_ErrorLog != null)
            {
                _ErrorLog.Dispose();
                // Clearing the log's static instance lets a later ErrorLog.Instance build a new
                // log file instead of returning this closed one.
                ErrorLog.SetInstance = null;
                _ErrorLog = null;
            }
        }

        public static ExceptionHandler Instance
        {
            get
            {
                if (_ExceptionHandler == null)
                {
                    _ExceptionHandler = new ExceptionHandler();
                }
                return _ExceptionHandler;
            }
        }
        private static ExceptionHandler SetInstance
        {
            set
            {
                _ExceptionHandler = value;
            }
        }
    }
    /// <summary>
    /// Owns one log file per instance: the constructor opens it and writes a start line, LogMessage
    /// adds timestamped entries, and Dispose writes an end line, closes it, and deletes it if
    /// nothing was logged.
    /// </summary>
    class ErrorLog
    {
        private static ErrorLog _ErrorLog = null;

        private FileStream _LogStream = null;
        private StreamWriter _LogMessageWriter = null;

        private string _LogName = null;
        private bool isLogDirty = false;
        DateTime dt = DateTime.Now;
        private ErrorLog()
        {
            ApplicationBase appBase = new ApplicationBase();
            Guid g = Guid.NewGuid();
            // A random segment makes the name unique per run, e.g. "WA" + major version 2 +
            // "a1b2c3d4.xyz" + "_Log.txt" gives "WA2a1b2c3d4.xyz_Log.txt".
            string _GlobalLogFileName = ("WA" + appBase.Info.Version.Major.ToString() + System.IO.Path.GetRandomFileName().ToString() + "_Log.txt");            
            _LogName = System.IO.Path.GetTempPath().ToString() + _GlobalLogFileName;
            if (_LogName.Length != 0)
            {                
                // FileMode.Append creates the file if it does not exist and positions writes at
                // its end.
                _LogStream = new FileStream(_LogName, FileMode.Append, FileAccess.Write);
                _LogMessageWriter = new StreamWriter(_LogStream);
            }            
            _LogMessageWriter.WriteLine(DateTime.Now + ":" + "Start Application");
            _LogStream.Flush();
        }
        public void LogMessage(string message)
        {
            _LogMessageWriter.WriteLine(DateTime.Now + ":" + message);
            // Marks that the file holds a real entry, which tells Dispose to keep it.
            isLogDirty = true;
            _LogStream.Flush();
        }
        
        public void Dispose()
        {
            _LogMessageWriter.WriteLine(DateTime.Now + ":" + "End Application");
            _LogMessageWriter.WriteLine("");
            _LogMessageWriter.WriteLine("");
            _LogStream.Flush();
            if (_LogMessageWriter != null)
            {
                _LogMessageWriter.Close();
                _LogMessageWriter = null;
            }
            if (_LogStream != null)
            {
                _LogStream.Close();
                _LogStream = null;
            }
            // A run that logged nothing leaves only start and end lines, so its file is removed
            // rather than left in the temp folder.
            if (!isLogDirty)
            {
                if (File.Exists(_LogName))
                {
                    File.Delete(_LogName);
                }
            }
        }

        /// <summary>
        /// Created on first access; the ExceptionHandler constructor and Dispose are the callers
        /// here that get and reset it.
        /// </summary>
        public static ErrorLog Instance
        {
            get
            {
                if (_ErrorLog == null)
                {
                    _ErrorLog = new ErrorLog();
                }
                return _ErrorLog;
            }
        }
        public static ErrorLog SetInstance
        {
            set
            {
                _ErrorLog = value;
            }
        }

    }
}
