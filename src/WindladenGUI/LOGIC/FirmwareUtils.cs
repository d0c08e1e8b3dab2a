using System;

namespace WindladenGUI.LOGIC
{
    public static class FirmwareUtils
    {
        /// <summary>
        /// Accepts only strings with exactly five '_'-separated parts, where parts 2 to 4 are
        /// integers.
        /// </summary>
        public static bool FwCheck(string FW)
        {
            // prüft ob das Format der Firmware Version stimmt
            if (string.IsNullOrEmpty(FW)) return false;

            var parts = FW.Split('_');
            if (parts.Length == 5 &&
                int.TryParse(parts[2], out var major) &&
                int.TryParse(parts[3], out var minor) &&
                int.TryParse(parts[4], out var patch))
            {
                // ersten beiden main Versionen unterstützt
                if (major == 5 || major == 6)
                {
                    // minimum supported version 5.5.23, minor and patch compared as one version
                    if (major == 6 || minor > 5 || (minor == 5 && patch >= 23))
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            return false;
        }
    }
}
