/*
 * Counts how many records fell into each operating mode for one source type, hour-day code and
 * link, and turns those counts into fractions of the total. The constructor takes the key fields
 * from the first record and counts it, so the total is never zero when fractions are computed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace fendavia.MOVESDataImport
{
    public class MOVESOPMode
    {
        ~MOVESOPMode()
        {
            
        }

        private int miSourceTypeID = -1;
        private int miHourDay = -1;
        private int miLinkID = -1;
        private long mlCount = 0;
        private Hashtable maOPModes = new Hashtable();

        public MOVESOPMode(MOVES pMoves)
        {
            miSourceTypeID = pMoves.SourceTypeID;
            miHourDay = pMoves.HourDay;
            miLinkID = pMoves.LinkID;
            Append(pMoves);
        }
        public bool Append(MOVES pMoves)
        {
            mlCount++;
            int iOPMode = pMoves.OperatingModeID;
            if (maOPModes.ContainsKey(iOPMode))
            {
                // The first count is stored as a boxed int and later counts as long;
                // Convert.ToInt64 reads either.
                long lCount = Convert.ToInt64(maOPModes[iOPMode]);
                lCount++;
                maOPModes.Remove(iOPMode);
                maOPModes.Add(iOPMode, lCount);
            }
            else
            {
                maOPModes.Add(iOPMode, 1);
            }
            return true;
        }

        /// <summary>
        /// Emits one line per requested process ID for each mode seen, so the fractions for each
        /// process sum to 1; 3 of 4 records in mode 11 give 0.75. Mode order follows the table's
        /// enumeration.
        /// </summary>
        public List<string> OPMode(List<int> aPolProcessIDs)
        {
            List<string> oSummary = new List<string>();
            for (int i = 0; i < aPolProcessIDs.Count; i++)
            {
                int iPolProcessID = aPolProcessIDs[i];
                foreach (object iOPMode in maOPModes.Keys)
                {
                    string sResult = "";
                    sResult += miSourceTypeID;
                    sResult += "," + miHourDay;
                    sResult += "," + miLinkID;
                    sResult += "," + iPolProcessID;
                    sResult += "," + iOPMode;
                    long lCount = Convert.ToInt64(maOPModes[iOPMode]);
                    sResult += "," + (1.0 * lCount / mlCount).ToString(System.Globalization.CultureInfo.InvariantCulture); // opModeFraction
                    oSummary.Add(sResult);
                }
            }
            return oSummary;
        }
    }
}
