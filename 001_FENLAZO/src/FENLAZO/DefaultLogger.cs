/*
 * Formats leveled log lines and passes them to one static bounded queue, which a single background
 * task appends to a log file in the cache directory. All instances share that queue and task.
 * ClearLog stops the writer and lets it drain before deleting the file, then starts a new queue
 * and task.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace FENLAZO;

public class DefaultLogger(string tag) : ILogger
{
    public void Debug(string message)
    {
        Enqueue("D", message);
    }

    public void Info(string message)
    {
        Enqueue("I", message);
    }

    public void Warn(string message)
    {
        Enqueue("W", message);
    }

    public void Error(string message)
    {
        Enqueue("E", message);
    }

    private void Enqueue(string level, string message)
    {
        var date = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss ffff}";
        var p = Thread.GetCurrentProcessorId();
        var t = Environment.CurrentManagedThreadId;
        // Thread ids below 10 get a leading zero, so 7 becomes "07"; larger ids are unchanged.
        var ts = t.ToString().PadLeft(2, '0');
        var log = $"{date} [{p}:{ts}] [{level}] -- {padTag} {message}";
        try
        {
            logQueue?.Add(log);
        }
        catch (InvalidOperationException)
        {
            // The queue is being replaced while the log is cleared; drop this entry.
        }
    }

    private readonly string padTag = tag.PadRight(30);

    #region FileLogger

    /// <summary>
    /// Holds at most 1024 entries; Add blocks when the queue is full until the writer catches up.
    /// </summary>
    private static BlockingCollection<string>? logQueue = new(1024);
    private static Task? logTask = Task.Run(ProcessLogQueue);

    private static void ProcessLogQueue()
    {
        if (logQueue == null) return;
        using var w = File.AppendText(LogFile);
        w.AutoFlush = true;
        foreach (var log in logQueue.GetConsumingEnumerable())
            w.WriteLine(log);
    }

    public static string LogFile => Path.Combine(Microsoft.Maui.Storage.FileSystem.CacheDirectory, "fenlazo.log");

    public static void ClearLog()
    {
        logQueue?.CompleteAdding();
        // Waiting lets the writer finish the remaining entries and dispose the file before it is
        // deleted.
        logTask?.Wait();
        if (File.Exists(LogFile))
            File.Delete(LogFile);
        if (logQueue != null)
        {
            logQueue = new BlockingCollection<string>(1024);
            logTask = Task.Run(ProcessLogQueue);
        }
    }

    #endregion
}
