/*
 * Keeps a capped, newest-first list of conversion records in a JSON file under the user app root,
 * shared as static state by the whole process. Every public method takes the same lock. Each
 * method that reads, adds or prunes records first loads the file once through EnsureLoaded, and
 * every change is written back at once by Save. Queries return new lists built from the shared
 * one, and GetStats derives its totals from the same records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DocConverter
{
    public class ConversionHistory
    {
        /// <summary>
        /// Index 0 holds the newest record, because AddRecord inserts at the front and Load keeps
        /// the file's order.
        /// </summary>
        private static List<ConversionRecord> _history = new List<ConversionRecord>();
        private static readonly string historyPath = Path.Combine(Helpers.SyncfusionInitializer.AppPaths.GetUserAppRoot(), "conversion_history.json");
        private static readonly object _lockHistory = new object();
        private static bool _isLoaded = false;
        /// <summary>
        /// Cap used both when adding and when loading; the oldest entries beyond it are dropped.
        /// </summary>
        private const int MAX_HISTORY = 200;

        /// <summary>
        /// Names are written in camelCase but read case-insensitively, so a file with differently
        /// cased property names still loads.
        /// </summary>
        private static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions
        {
            WriteIndented = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true,
            Converters = { new TimeSpanConverter() }
        };

        /// <summary>
        /// Stores a TimeSpan as its constant-format string, for example 90.5 seconds becomes
        /// "00:01:30.5000000".
        /// </summary>
        private class TimeSpanConverter : JsonConverter<TimeSpan>
        {
            public override TimeSpan Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // A value that does not parse, including a null string, becomes TimeSpan.Zero
                // instead of failing the whole load.
                if (TimeSpan.TryParse(reader.GetString(), out TimeSpan result))
                    return result;
                return TimeSpan.Zero;
            }

            public override void Write(Utf8JsonWriter writer, TimeSpan value, JsonSerializerOptions options)
            {
                writer.WriteStringValue(value.ToString());
            }
        }

        public class ConversionRecord
        {
        public DateTime DateOp { get; set; }
        public string SourceFile { get; set; }
        public string OutputFile { get; set; }
        public string Format { get; set; }
        public bool Success { get; set; }
        public TimeSpan Duration { get; set; }
        public long FileSize { get; set; }
        public string ErrorMessage { get; set; }
        }

        public class HistoryStats
        {
            public int TotalConversions { get; set; }
            public int SuccessCount { get; set; }
            public int FailureCount { get; set; }
            public TimeSpan AverageDuration { get; set; }
            public long TotalSizeProcessed { get; set; }
            public DateTime? LastConversionDate { get; set; }

            public double SuccessRate => TotalConversions > 0 ? (double)SuccessCount / TotalConversions * 100 : 0;
        }

        /// <summary>
        /// Only called while the lock is held. The flag is set even when Load swallowed an error,
        /// so the file is read at most once per process.
        /// </summary>
        private static void EnsureLoaded()
        {
            if (!_isLoaded)
            {
                Load();
                _isLoaded = true;
            }
        }

        public static void AddRecord(ConversionRecord record)
        {
            // The lock can be taken again by the same thread, so the nested Load and Save calls,
            // which lock the same object, do not block.
            lock (_lockHistory)
        {
                EnsureLoaded();
                // With 200 records, inserting a 201st makes the count exceed the cap, and
                // RemoveRange(200, 1) drops the single oldest entry.
                _history.Insert(0, record);
                
                if (_history.Count > MAX_HISTORY)
                {
                    _history.RemoveRange(MAX_HISTORY, _history.Count - MAX_HISTORY);
                }
                Save();
            }
        }

        public static List<ConversionRecord> GetHistory()
        {
            lock (_lockHistory)
            {
                EnsureLoaded();
                return new List<ConversionRecord>(_history);
            }
        }

        public static List<ConversionRecord> GetRecentHistory(int count = 20)
        {
            lock (_lockHistory)
            {
                EnsureLoaded();
                // A count of zero or less gives an empty list, and a count above the total gives
                // every record.
                return _history.Take(count).ToList();
            }
        }

        public static List<ConversionRecord> GetHistoryByDate(DateTime from, DateTime to)
        {
            lock (_lockHistory)
            {
                EnsureLoaded();
                // Both bounds are inclusive and compare the raw DateTime values.
                return _history.Where(r => r.DateOp >= from && r.DateOp <= to).ToList();
            }
        }

        public static List<ConversionRecord> GetHistoryByStatus(bool success)
        {
            lock (_lockHistory)
            {
                EnsureLoaded();
                return _history.Where(r => r.Success == success).ToList();
            }
        }

        public static HistoryStats GetStats()
        {
            lock (_lockHistory)
            {
                EnsureLoaded();
                return new HistoryStats
                {
                    TotalConversions = _history.Count,
                    SuccessCount = _history.Count(r => r.Success),
                    FailureCount = _history.Count(r => !r.Success),
                    AverageDuration = _history.Any() ? TimeSpan.FromMilliseconds(_history.Average(r => r.Duration.TotalMilliseconds)) : TimeSpan.Zero,
                    TotalSizeProcessed = _history.Sum(r => r.FileSize),
                    LastConversionDate = _history.FirstOrDefault()?.DateOp
                };
            }
        }

        public static void Load()
        {
            lock (_lockHistory)
            {
                try
                {
                    if (File.Exists(historyPath))
                    {
                        string json = File.ReadAllText(historyPath);
                        if (!string.IsNullOrWhiteSpace(json))
                        {
                            var loadedHistory = JsonSerializer.Deserialize<List<ConversionRecord>>(json, _jsonOptions);
                            // A null or empty result leaves the current in-memory list in place.
                            if (loadedHistory != null && loadedHistory.Count > 0)
                            {
                                _history = loadedHistory;
                                if (_history.Count > MAX_HISTORY)
                                {
                                    // Keeps the first 200 entries, which are the newest, and
                                    // rewrites the file so it matches.
                                    _history = _history.Take(MAX_HISTORY).ToList();
                                    Save();
                                }
                            }
                        }
                    }
                    else
                    {
                        _history = new List<ConversionRecord>();
                        Save();
                    }
                }
                catch (Exception)
                {
                    // A read or parse failure starts an empty history, but the file on disk is not
                    // overwritten here.
                    _history = new List<ConversionRecord>();
                }
            }
        }
        public static void Save()
        {
            lock (_lockHistory)
            {
                try
                {
                    string json = JsonSerializer.Serialize(_history, _jsonOptions);
                    // The JSON is fully written to a side file first, so an existing history file
                    // is only replaced after that write has succeeded.
                    string tempPath = historyPath + ".tmp";
                    File.WriteAllText(tempPath, json);
                    
                    if (File.Exists(historyPath))
                    {
                        // File.Move without an overwrite flag throws when the target exists, so
                        // the old file is removed first.
                        File.Delete(historyPath);
                    }
                    File.Move(tempPath, historyPath);
                }
                catch (Exception)
                {
                    // Ignore save errors
                }
            }
        }

        public static void Clear()
        {
            lock (_lockHistory)
            {
                _history.Clear();
                Save();
            }
        }

        public static void DeleteOlderThan(DateTime date)
        {
            lock (_lockHistory)
            {
                EnsureLoaded();
                // Records dated exactly at the given date are kept.
                _history.RemoveAll(r => r.DateOp < date);
                Save();
            }
        }
    }
}
