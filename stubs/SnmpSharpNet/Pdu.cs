// Stand-in for the SnmpSharpNet package, which no registry here serves: only what network.cs calls.
using System.Collections.Generic;

namespace SnmpSharpNet
{
    /// <summary>
    /// A protocol data unit: its type and its variable bindings.
    /// </summary>
    public class Pdu
    {
        public Pdu(PduType type)
        {
            Type = type;
        }

        public PduType Type { get; }

        public List<Vb> VbList { get; } = new List<Vb>();
    }
}
