namespace WindGUIv4.UTILITIES
{
    /// <summary>
    /// Dynamic of a pipe's ramp (in) and damp (out).
    /// </summary>
    public enum EDYNAMIC
    {
        E_DINLINEAR,
        E_DOUTLINEAR
    }
}
