using WindGUIv4.UTILITIES;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// Dynamic of a pipe's ramp and damp.
    /// </summary>
    public class @dynamic
    {
        public EDYNAMIC Ramp { get; set; }
        public EDYNAMIC Damp { get; set; }
    }
}
