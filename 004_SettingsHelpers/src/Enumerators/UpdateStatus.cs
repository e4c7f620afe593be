namespace Settings.Enumerators
{
    /// <summary>
    /// State of the update check and download.
    /// </summary>
    public enum UpdateStatus
    {
        Default = 0,
        Check = 1,
        CheckError,
        Load,
        Loading,
        Install
    }
}
