namespace WindGUIv4.UTILITIES
{
    /// <summary>
    /// The banks of the wind chest, one for each of EWINDMODUL.E_WNROFBANKS; value 0 is bank A,
    /// which the rule file writes as the letter 'A'.
    /// </summary>
    public enum EBANK
    {
        E_BANK_A,
        E_BANK_B,
        E_BANK_C,
        E_BANK_D,
        E_BANK_E,
        E_BANK_F,
        E_BANK_G,
        E_BANK_H
    }
}
