using System;
using WindGUIv4.UTILITIES;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// The modus the module runs in.
    /// </summary>
    public class modus : ICloneable
    {
        public EMODUS Selected { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
