/*
 * Receives SNMP version 1 traps from a module over UDP and turns them into PipePlayed events.
 * StartTrapReceiver binds a socket to port 162 on all local addresses, and
 * RegisterReceiveOperation arms one asynchronous receive into a fresh buffer. ReceiveCallback
 * decodes the datagram, raises PipePlayed with the first variable's integer value or "Ping", then
 * re-arms, so at most one receive is pending at a time. Setting _socket to null ends the cycle.
 * CurrentPipe separately reports pipe changes through PropertyChanged, using the pipe number as
 * the property name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SnmpSharpNet;
using IpAddress = SnmpSharpNet.IpAddress;

namespace WindladenGUI.LOGIC
{
    // base class for network, all network related variables should be initialized here!
    public class network : windladeEnums, INotifyPropertyChanged
    {
        private bool conStat;
        private string _routingStr;
        private int _var;
        public string _boardName;
        public string _modulChestName;
        public int _hexSwVal;      // hex-switch position
        public string _firmware;
        public int _gettedPlayedData;
        public int _gettedRamp;
        public int _gettedDamp;
        public int _gettedModus;
        public thc _gettedTHC;
        private boolProperty _gettedNoteStrict;
        private boolProperty _gettedAllNoteOff;
        public ruleDataGrid _gettedRule;
        public bool isConnected
        {
            get
            {
                return conStat;
            }
            set
            {
                if (conStat = value)
                {
                    conStat = value;
                }
            }
        }


        public class isRoutingOK
        {
            public isRoutingOK()
            {
                status = false;
            }
            public bool status { get; set; }
        }
        private isRoutingOK _routeTest;
        



        private paramDataSet gettedParamSet;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised from inside ReceiveCallback with the decoded trap value as PropertyName, on
        /// whatever thread completed the receive, not necessarily the UI thread.
        /// </summary>
        public event PropertyChangedEventHandler PipePlayed;
        public event PropertyChangedEventHandler ConnectionStatus;
        private void OnPipePlayed(string data)
        {
            if (PipePlayed != null)
            {
                PipePlayed(this, new PropertyChangedEventArgs(data));
            }
        }

        /// <summary>
        /// PropertyName here carries the pipe number as text rather than a property name; see
        /// CurrentPipe.
        /// </summary>
        private void OnPropertyChanged(string pipeNo)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(pipeNo));
            }
        }

        private Pdu _pduG_ModulName = new Pdu(PduType.Get);
        private Pdu _pduG_Firmware = new Pdu(PduType.Get);
        private Pdu _pduS_TrapAddr = new Pdu(PduType.Set);

        public network()
        {
            _routeTest = new isRoutingOK();
            _gettedRule = new ruleDataGrid();
            _routingStr = "";
            _gettedNoteStrict = new boolProperty();
            _gettedAllNoteOff = new boolProperty();
            gettedParamSet = new paramDataSet();
            _gettedTHC = new thc();
            isConnected = false;
            _group = "0.0.0.0";
            _ownIpAddr = "127.0.0.1";
            _socket = null;
            _agentParam = null;
            _currentPipe = 0;
            _modulChestName = "new";
        }

        private int _currentPipe;



        // UDP Receiver
        private string _ownIpAddr;                    // own ip address for registering routing
        private string _group;                        // address that traps are taken from (any)
        private AgentParameters _agentParam;          // agent parameter community vers
        private UdpTarget _target;                    // target (port)
        protected Socket _socket;                      // socket which is used for receiving events (traps)
        protected byte[] _inbuffer;                    // buffer for received event codes
        private IpAddress _peer;
        protected IPEndPoint _modulIP;                 // type of IP endpoint

        /// <summary>
        /// Opens the UDP socket for the module's traps on port 162 of every local address and arms
        /// the first receive. Returns false when the port cannot be opened.
        /// </summary>
        public bool StartTrapReceiver()
        {
            try
            {
                _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                _socket.Bind(new IPEndPoint(IPAddress.Any, 162));
            }
            catch (SocketException)
            {
                _socket.Close();
                _socket = null;
            }
            // Called even after a failed bind; with _socket null it returns false, which is how
            // that failure reaches the caller.
            return RegisterReceiveOperation();
        }

        public bool RegisterReceiveOperation()
        {
            if (_socket == null)
            {
                return false;
            }
            try
            {
          
                // The endpoint only seeds the ref argument; the sender's real address is read back
                // in ReceiveCallback through EndReceiveFrom.
                _modulIP = new IPEndPoint(IPAddress.Any, 0);
                _modulIP.Address = System.Net.IPAddress.Parse(_group);

                // Create buffer and receive raw bytes.
                EndPoint tempRemoteEp = _modulIP;
                // A new 65536-byte buffer per receive covers the largest possible UDP datagram;
                // ReceiveCallback reads this field, so it must not be replaced before that packet
                // is parsed.
                _inbuffer = new byte[65536];

                _socket.BeginReceiveFrom(_inbuffer, 0, 65536, SocketFlags.None, ref tempRemoteEp, ReceiveCallback, _socket);
            }
            catch
            {
     
                // set _socket to null for failed start
                _socket.Close();
                // Nulling the field also stops any pending callback from re-arming, since
                // ReceiveCallback returns early on a null _socket.
                _socket = null;
            }

            if (_socket == null)
            {
                return false;
            }

            return true;
        }

        protected delegate void PostAsyncMessageDelegate(string msg);

        private void ReceiveCallback(IAsyncResult result)
        {
            Socket rsocket = (Socket)result.AsyncState;
            _modulIP = new IPEndPoint(IPAddress.Any, 0);
            _modulIP.Address = System.Net.IPAddress.Parse(_group);
            int cnt;
            try
            {
                EndPoint tempRemoteEp = _modulIP;
                cnt = rsocket.EndReceiveFrom(result, ref tempRemoteEp);
                _modulIP = (IPEndPoint)tempRemoteEp;
            }
            catch
            {
                // Reached when the socket was closed or the receive failed; -1 routes to the
                // re-arm branch below.
                cnt = -1;
            }

            // A null _socket means the receiver was shut down, so the cycle ends here without
            // re-arming.
            if (_socket == null)
            {
                return;
            }

            // Zero or negative counts, including the failed receive above, carry nothing to parse,
            // so a fresh receive is armed instead.
            if (cnt <= 0)
            {
                RegisterReceiveOperation();
                return;
            }

            // Stays -1 when the header can't be read, so malformed packets fail the version check
            // and are dropped.
            int version = -1;
            
            try
            {
                version = SnmpPacket.GetProtocolVersion(_inbuffer, cnt);
            }
            catch
            {
            }

            // Only version 1 traps are decoded; packets of any other version are ignored but are
            // still followed by a re-arm.
            if (version == (int)SnmpVersion.Ver1)
            {
                // Parse SNMP Version 1 TRAP packet
                SnmpV1TrapPacket trap = new SnmpV1TrapPacket();

                try
                {
                    trap.decode(_inbuffer, cnt);
                }
                catch
                {
                    trap = null;
                }

                // Each link of the chain is checked because a decoded trap may carry no PDU or an
                // empty variable list; only the first variable is used.
                if (trap != null && trap.Pdu != null && trap.Pdu.VbList != null && trap.Pdu.VbList.Count > 0
                    && trap.Pdu.VbList[0].Value != null)
                {
                    int data;
                    // The value is read through its text form, so non-numeric values raise
                    // nothing. For example, a value of 12 raises PipePlayed with "12", while 1337
                    // raises "Ping".
                    if (int.TryParse(trap.Pdu.VbList[0].Value.ToString(), out data))
                    {
                        if (data == 1337)
                        {
                            OnPipePlayed("Ping");
                        }
                        else
                        {
                            OnPipePlayed(data.ToString());
                        }
                    }
                }
            }

            // restart receive cycle
            RegisterReceiveOperation();
        }

        public int CurrentPipe
        {
            get
            {
                return _currentPipe;
            }
            set
            {
                // Only a real change raises the event: setting 12 twice in a row raises
                // PropertyChanged with "12" once.
                if (_currentPipe != value)
                {
                    _currentPipe = value;
                    OnPropertyChanged(value.ToString());

                }
            }
        }
    }
}
