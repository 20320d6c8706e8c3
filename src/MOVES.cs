/*
 * Holds one vehicle trajectory sample and derives from it an hour bucket, an hour-day code,
 * vehicle specific power (VSP) and an operating mode bin. Trajectory.Populate fills a record from
 * one comma-separated line and from a table of source use types keyed by source type ID. It copies
 * in the vehicle's road-load terms and masses so that VSP can be computed. VSP feeds
 * OperatingModeID, and Hour feeds HourDay. All of these are recomputed on every read, so changing
 * Speed, Acceleration, Grade or the terms changes them at once.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace fendavia.MOVESDataImport
{
    public class MOVES
    {
        ~MOVES()
        {

        }
        protected MOVES()
        {

        }

        /// <summary>
        /// County and zone start at these fixed values and the ID fields start at -1; Populate
        /// overwrites county and zone with its arguments but does not assign HighwayID.
        /// </summary>
        private int miCountyID = 6073;
        private string msDescription = "";
        private int miHighwayID = -1;
        private int miLinkID = -1;
        private int miRoadTypeID = -1;
        private int miSourceTypeID = -1;
        private string msVehicleClass = "";
        private int miVehicleID = -1;
        private int miZoneID = 60730;
        private double mdAcceleration = 0;
        private int miDayID = 0;
        private double mdGrade = 0;
        private double mdLinkLength = 0;
        private double mdSpeed = 0;
        private int miTime = 0;

        /// <summary>
        /// Used only by VSP. FixedMassFactor is the divisor there, so these must be copied in
        /// before VSP or OperatingModeID is read, as Populate does from the source use type record.
        /// </summary>
        private double mdTermA = 0;
        private double mdTermB = 0;
        private double mdTermC = 0;
        private double mdSourceMass = 0;
        private double mdFixedMass = 0;
        private double mdVolume = 0.0;

        public double Acceleration
        {
            get { return mdAcceleration; }
            set { mdAcceleration = value; }
        }
        public int CountyID
        {
            get { return miCountyID; }
            set { miCountyID = value; }
        }
        public int DayID
        {
            get { return miDayID; }
            set { miDayID = value; }
        }
        public string Description
        {
            get { return msDescription; }
            set { msDescription = value; }
        }
        public double Grade
        {
            get { return mdGrade; }
            set { mdGrade = value; }
        }
        public int HighwayID
        {
            get { return miHighwayID; }
            set { miHighwayID = value; }
        }
        /// <summary>
        /// One-based hour from Time in seconds: truncation drops the fraction, so 0 to 3599 gives
        /// 1, 3600 gives 2 and 7199 still gives 2.
        /// </summary>
        public int Hour
        {
            get { return Convert.ToInt32(Math.Truncate((double)Time / 3600)) + 1; }
        }
        /// <summary>
        /// Tens hold the hour and units hold the day: Hour 8 with DayID 5 gives 85. The packing
        /// stays unambiguous only while DayID is 0 to 9.
        /// </summary>
        public int HourDay
        {
            get { return ((10 * Hour) + DayID); }
        }
        public int LinkID
        {
            get { return miLinkID; }
            set { miLinkID = value; }
        }
        public double LinkLength
        {
            get { return mdLinkLength; }
            set { mdLinkLength = value; }
        }
        /// <summary>
        /// Tests run in order: braking by scaled acceleration, then idle by speed, then a VSP band
        /// inside a speed band. Because braking is tested first, a hard deceleration is binned 0 at
        /// any speed. Each VSP reference recomputes the value.
        /// </summary>
        public int OperatingModeID
        {
            get
            {
                // Acceleration -3 scales to -2.045 and counts as braking, while -2.9 scales to
                // -1.977 and falls through to the speed tests.
                if (Acceleration * 0.6818 <= -2)
                {
                    return 0; // Braking
                }
                else if (0 <= Speed && Speed <= 1)
                {
                    return 1; // Idle
                }
                else if (1 < Speed && Speed < 25)
                {
                    // Speed above 1 and below 25 uses bands 3 wide up to 12: VSP 7.5 lies in 6 to
                    // 9 and gives 14, negative VSP gives 11, and 12 or more gives 16.
                    if (VSP < 0)
                    {
                        return 11; // Low Speed Coast
                    }
                    else if (0 <= VSP && VSP < 3)
                    {
                        return 12; // Low Speed Cruise
                    }
                    else if (3 <= VSP && VSP < 6)
                    {
                        return 13; // Low Speed Accelerate
                    }
                    else if (6 <= VSP && VSP < 9)
                    {
                        return 14; // Low Speed Accelerate
                    }
                    else if (9 <= VSP && VSP < 12)
                    {
                        return 15; // Low Speed Accelerate
                    }
                    else if (12 <= VSP)
                    {
                        return 16; // Low Speed Accelerate
                    }
                }
                else if (Speed < 50)
                {
                    // Any speed below 50 not caught above lands here, including negative speeds
                    // that are not braking. Bands are 3 wide up to 12 and 6 wide from there,
                    // giving 21 to 25 and 27 to 30.
                    if (VSP < 0)
                    {
                        return 21; // High Speed Coast
                    }
                    else if (0 <= VSP && VSP < 3)
                    {
                        return 22; // High Speed Low Cruise
                    }
                    else if (3 <= VSP && VSP < 6)
                    {
                        return 23; // High Speed Low Accelerate
                    }
                    else if (6 <= VSP && VSP < 9)
                    {
                        return 24; // High Speed Low Accelerate
                    }
                    else if (9 <= VSP && VSP < 12)
                    {
                        return 25; // High Speed Low Accelerate
                    }
                    else if (12 <= VSP && VSP < 18)
                    {
                        return 27; // High Speed Low Accelerate
                    }
                    else if (18 <= VSP && VSP < 24)
                    {
                        return 28; // High Speed Low Accelerate
                    }
                    else if (24 <= VSP && VSP < 30)
                    {
                        return 29; // High Speed Low Accelerate
                    }
                    else if (30 <= VSP)
                    {
                        return 30; // High Speed Low Accelerate
                    }
                }
                else if (Speed >= 50)
                {
                    // At 50 and above, every VSP below 6, negative included, gives 33; bands 6
                    // wide from 6 upward give 35 and 37 to 40.
                    if (VSP < 6)
                    {
                        return 33; // High Speed Cruise
                    }
                    else if (6 <= VSP && VSP < 12)
                    {
                        return 35; // High Speed Acceleration
                    }
                    else if (12 <= VSP && VSP < 18)
                    {
                        return 37; // High Speed Acceleration
                    }
                    else if (18 <= VSP && VSP < 24)
                    {
                        return 38; // High Speed Acceleration
                    }
                    else if (24 <= VSP && VSP < 30)
                    {
                        return 39; // High Speed Acceleration
                    }
                    else if (30 <= VSP)
                    {
                        return 40; // High Speed Acceleration
                    }
                }
                // Reached only when a Speed or VSP of NaN fails every comparison, such as 0/0 when
                // the terms and FixedMassFactor are all still 0. It shares the value 0 with
                // braking.
                return 0;
            }
        }
        public int RoadTypeID
        {
            get { return miRoadTypeID; }
            set { miRoadTypeID = value; }
        }
        public double Speed
        {
            get { return mdSpeed; }
            set { mdSpeed = value; }
        }
        public int SourceTypeID
        {
            get { return miSourceTypeID; }
            set { miSourceTypeID = value; }
        }
        public int Time
        {
            get { return miTime; }
            set { miTime = value; }
        }
        public string VehicleClass
        {
            get { return msVehicleClass; }
            // Stored trimmed, so the source type name copied by Populate loses its outer spaces;
            // assigning null throws here.
            set { msVehicleClass = value.Trim(); }
        }

        public double RollingTermA
        {
            get { return mdTermA; }
            set { mdTermA = value; }
        }

        public double RotatingTermB
        {
            get { return mdTermB; }
            set { mdTermB = value; }
        }

        public double DragTermC
        {
            get { return mdTermC; }
            set { mdTermC = value; }
        }

        public double SourceMass
        {
            get { return mdSourceMass; }
            set { mdSourceMass = value; }
        }

        public double FixedMassFactor
        {
            get { return mdFixedMass; }
            set { mdFixedMass = value; }
        }

        public int VehicleID
        {
            get { return miVehicleID; }
            set { miVehicleID = value; }
        }
        public double Volume
        {
            get { return mdVolume; }
            set { mdVolume = value; }
        }

        /// <summary>
        /// Computes A·v + B·v² + C·v³ + m·v·(a + g·sin θ) and divides it by FixedMassFactor, with θ
        /// the road angle whose tangent is Grade/100.
        /// </summary>
        public double VSP
        {
            get
            {
                // Converts miles per hour to metres per second and feet per second squared to
                // metres per second squared; Speed 30 gives about 13.41 m/s.
                double dSpeedMPS = (Speed * 0.44704);
                double dAccelerationMPS2 = (Acceleration * 0.3048);
                // Grade is a percentage: 5 becomes atan(0.05), whose sine is about 0.04994, so
                // gravity adds about 0.49 m/s² on that climb; a negative grade subtracts.
                double dVSP = ((mdTermA * dSpeedMPS)
                        + (mdTermB * System.Math.Pow(dSpeedMPS, 2))
                        + (mdTermC * System.Math.Pow(dSpeedMPS, 3))
                        + (mdSourceMass * dSpeedMPS * (dAccelerationMPS2 + 9.81 * System.Math.Sin(System.Math.Atan(Grade / 100))))) / mdFixedMass;
                return dVSP;
            }
        }

        public int ZoneID
        {
            get { return miZoneID; }
            set { miZoneID = value; }
        }

    }

    public class Trajectory : MOVES
    {
        public Trajectory()
        {
        }

        ~Trajectory()
        { }

        // Line format:
        // Link,Descr,VehID,Time,Speed,Accel,Grade,LinkLength,SourceTypeID,RoadTypeID
        public void Populate(string sLine, Hashtable pSourceUseTypeHashtable, int iDayID, int iCountyID, int iZoneID)
        {
            // Fields are assigned one at a time, so when a later field fails, the earlier
            // properties already hold this line's values and the object is left partly filled.
            try
            {
                string[] pVehTrajData = sLine.Split(',');
                // The split ignores quoting, so a comma inside the description also breaks the
                // count of ten and the line is rejected.
                if (pVehTrajData.GetLength(0) != 10)
                {
                    throw new System.Exception("Invalid Trajectory line format");
                }
                try
                {
                    // Each parse is wrapped so that a failure is rethrown with the raw field text.
                    // Integer fields use the current culture, while the double fields below use
                    // the invariant culture, so a dot is the decimal separator.
                    LinkID = Convert.ToInt32(pVehTrajData[0]);
                }
                catch
                {
                    throw new System.Exception("Link value '" + pVehTrajData[0].ToString() + "' not valid");
                }
                try
                {
                    Description = pVehTrajData[1].ToString();
                }
                catch
                {
                    throw new System.Exception("Description value '" + pVehTrajData[1].ToString() + "' not valid");
                }
                try
                {
                    VehicleID = Convert.ToInt32(pVehTrajData[2]);
                }
                catch
                {
                    throw new System.Exception("Vehicle ID value '" + pVehTrajData[2].ToString() + "' not valid");
                }
                try
                {
                    Time = Convert.ToInt32(pVehTrajData[3]);
                }
                catch
                {
                    throw new System.Exception("Time value '" + pVehTrajData[3].ToString() + "' not valid");
                }
                try
                {
                    Speed = Convert.ToDouble(pVehTrajData[4], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new System.Exception("Speed value '" + pVehTrajData[4].ToString() + "' not valid");
                }
                try
                {
                    Acceleration = Convert.ToDouble(pVehTrajData[5], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new System.Exception("Accel value '" + pVehTrajData[5].ToString() + "' not valid");
                }
                try
                {
                    Grade = Convert.ToDouble(pVehTrajData[6], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new System.Exception("Grade value '" + pVehTrajData[6].ToString() + "' not valid");
                }
                try
                {
                    LinkLength = Convert.ToDouble(pVehTrajData[7], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new System.Exception("Length value '" + pVehTrajData[7].ToString() + "' not valid");
                }
                try
                {
                    SourceTypeID = Convert.ToInt32(pVehTrajData[8]);
                }
                catch
                {
                    throw new System.Exception("Source Type value '" + pVehTrajData[8].ToString() + "' not valid");
                }
                try
                {
                    RoadTypeID = Convert.ToInt32(pVehTrajData[9]);
                }
                catch
                {
                    throw new System.Exception("Road Type value '" + pVehTrajData[9].ToString() + "' not valid");
                }
                MOVESSourceUseType pSourceUseType = null;
                try
                {
                    // The table must be keyed by boxed int to match SourceTypeID; a long or string
                    // key would not match. A missing key, or a value that is not a
                    // MOVESSourceUseType, is reported as an exception naming the ID.
                    if (!pSourceUseTypeHashtable.ContainsKey(SourceTypeID))
                    {
                        throw new System.Exception("No Source Use Type record for ID '" + SourceTypeID + "'");
                    }
                    pSourceUseType = (MOVESSourceUseType)pSourceUseTypeHashtable[SourceTypeID];
                }
                catch
                {
                    throw new System.Exception("Now Source Use Type record for ID '" + SourceTypeID + "'");
                }
                // Copies the name, road-load terms and masses that VSP and therefore
                // OperatingModeID need, then stamps the caller's day, county and zone on the
                // record.
                VehicleClass = pSourceUseType.SourceTypeName;
                RollingTermA = pSourceUseType.RollingTermA;
                RotatingTermB = pSourceUseType.RotatingTermB;
                DragTermC = pSourceUseType.DragTermC;
                SourceMass = pSourceUseType.SourceMass;
                FixedMassFactor = pSourceUseType.FixedMassFactor;
                DayID = iDayID;
                CountyID = iCountyID;
                ZoneID = iZoneID;
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
    }
}
