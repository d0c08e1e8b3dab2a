using System;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// Tone-hole compensation: one integer per bank, as a THC line of the rule file holds them.
    /// </summary>
    public class thc : ICloneable
    {
        public int[] Values { get; set; } = new int[(int)windladeEnums.EWINDMODUL.E_WNROFBANKS];

        public object Clone()
        {
            return new thc { Values = (int[])Values.Clone() };
        }
    }
}
