/*
 * Groups four enumerations nested in one class. Three of them are numbered implicitly from zero in
 * declaration order, and the fourth sets fixed values. The static import lets code name the nested
 * enums without the class prefix.
 */
using static WindladenGUI.LOGIC.windladeEnums;

namespace WindladenGUI.LOGIC
{
    public class windladeEnums
    {
        /// <summary>
        /// Members take the values 0 through 35 in order, so inserting or reordering one shifts
        /// every later value wherever these numbers are stored or exchanged.
        /// </summary>
        public enum ECOMMAND
        {
            E_CPARAMETER,
            E_CDYNAMIC,
            E_CRULES,
            E_CMODUS,
            E_CCONFIGRST,
            E_CONFIGSAVE,
            E_CTONONOFF,
            E_CFIRMWARE,
            E_CBOARDNAME,
            E_CTRAPADDRESS,
            E_CCONNECTED,
            E_CPIPENO,
            E_CNOTESTRICTCNT,
            E_CALLNOTESOFF,
            E_CTHC,
            E_CDISBALEDYN,
            E_CDISABLEROUTINGS,
            E_CCALIBTONVAL,
            E_CCALIBMODE,
            E_CCALIBCHIRP,
            E_CGUIHP,
            E_CGUIVEL,
            E_CGUIPIPE,
            E_CGUIFASTDATA,
            E_CSERVICEROUTE,
            E_CHEXSWMODE,
            E_CMIDICHN,
            E_CFIRSTNOTE,
            E_CCHIRP_AUTOMODE,
            E_CCHIRPPOINT,
            E_CPLYMODE,
            E_CPROJECTNUMBER,
            E_CROUTINGVERSION,
            E_CCHESTNAME,
            E_CSINGLEMODUS,
            E_CHASVALIDROUTING,
        }

        /// <summary>
        /// Numbered 0 through 20 in declaration order, so E_AI is 0 and E_LINKNEE is 20.
        /// </summary>
        public enum EPARAMETER
        {
            E_AI,
            E_TI,
            E_AR,
            E_TR,
            E_AS,
            E_TS,
            E_AD,
            E_TD,
            E_STAKKATO,
            E_REPETITION,
            E_VELOMINON,
            E_VELOMAXON,
            E_PERKAMPLITUDE,
            E_CALIBRATIO,
            E_THC,
            E_VELMINOFF,
            E_VELMAXOFF,
            E_LINTHRESHOLD,
            E_LINOUTPUTMIN,
            E_LINOUTPUTMAX,
            E_LINKNEE,
        }

        /// <summary>
        /// Numbered 0 through 14, so E_RISSET, declared last, is 14.
        /// </summary>
        public enum ERULES
        {
            E_RSTOPPORT,
            E_RSTOPCHN,
            E_RSTOPNOTE,
            E_RRECVPORT,
            E_RRECVCHN,
            E_RSTARTNOTE,
            E_RENDNOTE,
            E_RBANKSTART,
            E_RBANKEND,
            E_RFIRST,
            E_RTRANS,
            E_RPLYMODE,
            E_RTHC,
            E_COMMENT,
            E_RISSET
        }

        /// <summary>
        /// Values are set explicitly, so reordering these members changes none of them;
        /// E_WNROFBANKS is 8 even though it is declared second.
        /// </summary>
        public enum EWINDMODUL
        {
                E_WNROFPIPES = 96,
                E_WNROFBANKS = 8,
                E_NROFRULES  = 64
        }

    }
}
