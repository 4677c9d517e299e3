using System;

namespace DocConverter.Models
{
    /// <summary>
    /// Counters of the last conversion run, shown in the status bar and in the PDF report.
    /// </summary>
    public class ConversionStats
    {
        public int TotalFiles { get; set; }
        public int SuccessCount { get; set; }
        public int ErrorCount { get; set; }
        public int Processed => SuccessCount + ErrorCount;
        public TimeSpan TotalTime { get; set; }

        /// <summary>
        /// Files finished per minute of elapsed time; 0 before any time has passed.
        /// </summary>
        public double FilesPerMinute => TotalTime.TotalMinutes > 0 ? Processed / TotalTime.TotalMinutes : 0;
    }
}
