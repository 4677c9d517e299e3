using System.IO;

namespace DocConverter.Models
{
    /// <summary>
    /// Outcome of one file processed by the queue.
    /// </summary>
    public class FileConversionResult
    {
        public FileInfo File { get; set; }
        public bool Success { get; set; }
        public bool IsCancelled { get; set; }
        public string ErrorMessage { get; set; }
    }
}
