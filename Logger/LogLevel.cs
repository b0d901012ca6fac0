namespace Logger
{
    /// <summary>
    /// Enumerates the different log level possible.
    /// Cautious, the order of the item is important.
    /// The greater value includes all the others.
    /// </summary>
    public enum LogLevel
    {   
        /// <summary>
        /// Lowest log level, no error, warning, info or trace is logged.
        /// </summary>
        None=0,

        /// <summary>
        /// Log level used only for error.
        /// </summary>
        Error,

        /// <summary>
        /// Log level used only for error and warning.
        /// </summary>
        Warning,

        /// <summary>
        /// Log level used for error and warning and info.
        /// </summary>
        Info,

        /// <summary>
        /// Log level used for error and warning and info and trace.
        /// </summary>
        Trace,

        /// <summary>
        /// Log level used for error and warning and info and trace, including low level library trace messages.
        /// </summary>
        LibraryTrace
    }
}
