/*
 * Drives the frmMOVESImport window end to end, building it from the build's output folder or from
 * a fresh temporary folder. The tests check the lists it fills from the data files, the message
 * boxes shown for missing files, closing on Cancel, and the import's output files. Modal message
 * boxes would block a test, so CloseMessageBoxes runs the action while a timer reads and answers
 * each box that appears. ImportForm writes a trajectory CSV to a temporary folder and points the
 * form's import and export properties at it before showing the form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests open forms: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fendavia.MOVESDataImport.Tests
{
    public class frmMOVESImportTests
    {
        // The build's output folder, as Program hands it on (Application.StartupPath)
        static readonly string msAppPath = AppDomain.CurrentDomain.BaseDirectory;

        // Runs act; every modal message box it shows is read and answered by a timer.
        static List<string> CloseMessageBoxes(Action act, DialogResult eAnswer = DialogResult.OK)
        {
            List<string> aTexts = new List<string>();
            // This is the Windows Forms timer, so it ticks on the UI thread. A modal message box
            // keeps pumping that thread's messages, so the tick still runs while act is blocked.
            Timer oTimer = new Timer();
            oTimer.Interval = 50;
            oTimer.Tick += (sender, e) =>
            {
                // The forms are copied into a list first, because answering a box closes it and
                // changes Application.OpenForms during the loop.
                foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (oForm.GetType().Name == "MessageBoxForm" && oForm.Visible)
                    {
                        // The box text is read by reflection from a private field of the message
                        // box form, so this works only with a WinForms implementation that has
                        // that form type and field.
                        aTexts.Add((string)oForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oForm));
                        // Setting DialogResult on a modal form closes it, and the Show call that
                        // act is blocked in returns eAnswer.
                        oForm.DialogResult = eAnswer;
                    }
                }
            };
            oTimer.Start();
            try
            {
                act();
            }
            finally
            {
                // Disposing stops the timer, so it cannot answer boxes raised after act returns.
                oTimer.Dispose();
            }
            return aTexts;
        }

        static T Find<T>(Form oForm, string sName) where T : Control
        {
            // The search takes in nested containers, and Single throws unless exactly one control
            // has the name.
            return (T)oForm.Controls.Find(sName, true).Single();
        }

        [Fact]
        public void Start_FillsListsFromShippedFiles()
        {
            using (frmMOVESImport oFrm = new frmMOVESImport(msAppPath))
            {
                Assert.Equal("MOVES Import", oFrm.Text);
                Assert.Equal(1, oFrm.ImportFormatID);
                Assert.Equal(5, oFrm.DayID);
                // The shipped county file gives five entries, including county 6073 in zone 60730.
                Assert.Equal(5, Find<ComboBox>(oFrm, "cbxCounty").Items.Count);
                Assert.Contains(Find<ComboBox>(oFrm, "cbxCounty").Items.Cast<CountyItem>(), oI => oI.CountyID == 6073 && oI.ZoneID == 60730);
                Assert.Equal(7, Find<ListBox>(oFrm, "lbxPollutantProcess").Items.Count);
                // Only one pollutant process is selected when the form opens.
                Assert.Single(oFrm.PolProcessIDs);
            }
        }

        [Fact]
        public void Start_ReportsMissingDataFiles()
        {
            // A new empty folder has none of the three data files.
            string sEmpty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            List<string> aTexts = CloseMessageBoxes(() => new frmMOVESImport(sEmpty).Dispose());
            // The constructor reports each missing file in its own box and carries on, so three
            // texts arrive in this order.
            Assert.Equal(3, aTexts.Count);
            Assert.Contains("SourceUseType.csv' does not exist", aTexts[0]);
            Assert.Contains("MOVEScounties.csv' does not exist", aTexts[1]);
            Assert.Contains("PollutantProcessAssoc.csv' does not exist", aTexts[2]);
        }

        [Fact]
        public void Cancel_ClosesWindow()
        {
            frmMOVESImport oFrm = new frmMOVESImport(msAppPath);
            // The form is shown modeless, so closing it through the cancel button also disposes
            // it, which the assertion relies on.
            oFrm.Show();
            ((Button)oFrm.CancelButton).PerformClick();
            Assert.True(oFrm.IsDisposed);
        }

        static frmMOVESImport ImportForm(string sTrajectory, out string sFolder)
        {
            // Each call gets its own random temporary folder, so the tests never share export
            // files.
            sFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            File.WriteAllText(Path.Combine(sFolder, "traj.csv"),
                "Link,Descr,VehID,Time,Speed,Accel,Grade,LinkLength,SourceTypeID,RoadTypeID\n" + sTrajectory);
            frmMOVESImport oFrm = new frmMOVESImport(msAppPath);
            oFrm.ImportFilename = Path.Combine(sFolder, "traj.csv");
            oFrm.ExportFolder = sFolder;
            oFrm.ExportBasename = "run";
            // PerformClick does nothing on a button that cannot be selected, so the form has to be
            // visible before the tests click it.
            oFrm.Show();
            return oFrm;
        }

        [Fact]
        public void Import_WritesLinkHourAndOPModeFiles()
        {
            // on a machine whose decimal separator is a comma; files keep the point
            CultureInfo oCulture = CultureInfo.CurrentCulture;
            // German formatting uses a comma as the decimal separator, so values such as 0.5 and
            // 0.25 show whether the written files stay culture-neutral.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                ImportWritesLinkHourAndOPModeFiles();
            }
            finally
            {
                CultureInfo.CurrentCulture = oCulture;
            }
        }

        void ImportWritesLinkHourAndOPModeFiles()
        {
            string sFolder;
            frmMOVESImport oFrm = ImportForm(
                // hour 1, link 1: a passenger car idling, accelerating twice, braking; a truck accelerating at 60 mph up a 3% grade
                "1,Main St,1,0,0,0,0,0.5,21,4\n" +
                "1,Main St,1,1,10,2,0,0.5,21,4\n" +
                "1,Main St,1,2,10,2,0,0.5,21,4\n" +
                "1,Main St,1,3,40,-4,0,0.5,21,4\n" +
                "1,Main St,2,10,60,0.5,3,0.5,62,4\n" +
                "1,Main St,2,11,60,0.5,3,0.5,62,4\n" +
                // hour 2, link 2
                "2,Elm St,1,3600,10,2,2,0.25,21,5\n", out sFolder);
            ListBox lbxPollutantProcess = Find<ListBox>(oFrm, "lbxPollutantProcess");
            // The default selection is cleared so that only processes 101 and 201 are exported.
            lbxPollutantProcess.ClearSelected();
            foreach (ListItem oI in lbxPollutantProcess.Items.Cast<ListItem>().Where(oI => oI.ID == 101 || oI.ID == 201).ToList())
            {
                lbxPollutantProcess.SelectedItems.Add(oI);
            }

            List<string> aTexts = CloseMessageBoxes(() => ((Button)oFrm.AcceptButton).PerformClick());

            Assert.Equal(new[] { "Import file '" + oFrm.ImportFilename + "' successfully exported" }, aTexts);
            string sHeader = "linkID,countyID,zoneID,roadTypeID,linkLength,linkVolume,linkAvgSpeed,linkDescription,linkAvgGrade";
            // For link 1 in hour 1, vehicles 1 and 2 give a volume of 2. The speeds give
            // (0+10+10+40+60+60)/6 = 30 and the grades give (0+0+0+0+3+3)/6 = 1.
            Assert.Equal(new[] { sHeader, "1,6073,60730,4,0.5,2,30,Main St,1" }, File.ReadAllLines(Path.Combine(sFolder, "LINK_HOUR_run_HOUR1.csv")));
            // The row at time 3600 lands in hour 2, on its own link.
            Assert.Equal(new[] { sHeader, "2,6073,60730,5,0.25,1,10,Elm St,2" }, File.ReadAllLines(Path.Combine(sFolder, "LINK_HOUR_run_HOUR2.csv")));
            string[] aOPMode = File.ReadAllLines(Path.Combine(sFolder, "OP_MODE_run_SHORT.csv"));
            Assert.Equal("sourceTypeID,hourDayID,linkID,polProcessID,opModeID,opModeFraction", aOPMode[0]);
            List<string> aExpected = new List<string>();
            foreach (int iPolProcessID in new[] { 101, 201 })
            {
                // hourDayID is 15 here and 25 for hour 2, which matches hour × 10 + DayID 5. The
                // car's four rows on link 1 split into braking, idle and two rows of mode 13,
                // giving fractions 0.25, 0.25 and 0.5.
                aExpected.Add("21,15,1," + iPolProcessID + ",0,0.25");
                aExpected.Add("21,15,1," + iPolProcessID + ",1,0.25");
                aExpected.Add("21,15,1," + iPolProcessID + ",13,0.5");
                // Both truck rows map to mode 38 at a 3% grade, against 37 on flat ground in the
                // Trajectory tests, so the fraction is 1.
                aExpected.Add("62,15,1," + iPolProcessID + ",38,1");
                aExpected.Add("21,25,2," + iPolProcessID + ",13,1");
            }
            // Both sides are sorted, because the test does not fix the row order of the file.
            Assert.Equal(aExpected.OrderBy(s => s), aOPMode.Skip(1).OrderBy(s => s));
        }

        [Fact]
        public void Import_BadLineIsReportedWithItsNumber()
        {
            string sFolder;
            // The bad speed is on the second data row after the header, and the message reports it
            // as line #2.
            frmMOVESImport oFrm = ImportForm("1,Main St,1,0,0,0,0,0.5,21,4\n1,Main St,1,1,fast,0,0,0.5,21,4\n", out sFolder);

            List<string> aTexts = CloseMessageBoxes(() => ((Button)oFrm.AcceptButton).PerformClick());

            Assert.Equal(new[] { "Line #2: Speed value 'fast' not valid" }, aTexts);
            // A failed parse writes no OP mode file, leaves the window open and closes the
            // progress bar form.
            Assert.False(File.Exists(Path.Combine(sFolder, "OP_MODE_run_SHORT.csv")));
            Assert.False(oFrm.IsDisposed); // left open to mend the file and try again
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), oForm => oForm is frmProgressBar);
        }

        [Fact]
        public void Import_DecliningOverwriteKeepsFileAndWindow()
        {
            string sFolder;
            frmMOVESImport oFrm = ImportForm("1,Main St,1,0,0,0,0,0.5,21,4\n", out sFolder);
            // Writing the export file beforehand makes the form ask before overwriting it, and the
            // No answer given below must leave its content alone.
            File.WriteAllText(Path.Combine(sFolder, "OP_MODE_run_SHORT.csv"), "old");

            List<string> aTexts = CloseMessageBoxes(() => ((Button)oFrm.AcceptButton).PerformClick(), DialogResult.No);

            Assert.Equal(new[] { "OP Mode Export file '" + sFolder + "/OP_MODE_run_SHORT.csv' already exists. Overwrite?" }, aTexts);
            Assert.Equal("old", File.ReadAllText(Path.Combine(sFolder, "OP_MODE_run_SHORT.csv")));
            Assert.False(oFrm.IsDisposed);
        }
    }
}
