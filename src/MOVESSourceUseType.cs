/*
 * Read-only record of one source type's parameters, set once in the constructor and exposed
 * through getters with no setters. Trajectory.Populate looks a record up by SourceTypeID. It
 * copies the name, the three road-load terms, the source mass and the fixed mass factor into the
 * trajectory for the VSP calculation, but not HPMSVtypeID.
 */
using System.Windows.Forms;

namespace fendavia.MOVESDataImport
{
    public class MOVESSourceUseType
    {
        ~MOVESSourceUseType()
        { }

        private int miSourceTypeID = -1;
        private int miHPMSVtypeID = -1;
        private string msSourceTypeName = "";
        private double mdRollingTermA = 0;
        private double mdRotatingTermB = 0;
        private double mdDragTermC = 0;
        private double mdSourceMass = 0;
        private double mdFixedMassFactor = 0;

        public MOVESSourceUseType(int iSourceTypeID, int iHPMSVtypeID, string sSourceTypeName, double dRollingTermA, double dRotatingTermB, double dDragTermC, double dSourceMass, double dFixedMassFactor)
        {
            miSourceTypeID = iSourceTypeID;
            miHPMSVtypeID = iHPMSVtypeID;
            msSourceTypeName = sSourceTypeName;
            mdRollingTermA = dRollingTermA;
            mdRotatingTermB = dRotatingTermB;
            mdDragTermC = dDragTermC;
            mdSourceMass = dSourceMass;
            mdFixedMassFactor = dFixedMassFactor;
        }

        public int SourceTypeID
        {
            get { return miSourceTypeID; }
        }

        public int HPMSVtypeID
        {
            get { return miHPMSVtypeID; }
        }

        public string SourceTypeName
        {
            get { return msSourceTypeName; }
        }

        public double RollingTermA
        {
            get { return mdRollingTermA; }
        }

        public double RotatingTermB
        {
            get { return mdRotatingTermB; }
        }

        public double DragTermC
        {
            get { return mdDragTermC; }
        }

        public double SourceMass
        {
            get { return mdSourceMass; }
        }
        /// <summary>
        /// VSP divides by this value, so a 0 here makes every VSP for this source type infinite or
        /// NaN.
        /// </summary>
        public double FixedMassFactor
        {
            get { return mdFixedMassFactor; }
        }
    }
}
