namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// Whether the module's global all-notes-off is in use; the settings file writes Inactive as
    /// true.
    /// </summary>
    public class GlobalAllNotesOff
    {
        public enum GlobalAllNotesOffEnum
        {
            Inactive,
            Active
        }

        public GlobalAllNotesOffEnum Selected { get; set; }

        public GlobalAllNotesOff Clone()
        {
            return (GlobalAllNotesOff)MemberwiseClone();
        }
    }
}
