namespace WindGUIv4.UTILITIES
{
    /// <summary>
    /// Play mode of a rule, written to the rule file as the digit 0, 1 or 2.
    /// </summary>
    public enum EPLAYMODE
    {
        E_PLY_0,
        E_PLY_1,
        E_PLY_2
    }
}
