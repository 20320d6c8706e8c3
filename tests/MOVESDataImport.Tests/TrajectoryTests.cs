/*
 * Checks Trajectory.Populate, which parses one comma-separated trajectory row against a table of
 * source use types. It checks the operating mode the row gets and the errors a malformed row
 * raises.
 */
using System;
using System.Collections;
using Xunit;

namespace fendavia.MOVESDataImport.Tests
{
    public class TrajectoryTests
    {
        static Hashtable SourceUseTypes()
        {
            Hashtable pSourceUseTypeHashtable = new Hashtable();
            // Populate looks up each row's source type ID in this table, so an ID other than 21 or
            // 62 fails, as 99 does below.
            pSourceUseTypeHashtable.Add(21, new MOVESSourceUseType(21, 20, "Passenger Car", 0.156461, 0.002001, 0.000492, 1.4788, 1.4788));
            pSourceUseTypeHashtable.Add(62, new MOVESSourceUseType(62, 60, "Combination Long-haul Truck", 1.47389, 0, 0.003681, 24.419, 17.1));
            return pSourceUseTypeHashtable;
        }

        [Theory]
        [InlineData("20,-4,21", 0)]      // braking
        [InlineData("0.5,0,21", 1)]      // idle
        [InlineData("10,2,21", 13)]      // VSP about 3.26 kW/t below 25 mph
        [InlineData("60,0.5,62", 37)]    // VSP about 12.3 kW/t at 50 mph and over
        public void OperatingModeID_FromSpeedAccelerationAndSourceType(string sSpeedAccelSource, int iOPMode)
        {
            string[] a = sSpeedAccelSource.Split(',');
            Trajectory oTrajectory = new Trajectory();
            // For "10,2,21" the row becomes "1,Main St,1,0,10,2,0,0.5,21,4": speed and
            // acceleration fill the fifth and sixth fields and the source type the ninth, with
            // grade 0 and road type 4.
            oTrajectory.Populate("1,Main St,1,0," + a[0] + "," + a[1] + ",0,0.5," + a[2] + ",4", SourceUseTypes(), 5, 6073, 60730);
            Assert.Equal(iOPMode, oTrajectory.OperatingModeID);
        }

        [Theory]
        [InlineData("1,Main St,1,0,10,2,0,0.5,21", "Invalid Trajectory line format")]
        [InlineData("1,Main St,1,0,10,fast,0,0.5,21,4", "Accel value 'fast' not valid")]
        [InlineData("1,Main St,1,0,10,2,0,0.5,99,4", "Source Use Type record for ID '99'")]
        public void Populate_RejectsBadLine(string sLine, string sMessage)
        {
            // Assert.Throws needs the exact type Exception, not a subclass, and the check on the
            // message is only a substring match.
            Exception ex = Assert.Throws<Exception>(() => new Trajectory().Populate(sLine, SourceUseTypes(), 5, 6073, 60730));
            Assert.Contains(sMessage, ex.Message);
        }
    }
}
