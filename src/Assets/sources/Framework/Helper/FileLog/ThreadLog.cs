using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Sylania;
using UnityEngine;

namespace Assets.sources.Framework.Helper.FileLog
{
    /// <summary>
    /// Writes log lines to Application.persistentDataPath/log.txt on its own thread. log may be
    /// called from any thread; lines are queued and written in the order they were queued.
    /// </summary>
    public class ThreadLog
    {
        public const string LogFileName = "log.txt";

        private Queue<string> _lines = new Queue<string>();
        private object _writeLock = new object();
        private StreamWriter _writer;
        private Thread _thread;
        private bool _running;

        public string logPath { get; private set; }

        /// <summary>
        /// Opens the log file, emptying an older one, and starts the writer thread.
        /// </summary>
        public void init()
        {
            logPath = Application.persistentDataPath + "/" + LogFileName;
            DirectoryUtils.CreateDirectoryForFile(logPath);
            FileStream stream = new FileStream(logPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            _writer = new StreamWriter(stream, new UTF8Encoding(false));
            _running = true;
            _thread = new Thread(run);
            _thread.IsBackground = true;
            _thread.Name = "ThreadLog";
            _thread.Start();
        }

        /// <summary>
        /// Queues one line; the stack trace is kept for errors, asserts and exceptions only.
        /// </summary>
        public void log(string condition, string stackTrace, LogType type)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0} [{1}] {2}", DateTime.Now.ToString("HH:mm:ss.fff"), type, condition);
            if (type != LogType.Log && type != LogType.Warning && !string.IsNullOrEmpty(stackTrace))
            {
                sb.AppendLine();
                sb.Append(stackTrace.TrimEnd());
            }
            lock (_lines)
            {
                if (!_running)
                    return;
                _lines.Enqueue(sb.ToString());
                Monitor.Pulse(_lines);
            }
        }

        /// <summary>
        /// Writes out every queued line on the calling thread and flushes, so the file is complete.
        /// </summary>
        public void sumbLogFile()
        {
            writeQueued();
        }

        /// <summary>
        /// Stops the thread, writes what is left and closes the file; later calls do nothing.
        /// </summary>
        public void destroy()
        {
            lock (_lines)
            {
                if (!_running)
                    return;
                _running = false;
                Monitor.Pulse(_lines);
            }
            _thread.Join();
            writeQueued();
            lock (_writeLock)
            {
                _writer.Close();
                _writer = null;
            }
        }

        private void run()
        {
            while (true)
            {
                lock (_lines)
                {
                    while (_running && _lines.Count == 0)
                        Monitor.Wait(_lines);
                    if (!_running)
                        return;
                }
                writeQueued();
            }
        }

        private void writeQueued()
        {
            lock (_writeLock)
            {
                if (_writer == null)
                    return;
                while (true)
                {
                    string line;
                    lock (_lines)
                    {
                        if (_lines.Count == 0)
                            break;
                        line = _lines.Dequeue();
                    }
                    _writer.WriteLine(line);
                }
                _writer.Flush();
            }
        }
    }
}
