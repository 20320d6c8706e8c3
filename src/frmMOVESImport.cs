/*
 * Converts a comma-separated trajectory file into MOVES-style link and operating-mode CSV files
 * through a dialog. The constructor fills the format and day lists with fixed entries, then loads
 * three lookup CSVs from the application folder: source use types go into a hashtable, counties
 * into the county combo box, and pollutant/process pairs into a multi-select list. When Import is
 * pressed, btnOK_Click reads every choice through the form's properties and hands them to
 * ProcessTrajectoryFile. That method feeds each trajectory row through one reused Trajectory
 * object into a link-hour aggregator and an op-mode aggregator. It then writes one LINK_HOUR file
 * per reported hour and a single OP_MODE file; any exception is shown in a message box and the
 * form stays open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace fendavia.MOVESDataImport
{
    public partial class frmMOVESImport : Form
    {
        /// <summary>
        /// MOVESSourceUseType records keyed by SourceTypeID, filled once by PopulateSourceUseType
        /// and passed unchanged to Trajectory.Populate for every trajectory row. It stays empty if
        /// SourceUseType.csv is missing, because that case only shows a message.
        /// </summary>
        System.Collections.Hashtable pSourceUseTypeHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Exceptions raised while parsing any lookup file are not caught here, so a malformed
        /// lookup file makes construction of the form fail.
        /// </summary>
        public frmMOVESImport(string sAppPath)
        {
            InitializeComponent();

            cbxImportFormat.Items.Clear();
            // Trajectory is the only format offered, and its ID 1 is the value btnOK_Click
            // switches on, so a new format needs both an entry here and a case there.
            cbxImportFormat.Items.Add(new ListItem(1, "Trajectory"));
            cbxImportFormat.ValueMember = "ID"; 
            cbxImportFormat.DisplayMember = "Name"; 
            cbxImportFormat.SelectedIndex = 0;

            cbxDay.Items.Clear();
            // The IDs 5 and 2 are what DayID returns and what reaches Trajectory.Populate; the
            // names are only display text.
            cbxDay.Items.Add(new ListItem(5,"Weekday"));
            cbxDay.Items.Add(new ListItem(2, "Weekend"));
            cbxDay.ValueMember = "ID"; 
            cbxDay.DisplayMember = "Name";
            cbxDay.SelectedIndex = 0;

            // Each loader shows an error box and returns when its file is missing, so the later
            // loaders still run.
            PopulateSourceUseType(sAppPath + "/SourceUseType.csv");
            PopulateCounties(sAppPath + "/MOVEScounties.csv");
            PopulatePolProcess(sAppPath + "/PollutantProcessAssoc.csv");
        }

        /// <summary>
        /// Reads a header whose column count is checked, then one record per line, converting each
        /// field in turn and storing the record in pSourceUseTypeHashtable. Integer columns are
        /// parsed with the current culture, decimal columns with the invariant culture, so a value
        /// such as "0.156" reads the same on any locale. The first field that fails to convert
        /// throws an exception quoting its value.
        /// </summary>
        public void PopulateSourceUseType(string sSourceUseTypeFileName)
        {
            if (!File.Exists(sSourceUseTypeFileName))
            {
                MessageBox.Show("Source Use Type file '" + sSourceUseTypeFileName + "' does not exist", "MOVES", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.IO.StreamReader oFile = System.IO.File.OpenText(sSourceUseTypeFileName);
            string strLine = oFile.ReadLine();

            if (strLine == null)
            {
                throw new Exception("Failed to read field headers");
            }

            // Expects fields in the form of:
            //   SourceTypeID,
            //   HPMSVtypeID,
            //   SourceTypeName,
            //   RollingTermA,
            //   RotatingTermB,
            //   DragTermC,
            //   sourceMass,
            //   fixedMassFactor
            string[] fields = strLine.Split(new char[] { ',' });
            // Only the number of header columns is checked, not their names; any eight
            // comma-separated words pass.
            int iFields = 8;
            if (iFields != fields.GetLength(0)) { throw new Exception("Invalid Source Use Type file line format"); }

            strLine = oFile.ReadLine();

            lbxPollutantProcess.Items.Clear();
            while (strLine != null)
            {
                // Parse row
                fields = strLine.Split(new char[] { ',' });
                // Fields are split on every comma with no quote handling, so a source type name
                // containing a comma shifts the later columns; columns after the eighth are
                // ignored.
                int iSourceTypeID = -1;
                try
                {
                    iSourceTypeID = System.Convert.ToInt32(fields[0]);
                }
                catch
                {
                    throw new Exception("Source Type ID '" + fields[0].ToString() + " not valid");
                }
                int iHPMSVtypeID = -1;
                try
                {
                    iHPMSVtypeID = System.Convert.ToInt32(fields[1]);
                }
                catch
                {
                    throw new Exception("HPMS VType ID '" + fields[1].ToString() + " not valid");
                }
                string sSourceTypeName = "";
                try
                {
                    sSourceTypeName = fields[2].ToString();
                }
                catch
                {
                    throw new Exception("HPMS VType ID '" + fields[1].ToString() + " not valid");
                }
                double dRollingTermA = 0;
                try
                {
                    dRollingTermA = System.Convert.ToDouble(fields[3], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new Exception("Rolling Term A '" + fields[3].ToString() + " not valid");
                }
                double dRotatingTermB = 0;
                try
                {
                    dRotatingTermB = System.Convert.ToDouble(fields[4], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new Exception("Rotating Term B '" + fields[4].ToString() + " not valid");
                }
                double dDragTermC = 0;
                try
                {
                    dDragTermC = System.Convert.ToDouble(fields[5], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new Exception("Drag Term C '" + fields[5].ToString() + " not valid");
                }
                double dSourceMass = 0;
                try
                {
                    dSourceMass = System.Convert.ToDouble(fields[6], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new Exception("Source Mass '" + fields[6].ToString() + " not valid");
                }
                double dFixedMassFactor = 0;
                try
                {
                    dFixedMassFactor = System.Convert.ToDouble(fields[7], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new Exception("Fixed Mass Factor '" + fields[7].ToString() + " not valid");
                }

                MOVESSourceUseType oI = new MOVESSourceUseType(iSourceTypeID, iHPMSVtypeID, sSourceTypeName,
                    dRollingTermA, dRotatingTermB, dDragTermC, dSourceMass, dFixedMassFactor);

                // Hashtable.Add throws ArgumentException on a repeated key, so each SourceTypeID
                // may appear only once in the file.
                pSourceUseTypeHashtable.Add(oI.SourceTypeID, oI);

                // Read next line and repeat
                strLine = oFile.ReadLine();
            }
            oFile.Close();

        }

        /// <summary>
        /// Loads the counties file into the county combo box, one CountyItem per data line, after
        /// the same missing-file and header-count checks as the other loaders.
        /// </summary>
        public void PopulateCounties(string sCountyFileName)
        {
            if (!File.Exists(sCountyFileName))
            {
                MessageBox.Show("MOVES Counties file '" + sCountyFileName + "' does not exist", "MOVES", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.IO.StreamReader oFile = System.IO.File.OpenText(sCountyFileName);
            string strLine = oFile.ReadLine();

            if (strLine == null)
            {
                throw new Exception("Failed to read field headers");
            }

            // Expects fields in the form of:
            //   stateName,
            //   countyName,
            //   countyID,
            //   zoneID
            string[] fields = strLine.Split(new char[] { ',' });
            // As with the other loaders, only the header's column count is compared.
            int iFields = 4;
            if (iFields != fields.GetLength(0)) { throw new Exception("Invalid MOVES Counties file line format"); }

            strLine = oFile.ReadLine();

            lbxPollutantProcess.Items.Clear();
            while (strLine != null)
            {
                // Parse row
                fields = strLine.Split(new char[] { ',' });
                string sStateName = "";
                try
                {
                    sStateName = fields[0].ToString();
                }
                catch
                {
                    throw new Exception("State Name '" + fields[0].ToString() + " not valid");
                }
                string sCountyName = "";
                try
                {
                    sCountyName = fields[1].ToString();
                }
                catch
                {
                    throw new Exception("County Name '" + fields[1].ToString() + " not valid");
                }
                int iCountyID = -1;
                try
                {
                    iCountyID = System.Convert.ToInt32(fields[2]);
                }
                catch
                {
                    throw new Exception("County ID '" + fields[2].ToString() + " not valid");
                }
                int iZoneID = -1;
                try
                {
                    iZoneID = System.Convert.ToInt32(fields[3]);
                }
                catch
                {
                    throw new Exception("Zone ID '" + fields[3].ToString() + " not valid");
                }

                // The file's column order is state, county, countyID, zoneID, while the CountyItem
                // constructor takes the two IDs first and the names after.
                CountyItem oI = new CountyItem(iCountyID, iZoneID, sCountyName, sStateName);

                cbxCounty.Items.Add(oI);

                // Read next line and repeat
                strLine = oFile.ReadLine();
            }
            oFile.Close();

            // ZoneID is the value member, while the CountyID and ZoneID properties read both
            // numbers directly from the selected CountyItem.
            cbxCounty.ValueMember = "ZoneID";
            cbxCounty.DisplayMember = "Name";
            // Selects the first entry so CountyID and ZoneID have a selection even if the user
            // never touches the box.
            cbxCounty.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the pollutant list from the pollutant/process association file. Only columns 0, 2
        /// and 4 are used; processID and pollutantID in columns 1 and 3 are never parsed.
        /// </summary>
        public void PopulatePolProcess(string sPPFileName)
        {
            if (!File.Exists(sPPFileName))
            {
                MessageBox.Show("Pollutant Process Association file '" + sPPFileName + "' does not exist", "MOVES", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            System.IO.StreamReader oFile = System.IO.File.OpenText(sPPFileName);
            string strLine = oFile.ReadLine();

            if (strLine == null)
            {
                throw new Exception("Failed to read field headers");
            }

            // Expects fields in the form of:
            //   polProcessID,
            //   processID,
            //   processName,
            //   pollutantID,
            //   pollutantName

            string[] fields = strLine.Split(new char[] { ',' });
            int iFields = 5;
            if (iFields != fields.GetLength(0)) { throw new Exception("Invalid Pollutant Process Association file line format"); }

            strLine = oFile.ReadLine();

            // Clearing here removes anything already in the list, so only rows from this file
            // remain.
            lbxPollutantProcess.Items.Clear();
            while (strLine != null)
            {
                // Parse row
                fields = strLine.Split(new char[] { ',' });
                int iPollutantProcessID = 0;
                try
                {
                    iPollutantProcessID = System.Convert.ToInt32(fields[0]);
                }
                catch
                {
                    throw new Exception("PolProcessID '" + fields[0].ToString() + " not valid");
                }
                string sProcessName = "";
                try
                {
                    sProcessName = fields[2].ToString();
                }
                catch
                {
                    throw new Exception("ProcessName '" + fields[2].ToString() + " not valid");
                }
                string sPollutantName = "";
                try
                {
                    sPollutantName = fields[4].ToString();
                }
                catch
                {
                    throw new Exception("PollutantName '" + fields[4].ToString() + " not valid");
                }

                // Example: the row "201,1,Running,2,CO" yields ID 201 shown as "CO / Running
                // (201)"; the ID in the text keeps pairs with equal names distinguishable.
                ListItem oI = new ListItem(iPollutantProcessID, sPollutantName + " / " + sProcessName + " (" + iPollutantProcessID.ToString() + ")");

                lbxPollutantProcess.Items.Add(oI);

                // Read next line and repeat
                strLine = oFile.ReadLine();
            }
            oFile.Close();

            lbxPollutantProcess.ValueMember = "ID";
            lbxPollutantProcess.DisplayMember = "Name";
            // Starts with one item selected, so PolProcessIDs is not empty unless the user
            // deselects everything.
            lbxPollutantProcess.SelectedIndex = 0;
        }
 
        /// <summary>
        /// Collects the ID of every selected item in the order SelectedItems reports them, and
        /// returns an empty list when nothing is selected. Each item must be a ListItem or the cast
        /// throws.
        /// </summary>
        public System.Collections.Generic.List<int> PolProcessIDs
        {
            get
            {
                System.Collections.Generic.List<int> aPolProcessID = new System.Collections.Generic.List<int>();
                foreach (object oSelected in lbxPollutantProcess.SelectedItems)
                {
                    ListItem oI = (ListItem)oSelected;
                    aPolProcessID.Add(oI.ID);
                }
                return aPolProcessID;
            }
        }

        /// <summary>
        /// Casts the selected item, relying on the constructor having selected index 0.
        /// </summary>
        public int ImportFormatID
        {
            get 
            {
                ListItem oI = (ListItem)(cbxImportFormat.SelectedItem);
                return oI.ID;
            }
        }

        /// <summary>
        /// The browse button and typed text both end up in this box; nothing checks that the file
        /// exists until ProcessTrajectoryFile opens it.
        /// </summary>
        public string ImportFilename
        {
            get
            {
                return tbxImportFile.Text;
            }
            set
            {
                tbxImportFile.Text = value;
            }
        }

        /// <summary>
        /// Returns 5 for Weekday or 2 for Weekend, per the items added in the constructor.
        /// </summary>
        public int DayID
        {
            get
            {
                ListItem oI = (ListItem)(cbxDay.SelectedItem);
                return oI.ID;
            }
        }

        /// <summary>
        /// Reads from the same selected CountyItem as ZoneID, so in btnOK_Click both numbers come
        /// from one line of the counties file.
        /// </summary>
        public int CountyID
        {
            get
            {
                CountyItem oI = (CountyItem)(cbxCounty.SelectedItem);
                return oI.CountyID;
            }
        }

        public int ZoneID
        {
            get
            {
                CountyItem oI = (CountyItem)(cbxCounty.SelectedItem);
                return oI.ZoneID;
            }
        }

        /// <summary>
        /// Joined with "/" and a file name in CreateLinkHourCSV and CreateOPModeCSV; nothing checks
        /// here that the folder exists.
        /// </summary>
        public string ExportFolder
        {
            get
            {
                return tbxExportFolder.Text;
            }
            set
            {
                tbxExportFolder.Text = value;
            }
        }

        public string ExportBasename
        {
            get
            {
                return tbxExportBasename.Text;
            }
            set
            {
                tbxExportBasename.Text = value;
            }
        }

        /// <summary>
        /// Only a non-Cancel result copies the chosen path into the import box, so cancelling keeps
        /// the previous text.
        /// </summary>
        private void btnImportFile_Click(object sender, EventArgs e)
        {
            FileDialog dialog = new OpenFileDialog();
            DialogResult returnKey = dialog.ShowDialog();

            // if we canceled out -- wait patiently for them to try again...
            if (returnKey == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            ImportFilename = dialog.FileName;
        }

        /// <summary>
        /// Same pattern as btnImportFile_Click: cancelling leaves the folder box unchanged.
        /// </summary>
        private void btnExportFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            DialogResult returnKey = dialog.ShowDialog();

            // if we canceled out -- wait patiently for them to try again...
            if (returnKey == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            ExportFolder = dialog.SelectedPath;
        }

        /// <summary>
        /// Every input is read through the properties before dispatch, so a failed cast or missing
        /// selection lands in the catch below as a message box, with the form still open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                int iFormatID = ImportFormatID;
                string sImportFilename = ImportFilename;
                int iDayID = DayID;
                int iCountyID = CountyID;
                int iZoneID = ZoneID;
                string sExportFolder = ExportFolder;
                string sExportBasename = ExportBasename;
                System.Collections.Generic.List<int> aPolProcessID = PolProcessIDs;

                switch (iFormatID)
                {
                    case 1: // Trajectory file
                        // A false result means the user declined to overwrite the OP mode file;
                        // returning without Close leaves the dialog up so the folder or basename
                        // can be changed.
                        if (!ProcessTrajectoryFile(pSourceUseTypeHashtable, sImportFilename, iDayID, iCountyID, iZoneID,
                            aPolProcessID, sExportFolder, sExportBasename))
                        {
                            return;
                        }

                        MessageBox.Show("Import file '" + sImportFilename + "' successfully exported", "MOVES", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        break;

                }    

                // Reached after a successful export, and also for any format ID without a case,
                // which closes the dialog without exporting.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MOVES", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel and makes it the form's
        /// CancelButton, so pressing Escape reaches this handler too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Works in two passes: read and aggregate every trajectory row, then write the output
        /// files. Returns false only when the overwrite prompt is declined; every other failure is
        /// an exception for the caller. The pSourceUseTypeHashtable parameter hides the field of
        /// the same name, and btnOK_Click passes that field.
        /// </summary>
        private bool ProcessTrajectoryFile(System.Collections.Hashtable pSourceUseTypeHashtable, string sTrajectoryFilename, int iDayID, int iCountyID, int iZoneID, 
            System.Collections.Generic.List<int> aPolProcessID, string sMOVESFolder, string sMOVESBasename)
        {
            try
            {
                // Check in case file already exists
                string sOPModeFileName = sMOVESFolder + "/OP_MODE_" + sMOVESBasename + "_SHORT.csv";
                // Only the OP mode file is checked; the LINK_HOUR files are later created with
                // File.CreateText, which replaces existing files without asking. This name must
                // match the one built in CreateOPModeCSV.
                if (System.IO.File.Exists(sOPModeFileName))
                {
                    DialogResult ret = MessageBox.Show("OP Mode Export file '" + sOPModeFileName + "' already exists. Overwrite?", "MOVES", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.No == ret)
                    {
                        return false;
                    }
                }


                frmProgressBar oFrm = new frmProgressBar("Importing Trajectory file...");

                oFrm.Show();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Open input file
                System.IO.StreamReader oFile = System.IO.File.OpenText(sTrajectoryFilename);
                string strLine = oFile.ReadLine();

                if (strLine == null)
                {
                    throw new Exception("Failed to read field headers");
                }

                // Expect first row to contain headers in form of:
                //   time, 
                //   timeProp, 
                //   linkID, 
                //   Link_Length,
                //   Link_Volume,
                //        vehID, 
                //         Spd, 
                //        road, 
                //        tpFr, 
                //        Acc
                string[] fields = strLine.Split(new char[] { ',' });
                // Only the ten-column count is checked here; Trajectory.Populate receives the
                // whole raw line and does the column parsing.
                int iFields = 10;
                if (iFields != fields.GetLength(0)) { throw new Exception("Invalid header format"); }

                // One Trajectory instance is refilled by Populate for every row and handed to both
                // aggregators right after, so each Add call sees the current row's values.
                Trajectory oTrajectory = new Trajectory();
                MOVESLinkHours oMOVESLinkHours = new MOVESLinkHours();
                MOVESOPModes oMOVESOPModes = new MOVESOPModes();

                // Pull next row of data
                strLine = oFile.ReadLine();

                // lCnt counts every data line, blank ones included, and is incremented before
                // parsing, so it is the 1-based data line number: the third line after the header
                // is reported as "Line #3". The progress bar advances at counts 0, 1000, 2000 and
                // so on.
                long lCnt = 0;
                while (strLine != null)
                {
                    // Reporting each line might be inefficient
                    if (lCnt % 1000 == 0)
                    {
                        oFrm.Increment();
                    }
                    lCnt++;

                    // Whitespace-only lines are skipped but still counted.
                    if (strLine.Trim().Length > 0)
                    {
                        // Parse the row
                        try
                        {
                            oTrajectory.Populate(strLine, pSourceUseTypeHashtable, iDayID, iCountyID, iZoneID);
                        }
                        catch (Exception ex)
                        {
                            // The reader and progress window are closed here before rethrowing
                            // with the line number prefixed, because the code after the loop that
                            // would close them is skipped.
                            oFile.Close();
                            oFrm.Close();
                            throw new Exception("Line #" + lCnt + ": " + ex.Message);
                        }
                        oMOVESLinkHours.Add(oTrajectory);
                        oMOVESOPModes.Add(oTrajectory);
                    }

                    // Pull next row of data
                    strLine = oFile.ReadLine();
                }
                oFile.Close();
                oFrm.Close();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;


                // Create a separate file for each Hour
                long lSize = 0;
                long lProg = 0;
                // Each hour the link aggregator reports gets its own file and progress window.
                // With 4 links, the bar is set to 0, 25, 50 and 75 as rows are written; an hour
                // with no links skips the loop, so lSize is never zero in the division.
                foreach (object oHour in oMOVESLinkHours.Hours)
                {
                    int iHour = System.Convert.ToInt32(oHour);

                    oFrm = new frmProgressBar("Exporting LinkHour " + iHour.ToString() + " file...");

                    oFrm.Show();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // The writer comes back with its header already written and is closed after
                    // the last link row.
                    System.IO.StreamWriter hourFile = CreateLinkHourCSV(sMOVESFolder, sMOVESBasename, iHour);
                    System.Collections.Hashtable hLinks = oMOVESLinkHours.Links(iHour);

                    lSize = hLinks.Keys.Count;
                    lProg = 0;
                    foreach (object oLinkID in hLinks.Keys)
                    {
                        oFrm.SetProgress(System.Convert.ToInt32(lProg * 100 / lSize));
                        lProg++;

                        MOVESLink oL = (MOVESLink)hLinks[oLinkID];
                        string sRow = oL.LinkHour();
                        hourFile.WriteLine(sRow);
                    }
                    hourFile.Close();
                    oFrm.Close();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }



                oFrm = new frmProgressBar("Exporting OPMode file...");

                oFrm.Show();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Create a big master OPMode file
                System.IO.StreamWriter oFileWriter = CreateOPModeCSV(sMOVESFolder, sMOVESBasename);

                // Same percentage scheme as the hour loop; an empty ID collection skips the loop
                // and the division.
                lSize = oMOVESOPModes.IDs.Count;
                lProg = 0;
                foreach (object oID in oMOVESOPModes.IDs)
                {
                    oFrm.SetProgress(System.Convert.ToInt32(lProg * 100 / lSize));
                    lProg++;
  
                    MOVESOPMode oOPMode = oMOVESOPModes.OPMode(oID);
                    // Each op mode object receives the selected pollutant-process IDs and returns
                    // finished CSV lines, written in the order returned.
                    System.Collections.Generic.List<string> aRow = oOPMode.OPMode(aPolProcessID);

                    for (int i = 0; i < aRow.Count; i++)
                    {
                        oFileWriter.WriteLine(aRow[i]);
                    }
                }
                oFileWriter.Close();
                oFrm.Close();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;



            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Resets the cursor on every path, including the declined overwrite and exceptions
                // rethrown from inside.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            return true;
        }

        /// <summary>
        /// Example: folder "C:\out", basename "run1" and hour 7 give
        /// "C:\out/LINK_HOUR_run1_HOUR7.csv"; Windows accepts the mixed separators. The caller owns
        /// the returned writer and must close it.
        /// </summary>
        public System.IO.StreamWriter CreateLinkHourCSV(string sFolder, string sBasename, int iHour)
        {
            string sFilename = sFolder + @"/" + @"LINK_HOUR_" + sBasename + "_HOUR" + iHour.ToString() + ".csv";
            System.IO.StreamWriter oFileWriter = System.IO.File.CreateText(sFilename);

            // Create File Header;
            oFileWriter.WriteLine(@"linkID,countyID,zoneID,roadTypeID,linkLength,linkVolume,linkAvgSpeed,linkDescription,linkAvgGrade");

            return oFileWriter;
        }

        /// <summary>
        /// The same inputs give "C:\out/OP_MODE_run1_SHORT.csv", the name ProcessTrajectoryFile
        /// checks before asking to overwrite, so the two must change together.
        /// </summary>
        public System.IO.StreamWriter CreateOPModeCSV(string sFolder, string sBasename)
        {
            string sFilename = sFolder + @"/" + @"OP_MODE_" + sBasename + "_SHORT.csv";
            System.IO.StreamWriter oFileWriter = System.IO.File.CreateText(sFilename);

            // Create File Header;
            oFileWriter.WriteLine(@"sourceTypeID,hourDayID,linkID,polProcessID,opModeID,opModeFraction");

            return oFileWriter;
        }

    }

    /// <summary>
    /// Pairs a numeric ID with display text for the format, day and pollutant lists. ID and Name
    /// are looked up by string through ValueMember and DisplayMember, so renaming either property
    /// breaks those bindings without a compile error.
    /// </summary>
    public class ListItem
    {
        private string msName; private int miID;

        public ListItem(int iID, string sName)
        {
            miID = iID; msName = sName;
        }

        public int ID
        {
            get { return miID; }
            set { miID = value; }
        }

        public string Name
        {
            get { return msName; }
            set { msName = value; }
        }
    }
}
