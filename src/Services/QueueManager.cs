using DocConverter.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocConverter.Services
{
    /// <summary>
    /// Manages the file processing queue with parallel execution, progress tracking, and pause/resume.
    /// </summary>
    public class QueueManager
    {
        private ConcurrentQueue<FileInfo> _fileQueue = new ConcurrentQueue<FileInfo>();
        private ConcurrentBag<FileInfo> _processedFiles = new ConcurrentBag<FileInfo>();
        private ConcurrentBag<FileInfo> _failedFiles = new ConcurrentBag<FileInfo>();
        private CancellationTokenSource? _cts;
        private int _maxParallelJobs = 3;
        private volatile bool _isPaused;
        private int _pendingCount;
        private int _processedCount;
        private int _failedCount;

        /// <summary>
        /// Event raised when the queue status changes.
        /// </summary>
        public event Action<QueueStatus>? OnStatusChanged;

        /// <summary>
        /// Event raised when progress changes (current, total).
        /// </summary>
        public event Action<int, int>? OnProgressChanged;

        /// <summary>
        /// Event raised when a file is completed.
        /// </summary>
        public event Action<FileConversionResult>? OnFileCompleted;

        /// <summary>
        /// Number of files pending processing.
        /// </summary>
        public int PendingCount => Volatile.Read(ref _pendingCount);

        /// <summary>
        /// Number of files successfully processed.
        /// </summary>
        public int ProcessedCount => Volatile.Read(ref _processedCount);

        /// <summary>
        /// Number of files that failed processing.
        /// </summary>
        public int FailedCount => Volatile.Read(ref _failedCount);

        /// <summary>
        /// Total files in queue.
        /// </summary>
        public int TotalCount => PendingCount + ProcessedCount + FailedCount;

        /// <summary>
        /// Whether the queue is currently processing.
        /// </summary>
        public bool IsProcessing { get; private set; }

        /// <summary>
        /// Whether the queue is paused.
        /// </summary>
        public bool IsPaused => _isPaused;

        /// <summary>
        /// Adds files to the queue.
        /// </summary>
        public void AddFiles(IEnumerable<FileInfo> files)
        {
            if (files == null)
            {
                return;
            }

            var addedCount = 0;
            foreach (var file in files)
            {
                _fileQueue.Enqueue(file);
                addedCount++;
            }

            // Skipping the add when nothing was enumerated keeps the counter untouched for an
            // empty sequence, though Idle is still raised.
            if (addedCount > 0)
            {
                Interlocked.Add(ref _pendingCount, addedCount);
            }

            NotifyStatus(QueueStatus.Idle);
        }

        /// <summary>
        /// Clears all files from the queue.
        /// </summary>
        public void Clear()
        {
            // Swaps in new collections rather than draining the old ones; counters reset to zero
            // right after.
            _fileQueue = new ConcurrentQueue<FileInfo>();
            _processedFiles = new ConcurrentBag<FileInfo>();
            _failedFiles = new ConcurrentBag<FileInfo>();
            Interlocked.Exchange(ref _pendingCount, 0);
            Interlocked.Exchange(ref _processedCount, 0);
            Interlocked.Exchange(ref _failedCount, 0);
            NotifyStatus(QueueStatus.Idle);
        }

        /// <summary>
        /// Sets the maximum number of parallel jobs.
        /// </summary>
        public void SetMaxParallelJobs(int maxJobs)
        {
            // Values below one become one so the semaphore always has at least one slot.
            _maxParallelJobs = Math.Max(1, maxJobs);
        }

        /// <summary>
        /// Starts processing the queue asynchronously.
        /// </summary>
        public async Task StartProcessingAsync(Func<FileInfo, FileConversionResult> processFileAction)
        {
            // A second call while a run is active returns at once instead of starting a parallel
            // loop over the same queue.
            if (IsProcessing)
            {
                return;
            }

            IsProcessing = true;
            _isPaused = false;
            _cts = new CancellationTokenSource();
            NotifyStatus(QueueStatus.Starting);

            try
            {
                await ProcessQueueAsync(processFileAction, _cts.Token);
            }
            catch (OperationCanceledException)
            {
                // Cancellation raises Cancelled and then Completed from the finally block, so
                // listeners see both in that order.
                NotifyStatus(QueueStatus.Cancelled);
            }
            finally
            {
                IsProcessing = false;
                NotifyStatus(QueueStatus.Completed);
            }
        }

        /// <summary>
        /// Processes files in the queue with controlled concurrency and enqueue back-pressure.
        /// </summary>
        private async Task ProcessQueueAsync(
            Func<FileInfo, FileConversionResult> processFileAction,
            CancellationToken cancellationToken)
        {
            var semaphore = new SemaphoreSlim(_maxParallelJobs, _maxParallelJobs);
            var tasks = new List<Task>();
            // Never below one, though SetMaxParallelJobs already keeps the job limit at one or
            // more.
            var maxBufferedTasks = Math.Max(_maxParallelJobs * 2, 1);

            while (!cancellationToken.IsCancellationRequested)
            {
                // Checked before each dequeue, so pausing stops new files from starting but lets
                // running conversions finish.
                await WaitIfPaused(cancellationToken);

                // Limits running conversions to _maxParallelJobs; the slot is released in the
                // worker's finally block whether the conversion succeeds, fails or throws. It is
                // taken before the dequeue, so a cancel during this wait leaves the file pending.
                await semaphore.WaitAsync(cancellationToken);

                // An empty queue ends the run; files added after this point wait for the next
                // StartProcessingAsync call.
                if (!_fileQueue.TryDequeue(out var file))
                {
                    semaphore.Release();
                    break;
                }

                // The pending count drops as soon as a file is dequeued, so a running file counts
                // neither as pending nor as finished and TotalCount dips until it completes.
                Interlocked.Decrement(ref _pendingCount);

                // The worker runs even when cancellation comes before it starts, so the slot is
                // released and the file counted; processFileAction sees the cancellation itself.
                var task = Task.Run(() =>
                {
                    FileConversionResult? result = null;
                    try
                    {
                        result = processFileAction(file);
                    }
                    catch (OperationCanceledException)
                    {
                        result = new FileConversionResult
                        {
                            File = file,
                            Success = false,
                            IsCancelled = true,
                            ErrorMessage = LanguageManager.GetString("txtCancelled")
                        };
                    }
                    catch (Exception ex)
                    {
                        result = new FileConversionResult
                        {
                            File = file,
                            Success = false,
                            ErrorMessage = ex.Message
                        };
                    }
                    finally
                    {
                        // A null result or any result without Success counts as a failure, so
                        // every dequeued file lands in exactly one of the processed or failed
                        // sets.
                        if (result?.Success == true)
                        {
                            _processedFiles.Add(file);
                            Interlocked.Increment(ref _processedCount);
                        }
                        else
                        {
                            _failedFiles.Add(file);
                            Interlocked.Increment(ref _failedCount);
                        }

                        // Raised on a thread-pool thread, so subscribers that touch Windows Forms
                        // controls must marshal to the UI thread themselves.
                        OnFileCompleted?.Invoke(result!);
                        semaphore.Release();

                        // Reported after the slot is released, so with three jobs the completed
                        // count can reach three of three while another worker's progress call is
                        // still pending; callbacks may arrive out of order.
                        OnProgressChanged?.Invoke(ProcessedCount + FailedCount, TotalCount);
                    }
                });

                tasks.Add(task);

                // Caps the list of tracked tasks at twice the job limit, e.g. six for three jobs,
                // so the loop stops dequeuing until one task finishes rather than queuing a task
                // per file up front.
                if (tasks.Count >= maxBufferedTasks)
                {
                    var completedTask = await Task.WhenAny(tasks);
                    tasks.Remove(completedTask);
                }
            }

            // Waits for every started conversion, so StartProcessingAsync returns only once
            // in-flight files have reported their results.
            await Task.WhenAll(tasks);

            // A cancel that the loop test saw still ends the run as cancelled.
            cancellationToken.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Waits while the queue is paused.
        /// </summary>
        private async Task WaitIfPaused(CancellationToken cancellationToken)
        {
            while (_isPaused && !cancellationToken.IsCancellationRequested)
            {
                NotifyStatus(QueueStatus.Paused);
                // Polls every half second and raises Paused on each pass; cancellation throws out
                // of the delay rather than waiting the full interval.
                await Task.Delay(500, cancellationToken);
            }
        }

        /// <summary>
        /// Pauses the queue processing.
        /// </summary>
        public void Pause()
        {
            _isPaused = true;
            NotifyStatus(QueueStatus.Pausing);
        }

        /// <summary>
        /// Resumes the queue processing.
        /// </summary>
        public void Resume()
        {
            _isPaused = false;
            NotifyStatus(QueueStatus.Resuming);
        }

        /// <summary>
        /// Cancels the queue processing.
        /// </summary>
        public void Cancel()
        {
            // Cancels only the wait for a slot and the pause delay; a conversion already running
            // keeps going unless processFileAction itself throws OperationCanceledException.
            // IsProcessing stays set until the run itself ends, so no second run starts meanwhile.
            _cts?.Cancel();
            _isPaused = false;
        }

        /// <summary>
        /// Raises the status changed event.
        /// </summary>
        private void NotifyStatus(QueueStatus status)
        {
            OnStatusChanged?.Invoke(status);
        }

        /// <summary>
        /// Gets all processed files.
        /// </summary>
        public List<FileInfo> GetProcessedFiles()
        {
            return _processedFiles.ToList();
        }

        /// <summary>
        /// Gets all failed files.
        /// </summary>
        public List<FileInfo> GetFailedFiles()
        {
            return _failedFiles.ToList();
        }
    }
}
