/*
 * The log a message goes to: LogEvents to the day's event file, LogData to a file of its own,
 * Info and Error to log.txt.
 */
namespace rentaDor.Data.Helpers
{
    public enum LogTypeEnum
    {
        LogEvents,
        LogData,
        Info,
        Error
    }
}
