namespace DocConverter.Models
{
    /// <summary>
    /// State of the conversion queue, raised by QueueManager.OnStatusChanged.
    /// </summary>
    public enum QueueStatus
    {
        Idle,
        Starting,
        Paused,
        Pausing,
        Resuming,
        Cancelled,
        Completed
    }
}
