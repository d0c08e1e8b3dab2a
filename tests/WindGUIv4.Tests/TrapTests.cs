/*
 * Tests of the network class's trap receiver on UDP port 162, fed with real SNMPv1 traps from the
 * snmptrap tool, and of the CurrentPipe notification. receiver lets each test close the port it
 * opened, because port 162 cannot be bound twice at once. A trap's value reaches the test as the
 * PropertyName of PipePlayed, so 42 arrives as "42".
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using WindladenGUI.LOGIC;
using Xunit;

namespace WindGUIv4.Tests
{
    public class TrapTests
    {
        /// <summary>
        /// The program's network, closed again after the test so that the next one can open port
        /// 162.
        /// </summary>
        private class receiver : network, IDisposable
        {
            public void Dispose()
            {
                // The socket is taken out of the field before Close. A second Dispose then finds
                // null and does nothing.
                Socket socket = _socket;
                _socket = null;
                socket?.Close();
            }
        }

        /// <summary>
        /// The module's stand-in: Debian's snmptrap sends a real SNMPv1 trap whose first variable
        /// binding is the given INTEGER.
        /// </summary>
        private static void sendTrap(int value)
        {
            ProcessStartInfo start = new ProcessStartInfo("snmptrap",
                "-v 1 -c public 127.0.0.1:162 '' 127.0.0.1 6 1 '' 1.3.6.1.4.1.1 i " + value) { UseShellExecute = false };
            using (Process process = Process.Start(start))
            {
                // Waiting for the exit and checking the code makes a failed send fail here, not
                // later as a timeout.
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void TrapsFromTheModuleRaisePipePlayed()
        {
            using (receiver network = new receiver())
            {
                // Events may come from the receiver's own thread. A BlockingCollection lets the
                // test wait for them with a timeout.
                var played = new BlockingCollection<string>();
                network.PipePlayed += (sender, e) => played.Add(e.PropertyName);
                Assert.True(network.StartTrapReceiver());

                sendTrap(42);
                string pipe;
                Assert.True(played.TryTake(out pipe, 10000));
                Assert.Equal("42", pipe);

                using (UdpClient udp = new UdpClient())
                {
                    // This datagram is only four bytes and is not a complete trap. It is sent
                    // before a second real trap.
                    udp.Send(new byte[] { 0x30, 0x03, 0x02, 0x01 }, 4, "127.0.0.1", 162);
                }
                sendTrap(1337);
                Assert.True(played.TryTake(out pipe, 10000));
                // After the short datagram and the second trap, one event named "Ping" arrives and
                // no other follows within 500 ms.
                Assert.Equal("Ping", pipe);
                Assert.False(played.TryTake(out pipe, 500));
            }
        }

        [Fact]
        public void ReceivingNeedsAnOpenedSocket()
        {
            // A network whose receiver was never started has no socket, and registering a receive
            // returns false.
            Assert.False(new network().RegisterReceiveOperation());
        }

        [Fact]
        public void CurrentPipeTellsOfANewPipeOnly()
        {
            var network = new network();
            var names = new List<string>();
            network.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            // Setting the same pipe twice raises PropertyChanged once. Its name is the pipe number
            // "25", not the property name.
            network.CurrentPipe = 25;
            network.CurrentPipe = 25;
            Assert.Equal(new[] { "25" }, names);
        }
    }
}
