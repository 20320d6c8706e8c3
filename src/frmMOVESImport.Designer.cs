namespace fendavia.MOVESDataImport
{
    public partial class frmMOVESImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.importGroupBox = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxCounty = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxDay = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbxPollutantProcess = new System.Windows.Forms.ListBox();
            this.tbxImportFile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxImportFormat = new System.Windows.Forms.ComboBox();
            this.exportGroupBox = new System.Windows.Forms.GroupBox();
            this.tbxExportBasename = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnExportFolder = new System.Windows.Forms.Button();
            this.tbxExportFolder = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnImportFile = new System.Windows.Forms.Button();
            this.importGroupBox.SuspendLayout();
            this.exportGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Format";
            // 
            // importGroupBox
            // 
            this.importGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.importGroupBox.Controls.Add(this.label7);
            this.importGroupBox.Controls.Add(this.cbxCounty);
            this.importGroupBox.Controls.Add(this.label6);
            this.importGroupBox.Controls.Add(this.cbxDay);
            this.importGroupBox.Controls.Add(this.label5);
            this.importGroupBox.Controls.Add(this.lbxPollutantProcess);
            this.importGroupBox.Controls.Add(this.btnImportFile);
            this.importGroupBox.Controls.Add(this.tbxImportFile);
            this.importGroupBox.Controls.Add(this.label2);
            this.importGroupBox.Controls.Add(this.label1);
            this.importGroupBox.Controls.Add(this.cbxImportFormat);
            this.importGroupBox.Location = new System.Drawing.Point(12, 12);
            this.importGroupBox.MinimumSize = new System.Drawing.Size(444, 87);
            this.importGroupBox.Name = "importGroupBox";
            this.importGroupBox.Size = new System.Drawing.Size(471, 281);
            this.importGroupBox.TabIndex = 1;
            this.importGroupBox.TabStop = false;
            this.importGroupBox.Text = "Import";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "County/Zone";
            // 
            // cbxCounty
            // 
            this.cbxCounty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCounty.FormattingEnabled = true;
            this.cbxCounty.Location = new System.Drawing.Point(79, 102);
            this.cbxCounty.Name = "cbxCounty";
            this.cbxCounty.Size = new System.Drawing.Size(352, 21);
            this.cbxCounty.Sorted = true;
            this.cbxCounty.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Day";
            // 
            // cbxDay
            // 
            this.cbxDay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDay.FormattingEnabled = true;
            this.cbxDay.Location = new System.Drawing.Point(79, 75);
            this.cbxDay.Name = "cbxDay";
            this.cbxDay.Size = new System.Drawing.Size(352, 21);
            this.cbxDay.Sorted = true;
            this.cbxDay.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Pollutant";
            // 
            // lbxPollutantProcess
            // 
            this.lbxPollutantProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxPollutantProcess.FormattingEnabled = true;
            this.lbxPollutantProcess.Location = new System.Drawing.Point(79, 129);
            this.lbxPollutantProcess.Name = "lbxPollutantProcess";
            this.lbxPollutantProcess.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxPollutantProcess.Size = new System.Drawing.Size(352, 134);
            this.lbxPollutantProcess.Sorted = true;
            this.lbxPollutantProcess.TabIndex = 6;
            // 
            // tbxImportFile
            // 
            this.tbxImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxImportFile.Location = new System.Drawing.Point(79, 49);
            this.tbxImportFile.Name = "tbxImportFile";
            this.tbxImportFile.Size = new System.Drawing.Size(352, 20);
            this.tbxImportFile.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "File";
            // 
            // cbxImportFormat
            // 
            this.cbxImportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxImportFormat.FormattingEnabled = true;
            this.cbxImportFormat.Location = new System.Drawing.Point(79, 23);
            this.cbxImportFormat.Name = "cbxImportFormat";
            this.cbxImportFormat.Size = new System.Drawing.Size(352, 21);
            this.cbxImportFormat.Sorted = true;
            this.cbxImportFormat.TabIndex = 2;
            // 
            // exportGroupBox
            // 
            this.exportGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exportGroupBox.Controls.Add(this.tbxExportBasename);
            this.exportGroupBox.Controls.Add(this.label4);
            this.exportGroupBox.Controls.Add(this.btnExportFolder);
            this.exportGroupBox.Controls.Add(this.tbxExportFolder);
            this.exportGroupBox.Controls.Add(this.label3);
            this.exportGroupBox.Location = new System.Drawing.Point(12, 299);
            this.exportGroupBox.MinimumSize = new System.Drawing.Size(444, 87);
            this.exportGroupBox.Name = "exportGroupBox";
            this.exportGroupBox.Size = new System.Drawing.Size(471, 87);
            this.exportGroupBox.TabIndex = 2;
            this.exportGroupBox.TabStop = false;
            this.exportGroupBox.Text = "Export";
            // 
            // tbxExportBasename
            // 
            this.tbxExportBasename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxExportBasename.Location = new System.Drawing.Point(79, 49);
            this.tbxExportBasename.Name = "tbxExportBasename";
            this.tbxExportBasename.Size = new System.Drawing.Size(352, 20);
            this.tbxExportBasename.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Basename";
            // 
            // btnExportFolder
            // 
            this.btnExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportFolder.Image = global::fendavia.MOVESDataImport.Properties.Resources.browse1;
            this.btnExportFolder.Location = new System.Drawing.Point(437, 23);
            this.btnExportFolder.Name = "btnExportFolder";
            this.btnExportFolder.Size = new System.Drawing.Size(20, 20);
            this.btnExportFolder.TabIndex = 6;
            this.btnExportFolder.UseVisualStyleBackColor = true;
            this.btnExportFolder.Click += new System.EventHandler(this.btnExportFolder_Click);
            // 
            // tbxExportFolder
            // 
            this.tbxExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxExportFolder.Location = new System.Drawing.Point(79, 23);
            this.tbxExportFolder.Name = "tbxExportFolder";
            this.tbxExportFolder.Size = new System.Drawing.Size(352, 20);
            this.tbxExportFolder.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Folder";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(408, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(313, 392);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Import";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnImportFile
            // 
            this.btnImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportFile.Image = global::fendavia.MOVESDataImport.Properties.Resources.browse1;
            this.btnImportFile.Location = new System.Drawing.Point(437, 49);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(20, 20);
            this.btnImportFile.TabIndex = 5;
            this.btnImportFile.UseVisualStyleBackColor = true;
            this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
            // 
            // frmMOVESImport
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(495, 446);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.exportGroupBox);
            this.Controls.Add(this.importGroupBox);
            this.MinimumSize = new System.Drawing.Size(503, 454);
            this.Name = "frmMOVESImport";
            this.Text = "MOVES Import";
            this.importGroupBox.ResumeLayout(false);
            this.importGroupBox.PerformLayout();
            this.exportGroupBox.ResumeLayout(false);
            this.exportGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox importGroupBox;
        private System.Windows.Forms.ComboBox cbxImportFormat;
        private System.Windows.Forms.Button btnImportFile;
        private System.Windows.Forms.TextBox tbxImportFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox exportGroupBox;
        private System.Windows.Forms.TextBox tbxExportBasename;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnExportFolder;
        private System.Windows.Forms.TextBox tbxExportFolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox lbxPollutantProcess;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbxDay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbxCounty;
    }
}
