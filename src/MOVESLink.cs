/*
 * Accumulates the trajectory records that share an hour and link into one summary row. The
 * constructor takes the identifying fields, length and description from the first record and then
 * appends that record, so the count is at least 1 and the averages never divide by zero. Later
 * records only add to the count, to the speed and grade sums and to the set of distinct vehicle
 * IDs. LinkHour renders the totals as one CSV line.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace fendavia.MOVESDataImport
{
    public class MOVESLink
    {
        ~MOVESLink()
        {

        }
        private int miHighwayID = -1;
        private int miLinkID = -1;
        private int miCountyID = -1;
        private int miZoneID = -1;
        private int miRoadTypeID = -1;
        private double mdLinkLength = 0;
        private double mdTotalSpeed = 0;
        private double mdTotalGrade = 0;
        private string msDescription = "";
        private long mlCount = 0;
        /// <summary>
        /// Contains scans the whole list, so each append costs time in proportion to the number of
        /// distinct vehicles already seen.
        /// </summary>
        private System.Collections.ArrayList maVehicleIDs = new ArrayList();

        public MOVESLink(MOVES pMoves)
        {
            miHighwayID = pMoves.HighwayID;
            miLinkID = pMoves.LinkID;
            miCountyID = pMoves.CountyID;
            miZoneID = pMoves.ZoneID;
            miRoadTypeID = pMoves.RoadTypeID;
            mdLinkLength = pMoves.LinkLength;
            msDescription = pMoves.Description;
            Append(pMoves);
        }

        public bool Append(MOVES pMoves)
        {
            mlCount++;
            if (!maVehicleIDs.Contains(pMoves.VehicleID))
            {
                maVehicleIDs.Add(pMoves.VehicleID);
            }
            mdTotalGrade += pMoves.Grade;
            mdTotalSpeed += pMoves.Speed;
            return true;
        }

        public string LinkHour()
        {
            string sResult = "";
            sResult += miLinkID;
            sResult += "," + miCountyID;
            sResult += "," + miZoneID;
            sResult += "," + miRoadTypeID;
            sResult += "," + mdLinkLength.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Column order is link, county, zone, road type, length, distinct vehicle count,
            // average speed, description and average grade, with numbers in the invariant culture.
            sResult += "," + maVehicleIDs.Count;
            sResult += "," + AverageSpeed.ToString(System.Globalization.CultureInfo.InvariantCulture);
            sResult += "," + msDescription.Replace(',',' '); // this is so the CSV is not hacked by people 
                // that use commas in their link descriptions
            sResult += "," + AverageGrade.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sResult;
        }

        public double AverageGrade
        {
            get { return mdTotalGrade / mlCount; }
        }
        public double AverageSpeed
        {
            get { return mdTotalSpeed / mlCount; }
        }
    }
}
