// Stand-in for the SnmpSharpNet package, which no registry here serves: only what network.cs calls.
namespace SnmpSharpNet
{
    /// <summary>
    /// One variable binding's value: a number for INTEGER, Counter, Gauge and TimeTicks, text for
    /// OCTET STRING, null for NULL, and the bytes in hex for any other type.
    /// </summary>
    public class Vb
    {
        public object Value { get; set; }
    }
}
