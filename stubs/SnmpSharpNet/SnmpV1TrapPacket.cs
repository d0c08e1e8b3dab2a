// Stand-in for the SnmpSharpNet package, which no registry here serves: only what network.cs calls.
namespace SnmpSharpNet
{
    /// <summary>
    /// An SNMPv1 trap message: SEQUENCE { version 0, community, Trap-PDU }, the Trap-PDU holding
    /// enterprise, agent address, generic and specific trap, time stamp and the variable bindings.
    /// </summary>
    public class SnmpV1TrapPacket : SnmpPacket
    {
        public Pdu Pdu { get; private set; }

        /// <summary>
        /// Decodes the first length bytes of buffer; throws when they hold no SNMPv1 trap.
        /// </summary>
        public void decode(byte[] buffer, int length)
        {
            int pos = 0;
            int end = ReadHeader(buffer, ref pos, length, TagSequence);
            if (ReadInteger(buffer, ref pos, end) != (int)SnmpVersion.Ver1)
            {
                throw new System.FormatException("SNMP: no version 1 message");
            }
            pos = ReadHeader(buffer, ref pos, end, TagOctetString);     // community

            end = ReadHeader(buffer, ref pos, end, (byte)PduType.Trap);
            pos = ReadHeader(buffer, ref pos, end, TagObjectId);        // enterprise
            pos = ReadHeader(buffer, ref pos, end, TagIpAddress);       // agent address
            ReadInteger(buffer, ref pos, end);                          // generic trap
            ReadInteger(buffer, ref pos, end);                          // specific trap
            pos = ReadHeader(buffer, ref pos, end, TagTimeTicks);       // time stamp

            Pdu pdu = new Pdu(PduType.Trap);
            int listEnd = ReadHeader(buffer, ref pos, end, TagSequence);
            while (pos < listEnd)
            {
                int bindingEnd = ReadHeader(buffer, ref pos, listEnd, TagSequence);
                pos = ReadHeader(buffer, ref pos, bindingEnd, TagObjectId);
                pdu.VbList.Add(new Vb { Value = ReadValue(buffer, ref pos, bindingEnd) });
            }
            Pdu = pdu;
        }
    }
}
