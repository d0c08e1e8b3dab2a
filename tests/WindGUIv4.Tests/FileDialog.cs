using System;
using System.Diagnostics;
using System.Threading;

namespace WindGUIv4.Tests
{
    /// <summary>
    /// Answers the next file dialog with the given title as a person would, through xdotool on the
    /// X display that xvfb-run gives the tests: types the path and presses Return, or presses
    /// Escape when the path is null.
    /// </summary>
    internal static class FileDialog
    {
        /// <summary>
        /// Starts answering on a background thread; Dispose waits for the answer and rethrows what
        /// went wrong. The dialog itself must run on the test's own thread.
        /// </summary>
        public static IDisposable Answer(string title, string path)
        {
            return new answer(title, path);
        }

        private class answer : IDisposable
        {
            private readonly Thread _thread;
            private Exception _error;

            public answer(string title, string path)
            {
                _thread = new Thread(() =>
                {
                    try
                    {
                        xdotool("windowfocus --sync " + waitFor(title));
                        if (path != null)
                        {
                            xdotool("type --delay 20 \"" + path + "\"");
                        }
                        xdotool(path != null ? "key Return" : "key Escape");
                    }
                    catch (Exception e)
                    {
                        _error = e;
                    }
                }) { IsBackground = true };
                _thread.Start();
            }

            public void Dispose()
            {
                _thread.Join();
                if (_error != null)
                {
                    throw _error;
                }
            }
        }

        private static string waitFor(string title)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until)
            {
                string found = xdotool("search --onlyvisible --name \"^" + title + "$\"").Trim();
                if (found != "")
                {
                    Thread.Sleep(500);
                    return found.Split('\n')[0];
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException("no dialog \"" + title + "\"");
        }

        private static string xdotool(string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
