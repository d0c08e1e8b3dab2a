// Stand-in for the SnmpSharpNet package, which no registry here serves: only what network.cs calls.
namespace SnmpSharpNet
{
    /// <summary>
    /// One variable binding's value: a number for INTEGER, Counter, Gauge and TimeTicks, text for
    /// OCTET STRING, the dotted identifier for an OID, null for NULL.
    /// </summary>
    public class Vb
    {
        public object Value { get; set; }
    }
}
