namespace WindladenGUI.LOGIC
{
    /// <summary>
    /// One row of the module IP grid.
    /// </summary>
    public class IpGridData
    {
        public string IpModulInfo { get; set; }
    }
}
