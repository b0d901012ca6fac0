namespace Logger
{
    /// <summary>
    /// .NET log service definition.
    /// </summary>
    public interface ILogService
    {
        /// <summary>
        /// Log a message.
        /// </summary>
        /// <param name="logLevel">Log level of the message.</param>
        /// <param name="source">Source of the log.</param>
        /// <param name="message">Message to log.</param>
        void LogMessage(LogLevel logLevel, string source, string message);
    }
}
