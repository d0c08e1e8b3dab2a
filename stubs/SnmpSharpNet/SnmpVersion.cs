// Stand-in for the SnmpSharpNet package, which no registry here serves: only what network.cs calls.
namespace SnmpSharpNet
{
    /// <summary>
    /// The protocol version as it stands in the message.
    /// </summary>
    public enum SnmpVersion
    {
        Ver1 = 0
    }
}
