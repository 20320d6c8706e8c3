using System;
using System.Collections.Generic;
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

        // Runs act; every modal message box it shows is read and closed by a timer.
        static List<string> CloseMessageBoxes(Action act)
        {
            List<string> aTexts = new List<string>();
            Timer oTimer = new Timer();
            oTimer.Interval = 50;
            oTimer.Tick += (sender, e) =>
            {
                foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (oForm.GetType().Name == "MessageBoxForm" && oForm.Visible)
                    {
                        aTexts.Add((string)oForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oForm));
                        oForm.Close();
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
                oTimer.Dispose();
            }
            return aTexts;
        }

        static T Find<T>(Form oForm, string sName) where T : Control
        {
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
                Assert.Equal(5, Find<ComboBox>(oFrm, "cbxCounty").Items.Count);
                Assert.Contains(Find<ComboBox>(oFrm, "cbxCounty").Items.Cast<CountyItem>(), oI => oI.CountyID == 6073 && oI.ZoneID == 60730);
                Assert.Equal(7, Find<ListBox>(oFrm, "lbxPollutantProcess").Items.Count);
                Assert.Single(oFrm.PolProcessIDs);
            }
        }

        [Fact]
        public void Start_ReportsMissingDataFiles()
        {
            string sEmpty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            List<string> aTexts = CloseMessageBoxes(() => new frmMOVESImport(sEmpty).Dispose());
            Assert.Equal(3, aTexts.Count);
            Assert.Contains("SourceUseType.csv' does not exist", aTexts[0]);
            Assert.Contains("MOVEScounties.csv' does not exist", aTexts[1]);
            Assert.Contains("PollutantProcessAssoc.csv' does not exist", aTexts[2]);
        }

        [Fact]
        public void Cancel_ClosesWindow()
        {
            frmMOVESImport oFrm = new frmMOVESImport(msAppPath);
            oFrm.Show();
            ((Button)oFrm.CancelButton).PerformClick();
            Assert.True(oFrm.IsDisposed);
        }
    }
}
