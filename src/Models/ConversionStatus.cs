namespace DocConverter.Models
{
    /// <summary>
    /// State of one row of the file grid during a conversion run.
    /// </summary>
    public enum ConversionStatus
    {
        Pending,
        InProgress,
        Success,
        Error,
        Cancelled
    }
}
