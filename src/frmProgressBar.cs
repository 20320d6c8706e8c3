/*
 * Fixed-size window with no control box that holds a single progress bar, titled by the caller and
 * starting at 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace fendavia.MOVESDataImport
{
	/// <summary>
	/// Progress window shown during import.
	/// </summary>
	public class frmProgressBar : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ProgressBar pbarProgress;
		private System.ComponentModel.IContainer components;

		public frmProgressBar(string sTitle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Text = sTitle;
            pbarProgress.Value = 0;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pbarProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // pbarProgress
            // 
            this.pbarProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbarProgress.Location = new System.Drawing.Point(12, 12);
            this.pbarProgress.Name = "pbarProgress";
            this.pbarProgress.Size = new System.Drawing.Size(268, 24);
            this.pbarProgress.TabIndex = 1;
            // 
            // frmProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 48);
            this.ControlBox = false;
            this.Controls.Add(this.pbarProgress);
            this.MaximumSize = new System.Drawing.Size(300, 75);
            this.MinimumSize = new System.Drawing.Size(300, 75);
            this.Name = "frmProgressBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Progress";
            this.ResumeLayout(false);

		}
		#region Methods
        public void Increment()
        {
            // Wraps instead of stopping: 98 goes to 99 and 99 goes to 0, so with the bar's default
            // maximum of 100 it cycles and never shows full.
            this.pbarProgress.Value = (pbarProgress.Value + 1)%100;
        }

        public void SetProgress(int iPercentage)
        {
            // The value must lie within the bar's minimum and maximum, 0 to 100 unless changed, or
            // ProgressBar throws ArgumentOutOfRangeException.
            this.pbarProgress.Value = iPercentage;
        }
        #endregion Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
