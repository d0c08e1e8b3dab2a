// Stand-in for the SnmpSharpNet package, which no registry here serves: only what network.cs calls.
namespace SnmpSharpNet
{
    /// <summary>
    /// Only named as the type of a field of network; nothing of it is called.
    /// </summary>
    public class IpAddress
    {
    }
}
