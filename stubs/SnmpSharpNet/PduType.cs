// Stand-in for the SnmpSharpNet package, which no registry here serves: only what network.cs calls.
namespace SnmpSharpNet
{
    /// <summary>
    /// The kind of a PDU, by its BER tag.
    /// </summary>
    public enum PduType : byte
    {
        Get = 0xA0,
        Set = 0xA3,
        Trap = 0xA4
    }
}
