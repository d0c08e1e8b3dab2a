namespace WindGUIv4.UTILITIES
{
    /// <summary>
    /// Modus of a rule and of the module, written to the rule file as its integer; a new rule
    /// starts at E_MOD_0.
    /// </summary>
    public enum EMODUS
    {
        E_MOD_0,
        E_MOD_1,
        E_MOD_2
    }
}
