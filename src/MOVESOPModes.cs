/*
 * Routes each record to a MOVESOPMode keyed by source type, hour-day code and link, creating one
 * on first sight and appending to it afterwards. OPModes and IDs return the live table and its
 * keys.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace fendavia.MOVESDataImport
{
    public class MOVESOPModes
    {
        ~MOVESOPModes()
        { }
        private Hashtable mpOPModes = new Hashtable();

        public MOVESOPModes()
        { }

        public bool Add(MOVES pMOVES)
        {
            long lSourceTypeID = pMOVES.SourceTypeID;
            long lHourDay = pMOVES.HourDay;
            long lLinkID = pMOVES.LinkID;
            // Source type 21, hour-day 85 and link 1001 give "21|85|1001"; OPMode finds an entry
            // only when given a string of this form.
            string sKey = lSourceTypeID + "|" + lHourDay + "|" + lLinkID;
            MOVESOPMode pMOVESOPMode = null;
            if (mpOPModes.ContainsKey(sKey))
            {
                pMOVESOPMode = (MOVESOPMode)mpOPModes[sKey];
                pMOVESOPMode.Append(pMOVES);
                mpOPModes.Remove(sKey);
            }
            else
            {
                pMOVESOPMode = new MOVESOPMode(pMOVES);
            }
            mpOPModes[sKey] = pMOVESOPMode;
            return true;
        }

        public MOVESOPMode OPMode(object oKey)
        {
            if (!mpOPModes.ContainsKey(oKey))
            {
                return null;
            }
            MOVESOPMode pMOVESOPMode = (MOVESOPMode)mpOPModes[oKey];
            return pMOVESOPMode;
        }

        public Hashtable OPModes
        {
            get { return mpOPModes; }
        }

        public System.Collections.ICollection IDs
        {
            get { return mpOPModes.Keys; }
        }

    }
}
