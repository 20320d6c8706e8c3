/*
 * Holds a county's ID, zone ID, county name and state name as mutable values, and builds a
 * combined label from the two names.
 */
namespace fendavia.MOVESDataImport
{
	public class CountyItem
	{
		string msCountyName;        
		string msStateName;
        int miCountyID;
        int miZoneID;

        public CountyItem(int iCountyID, int iZoneID, string sCountyName, string sStateName)
		{
            miCountyID = iCountyID;
            miZoneID = iZoneID;
            msCountyName = sCountyName; 
            msStateName = sStateName;
		}


        public int CountyID
        {
            get { return miCountyID; }
            set { miCountyID = value; }
        }
        public int ZoneID
        {
            get { return miZoneID; }
            set { miZoneID = value; }
        }
        
		/// <summary>
		/// Read-only and rebuilt on every read, so it follows later changes to StateName or
		/// CountyName; state "Ohio" and county "Franklin" give "Ohio, Franklin".
		/// </summary>
		public string Name
		{
            get { return msStateName + ", " + msCountyName; }
		}
        public string CountyName
        {
            get { return msCountyName; }
            set { msCountyName = value; }
        }
        public string StateName
        {
            get { return msStateName; }
            set { msStateName = value; }
        }
	}
}
