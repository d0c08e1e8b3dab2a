using System;

namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// One flag per bank, as a NOTEOFF line of the rule file holds them; used for NoteStrict and
    /// AllNotesOff and exported to and imported from the settings file.
    /// </summary>
    public class boolProperty : ICloneable
    {
        public bool[] Values { get; set; } = new bool[(int)windladeEnums.EWINDMODUL.E_WNROFBANKS];

        /// <summary>
        /// Takes every flag of the other set.
        /// </summary>
        public void setAll(boolProperty other)
        {
            Values = (bool[])other.Values.Clone();
        }

        public object Clone()
        {
            return new boolProperty { Values = (bool[])Values.Clone() };
        }
    }
}
