/*
 * Holds thirteen labeled boolean flags, all created switched on, in an observable collection so a
 * bound view can list and toggle them. Each named property maps to one fixed position in that list
 * and returns null when the list is shorter than that position. The index a property reads must
 * stay in step with the order of entries in the constructor, where each Id is one higher than its
 * index.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace WindladenGUI.LOGIC
{
    public class CheckboxListViewModel
    {
        /// <summary>
        /// Only a getter, so the collection instance is fixed after construction. Items can still
        /// be added, removed or reordered, and that shifts what each named property returns.
        /// </summary>
        public ObservableCollection<BoolWrapper> Checkboxes { get; }

        public BoolWrapper pdAi
        {
            get
            {
                // A count of zero means index 0 is absent; returning null here avoids the
                // out-of-range exception that indexing would throw.
                if (Checkboxes.Count <= 0)
                    return null;
                return Checkboxes[0];
            }
        }

        public BoolWrapper pdAr
        {
            get
            {
                if (Checkboxes.Count <= 1)
                    return null;
                return Checkboxes[1];
            }
        }

        public BoolWrapper pdAs
        {
            get
            {
                if (Checkboxes.Count <= 2)
                    return null;
                return Checkboxes[2];
            }
        }

        public BoolWrapper pdAd
        {
            get
            {
                if (Checkboxes.Count <= 3)
                    return null;
                return Checkboxes[3];
            }
        }



        /// <summary>
        /// Each property from here on uses the same guard, checking Count &lt;= n before reading
        /// index n.
        /// </summary>
        public BoolWrapper pdTi
        {
            get
            {
                if (Checkboxes.Count <= 4)
                    return null;
                return Checkboxes[4];
            }
        }

        public BoolWrapper pdTr
        {
            get
            {
                if (Checkboxes.Count <= 5)
                    return null;
                return Checkboxes[5];
            }
        }

        public BoolWrapper pdTs
        {
            get
            {
                if (Checkboxes.Count <= 6)
                    return null;
                return Checkboxes[6];
            }
        }

        public BoolWrapper pdTd
        {
            get
            {
                if (Checkboxes.Count <= 7)
                    return null;
                return Checkboxes[7];
            }
        }

        /// <summary>
        /// Example: with only 8 entries, Count &lt;= 8 holds, so this returns null rather than
        /// reading index 8.
        /// </summary>
        public BoolWrapper pdLinear
        {
            get
            {
                if (Checkboxes.Count <= 8)
                    return null;
                return Checkboxes[8];
            }
        }


        public BoolWrapper irsd
        {
            get
            {
                if (Checkboxes.Count <= 9)
                    return null;
                return Checkboxes[9];
            }
        }

        public BoolWrapper timing
        {
            get
            {
                if (Checkboxes.Count <= 10)
                    return null;
                return Checkboxes[10];
            }
        }

        public BoolWrapper velocity
        {
            get
            {
                if (Checkboxes.Count <= 11)
                    return null;
                return Checkboxes[11];
            }
        }

        /// <summary>
        /// This is the last position; index 12 holds the entry with Id 13.
        /// </summary>
        public BoolWrapper dynamicParam
        {
            get
            {
                if (Checkboxes.Count <= 12)
                    return null;
                return Checkboxes[12];
            }
        }


        /// <summary>
        /// Checkboxes is assigned here, so it is never null by the time any getter runs.
        /// </summary>
        public CheckboxListViewModel()
        {
            // Entry order sets the index each named property reads: position k holds Id k+1 and
            // the label matching that property's name. Every Value starts true.
            Checkboxes = new ObservableCollection<BoolWrapper>()
            {
                  new BoolWrapper() { Id = 1, Label = "pdAi", Value = true },
                  new BoolWrapper() { Id = 2, Label = "pdAr", Value = true },
                  new BoolWrapper() { Id = 3, Label = "pdAs", Value = true },
                  new BoolWrapper() { Id = 4, Label = "pdAd", Value = true },
                  new BoolWrapper() { Id = 5, Label = "pdTi", Value = true },
                  new BoolWrapper() { Id = 6, Label = "pdTr", Value = true },
                  new BoolWrapper() { Id = 7, Label = "pdTs", Value = true },
                  new BoolWrapper() { Id = 8, Label = "pdTd", Value = true },
                  new BoolWrapper() { Id = 9, Label = "pdLinear", Value = true },
                  new BoolWrapper() { Id = 10, Label = "irsd", Value = true },
                  new BoolWrapper() { Id = 11, Label = "timing", Value = true },
                  new BoolWrapper() { Id = 12, Label = "velocity", Value = true },
                  new BoolWrapper() { Id = 13, Label = "dynamicParam", Value = true }
                };
        }
    }
}
