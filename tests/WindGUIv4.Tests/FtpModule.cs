/*
 * Starts a local FTP server process for one test class and serves a new temporary folder from it.
 * The constructor blocks until port 21 accepts a TCP connection, trying up to 100 times 100 ms
 * apart, which is about ten seconds before it throws. Tests read and write Folder directly to
 * check what a transfer put on the server or took from it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace WindGUIv4.Tests
{
    /// <summary>
    /// The module's FTP server for the tests: Debian's pyftpdlib on 127.0.0.1 port 21 with the
    /// credentials that fileAction sends, serving a fresh temporary folder.
    /// </summary>
    public sealed class FtpModule : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process _server;

        public FtpModule()
        {
            Directory.CreateDirectory(Folder);
            _server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p 21 -u \"<FTP_USER>\" -P \"<FTP_PASSWORD>\" -d \"" + Folder + "\" -w")
            { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected, so it is drained with an empty handler. A redirected
            // stream that is never read can fill its buffer and stall the server process.
            _server.ErrorDataReceived += (s, e) => { };
            _server.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", 21))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("pyftpdlib did not start");
        }

        public void Dispose()
        {
            // Killing the process and then waiting for it to exit frees port 21 before the fixture
            // is gone.
            _server.Kill();
            _server.WaitForExit();
        }
    }
}
