/*
 * Groups records into a two-level table that maps hour to link ID to MOVESLink. The first record
 * for a pair creates a MOVESLink, and later records are appended to it. Lookups return null rather
 * than throwing when an hour or link is absent. Hours exposes the live key collection, so calling
 * Add while enumerating it breaks the enumeration.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace fendavia.MOVESDataImport
{
    public class MOVESLinkHours
    {
        ~MOVESLinkHours()
        { }
        private Hashtable mpHours = new Hashtable();

        public MOVESLinkHours()
        { }

        public bool Add(MOVES pMOVES)
        {
            int iHour = pMOVES.Hour;
            Hashtable pLinks = null;
            if (mpHours.ContainsKey(iHour))
            {
                pLinks = (Hashtable)mpHours[iHour];
                mpHours.Remove(iHour);
            }
            else
            {
                pLinks = new Hashtable();
            }
            // Link IDs are stored as boxed long, so lookups must use a long key, as Link does; an
            // int key would not match.
            long lLinkID = pMOVES.LinkID;
            MOVESLink pLink = null;
            if (pLinks.ContainsKey(lLinkID))
            {
                pLink = (MOVESLink)pLinks[lLinkID];
                pLink.Append(pMOVES);
                pLinks.Remove(lLinkID);
            }
            else
            {
                pLink = new MOVESLink(pMOVES);
            }
            // Together with the removal above, this leaves the same entry under the same key; the
            // MOVESLink is updated in place either way.
            pLinks[lLinkID] = pLink;
            mpHours[iHour] = pLinks;
            return true;
        }

        public Hashtable Links(int iHour)
        {
            Hashtable pLinks = Hour(iHour);
            if (pLinks == null)
            {
                return null;
            }
            return pLinks;
        }

        public MOVESLink Link(int iHour, long lLinkID)
        {
            Hashtable pLinks = Hour(iHour);
            if (pLinks == null)
            {
                return null;
            }
            if (!pLinks.ContainsKey(lLinkID))
            {
                return null;
            }
            MOVESLink pLink = (MOVESLink)pLinks[lLinkID];
            return pLink;
        }

        public Hashtable Hour(int iHour)
        {
            if (!mpHours.ContainsKey(iHour))
            {
                return null;
            }
            return (Hashtable)mpHours[iHour];
        }

        public ICollection Hours
        {
            get { return mpHours.Keys; }
        }
    }
}
