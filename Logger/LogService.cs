using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Logger
{
    /// <summary>
    /// Implementation of a log service.
    /// </summary>
    public class LogService : ILogService
    {
        /// <summary>
        /// Defines the configured log level.
        /// </summary>
        private LogLevel _configuredLogLevel;

        /// <summary>
        /// Defines if the logging service has been initialized.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Defines the log file full path.
        /// </summary>
        private string _logFileFullPath;

        /// <summary>
        /// Initialize the log service by setting the current log level,
        /// the log file name and the log directory.
        /// </summary>
        /// <param name="logLevel">Configured log level.</param>
        /// <param name="logFileName">Name of the log file.</param>
        /// <param name="logDirectory">Directory that will contains the log file.</param>
        /// <exception cref="ArgumentException">If an argument is invalid.</exception>
        public void Initialize(LogLevel logLevel, string logFileName, string logDirectory)
        {
            // The name is checked twice: first that the path APIs accept it, then that it holds no
            // directory part, so the file always lands in the resolved log directory.
            if (!string.IsNullOrEmpty(logFileName))
            {
                try
                {
                    // Constructing FileInfo is what rejects bad characters or overlong names;
                    // Refresh does not need the file to exist.
                    FileInfo check = new FileInfo(logFileName);
                    check.Refresh();
                }
                catch (Exception ex) // Not only ArgumentException and PathTooLongException, also NotSupportedException
                {
                    // Every failure is rethrown as ArgumentException with the original as inner
                    // exception, so callers catch one type.
                    throw new ArgumentException("Invalid log file name", "logFileName", ex);
                }
                // Both separators are rejected, so "logs/app" and "logs\app" both fail.
                if ((logFileName.IndexOf(Path.DirectorySeparatorChar) != -1) ||
                    (logFileName.IndexOf(Path.AltDirectorySeparatorChar) != -1))
                {
                    throw new ArgumentException("Log file name should not contains directory", "logFileName");
                }
            }
            else
            {
                // Null and empty names are rejected alike.
                throw new ArgumentException("Log file name must be specified.", "logFileName");
            }

            // A null or empty directory is not checked here; it is replaced by the default below.
            if (!string.IsNullOrEmpty(logDirectory))
            {
                try
                {
                    DirectoryInfo check = new DirectoryInfo(logDirectory);
                    check.Refresh();
                }
                catch (Exception ex) // Not only ArgumentException and PathTooLongException, also NotSupportedException
                {
                    throw new ArgumentException("Invalid log directory", "logDirectory", ex);
                }
            }

            _configuredLogLevel = logLevel;
        
            // The default is a fixed subfolder of the current user's roaming application data
            // folder.
            if (string.IsNullOrEmpty(logDirectory))
            {              
                string specialPathName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                logDirectory = Path.Combine(specialPathName,@"ExampleVendor\DTMlogging");
            }
            // The extension is always appended: "ErrorLogger" becomes "ErrorLogger.log", and
            // "a.log" becomes "a.log.log".
            string logFileNameWithExtension = string.Format(CultureInfo.InvariantCulture, @"{0}.log", logFileName);
            _logFileFullPath = System.IO.Path.Combine(logDirectory, logFileNameWithExtension);

            try
            {
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }
                // Writing empty text truncates an existing file, so every Initialize starts the
                // log afresh.
                File.WriteAllText(_logFileFullPath, string.Empty);
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
            {
                // A creation failure is only traced; the service still counts as initialized and
                // LogMessage tries the file again on each write.
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Cannot create/clear log file '{0}'.", _logFileFullPath));
            }

            // Set last, so an Initialize that throws ArgumentException does not turn logging on.
            _initialized = true;
        }

        /// <summary>
        /// Initialize the log service by setting the current log level,
        /// the log file name.
        /// </summary>
        /// <param name="logLevel">Configured log level.</param>
        /// <param name="logFileName">Name of the log file.</param>
        /// <exception cref="ArgumentException">If an argument is invalid.</exception>
        public void Initialize(LogLevel logLevel, string logFileName)
        {
            Initialize(logLevel, logFileName, string.Empty);
        }

        /// <summary>
        /// Log a message.
        /// </summary>
        /// <param name="logLevel">Log level of the message.</param>
        /// <param name="source">Source of the log.</param>
        /// <param name="message">Message to log.</param>
        public void LogMessage(LogLevel logLevel, string source, string message)
        {
            // Messages sent before Initialize are dropped without any output, not even to Trace.
            if (!_initialized)
            {
                return;
            }

            // Messages whose level value is greater than the configured one are dropped; equal
            // values are written.
            if (logLevel > _configuredLogLevel)
            {
                return;
            }

            // Local time, and no field is zero-padded, so 9:05:03.007 is written as 9:5:3.7.
            DateTime now = DateTime.Now;
            string messageFormatted = string.Format(
                CultureInfo.InvariantCulture,
                "[{0}-{1}-{2} {3}:{4}:{5}.{6}]\r\nLevel: {7}, Source: {8}\r\n{9}\r\n",
                now.Year,
                now.Month,
                now.Day,
                now.Hour,
                now.Minute,
                now.Second,
                now.Millisecond,
                logLevel,
                source,
                message);

            try
            {
                // The file is opened and closed for each message, so no handle stays open between
                // calls.
                File.AppendAllText(_logFileFullPath, messageFormatted);
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
            {
                // On failure the formatted entry still reaches the Trace listeners.
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Cannot append content to log file '{0}'.", _logFileFullPath));
                Trace.WriteLine(messageFormatted);
            }

            // Output log message to Trace listeners
            Trace.WriteLine(message);
        }
    }
}
