/*
 * Tests FileLogger writing to log.txt under Application.persistentDataPath. Lines logged before
 * init or after destroy never reach the file. Between those calls, lines from a worker thread and
 * the main thread all arrive once sumbLogFile has run. The main thread's lines must keep their
 * order, and an error's stack trace goes on the line after it.
 */
using System;
using System.IO;
using System.Threading;
using MonoScript.Framework.Helper;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FileLoggerTests
    {
        static string read(string file)
        {
            // Opens with ReadWrite sharing so the file can be read while the logger may still hold
            // it open.
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs))
                return sr.ReadToEnd();
        }

        [Fact]
        public void LinesFromTwoThreadsReachTheFile()
        {
            // A fresh directory under the temp path for each run, so earlier output cannot satisfy
            // the checks.
            string dir = Path.Combine(Path.GetTempPath(), "filelog-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "log.txt");
            Application.persistentDataPath = dir;
            // Before init, neither log nor sumbLogFile creates the directory.
            FileLogger.log("early", "", LogType.Log);
            FileLogger.sumbLogFile();
            Assert.False(Directory.Exists(dir));

            FileLogger.init();
            try
            {
                var worker = new Thread(() => { for (int i = 0; i < 50; i++) FileLogger.log("worker " + i, "st", LogType.Warning); });
                worker.Start();
                for (int i = 0; i < 50; i++)
                    FileLogger.log("main " + i, "", LogType.Log);
                FileLogger.log("boom", "at X.y()\n", LogType.Error);
                worker.Join();
                FileLogger.sumbLogFile();

                string[] lines = read(file).Split('\n', StringSplitOptions.RemoveEmptyEntries);
                // The warnings' stack text "st" never appears as a line of its own.
                Assert.DoesNotContain("st", lines);
                int last = -1;
                for (int i = 0; i < 50; i++)
                {
                    // Worker lines only need to be present; main-thread lines must also appear in
                    // increasing position.
                    Assert.Contains(lines, l => l.EndsWith("[Warning] worker " + i));
                    int at = Array.FindIndex(lines, l => l.EndsWith("[Log] main " + i));
                    Assert.True(at > last);
                    last = at;
                }
                int err = Array.FindIndex(lines, l => l.EndsWith("[Error] boom"));
                // The error's stack follows on the next line, its trailing newline removed by the
                // split.
                Assert.Equal("at X.y()", lines[err + 1]);
            }
            finally
            {
                FileLogger.destroy();
            }
            // After destroy, a logged line must not reach the file.
            FileLogger.log("late", "", LogType.Log);
            FileLogger.sumbLogFile();
            FileLogger.destroy();
            Assert.DoesNotContain("late", read(file));
            Directory.Delete(dir, true);
        }
    }
}
