namespace AppendFileReport
{
    partial class frm_Main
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Main));
            this.lblTitle = new System.Windows.Forms.Label();
            this.tmrTakePic = new System.Windows.Forms.Timer(this.components);
            this.btnRun = new System.Windows.Forms.Button();
            this.grpAdd = new System.Windows.Forms.GroupBox();
            this.lblPleaseChoosePrimaryFile = new System.Windows.Forms.Label();
            this.lblPrimaryFileName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReturnAll = new System.Windows.Forms.Button();
            this.btnMoveAll = new System.Windows.Forms.Button();
            this.lbxFilesIn = new System.Windows.Forms.ListBox();
            this.lbxFilesOut = new System.Windows.Forms.ListBox();
            this.btnReturnSelected = new System.Windows.Forms.Button();
            this.btnReturnSingle = new System.Windows.Forms.Button();
            this.btnMoveSelected = new System.Windows.Forms.Button();
            this.btnMoveSingle = new System.Windows.Forms.Button();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnChossePrimaryFile = new System.Windows.Forms.Button();
            this.grpbxPerformAppend = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAppendFileName = new System.Windows.Forms.TextBox();
            this.cbPerformAppend = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.grpAdd.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.grpbxPerformAppend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblTitle.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lblTitle.Location = new System.Drawing.Point(15, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(104, 40);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "כותרת ניסיון\r\nכותרת ניסיון";
            // 
            // tmrTakePic
            // 
            this.tmrTakePic.Interval = 1500;
            this.tmrTakePic.Tick += new System.EventHandler(this.tmrTakePic_Tick);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(549, 605);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 21;
            this.btnRun.Text = "הרץ";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // grpAdd
            // 
            this.grpAdd.Controls.Add(this.lblPleaseChoosePrimaryFile);
            this.grpAdd.Controls.Add(this.lblPrimaryFileName);
            this.grpAdd.Location = new System.Drawing.Point(114, 87);
            this.grpAdd.Name = "grpAdd";
            this.grpAdd.Size = new System.Drawing.Size(352, 53);
            this.grpAdd.TabIndex = 22;
            this.grpAdd.TabStop = false;
            // 
            // lblPleaseChoosePrimaryFile
            // 
            this.lblPleaseChoosePrimaryFile.AutoSize = true;
            this.lblPleaseChoosePrimaryFile.Location = new System.Drawing.Point(252, 14);
            this.lblPleaseChoosePrimaryFile.Name = "lblPleaseChoosePrimaryFile";
            this.lblPleaseChoosePrimaryFile.Size = new System.Drawing.Size(81, 13);
            this.lblPleaseChoosePrimaryFile.TabIndex = 2;
            this.lblPleaseChoosePrimaryFile.Text = "אנא בחר קובץ";
            // 
            // lblPrimaryFileName
            // 
            this.lblPrimaryFileName.AutoSize = true;
            this.lblPrimaryFileName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PrimaryDataBase", true));
            this.lblPrimaryFileName.Location = new System.Drawing.Point(18, 24);
            this.lblPrimaryFileName.Name = "lblPrimaryFileName";
            this.lblPrimaryFileName.Size = new System.Drawing.Size(0, 13);
            this.lblPrimaryFileName.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReturnAll);
            this.groupBox1.Controls.Add(this.btnMoveAll);
            this.groupBox1.Controls.Add(this.lbxFilesIn);
            this.groupBox1.Controls.Add(this.lbxFilesOut);
            this.groupBox1.Controls.Add(this.btnReturnSelected);
            this.groupBox1.Controls.Add(this.btnReturnSingle);
            this.groupBox1.Controls.Add(this.btnMoveSelected);
            this.groupBox1.Controls.Add(this.btnMoveSingle);
            this.groupBox1.Location = new System.Drawing.Point(40, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(724, 382);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "בחר קבצים לאיחוד";
            // 
            // btnReturnAll
            // 
            this.btnReturnAll.Location = new System.Drawing.Point(358, 284);
            this.btnReturnAll.Name = "btnReturnAll";
            this.btnReturnAll.Size = new System.Drawing.Size(39, 28);
            this.btnReturnAll.TabIndex = 5;
            this.btnReturnAll.Text = ">>";
            this.btnReturnAll.UseVisualStyleBackColor = true;
            this.btnReturnAll.Click += new System.EventHandler(this.btnReturnAll_Click);
            // 
            // btnMoveAll
            // 
            this.btnMoveAll.Location = new System.Drawing.Point(358, 236);
            this.btnMoveAll.Name = "btnMoveAll";
            this.btnMoveAll.Size = new System.Drawing.Size(39, 28);
            this.btnMoveAll.TabIndex = 4;
            this.btnMoveAll.Text = "<<";
            this.btnMoveAll.UseVisualStyleBackColor = true;
            this.btnMoveAll.Click += new System.EventHandler(this.btnMoveAll_Click);
            // 
            // lbxFilesIn
            // 
            this.lbxFilesIn.FormattingEnabled = true;
            this.lbxFilesIn.HorizontalScrollbar = true;
            this.lbxFilesIn.Location = new System.Drawing.Point(454, 48);
            this.lbxFilesIn.Name = "lbxFilesIn";
            this.lbxFilesIn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbxFilesIn.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbxFilesIn.Size = new System.Drawing.Size(244, 290);
            this.lbxFilesIn.Sorted = true;
            this.lbxFilesIn.TabIndex = 1;
            this.lbxFilesIn.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbxFilesIn_MouseDoubleClick);
            // 
            // lbxFilesOut
            // 
            this.lbxFilesOut.BackColor = System.Drawing.SystemColors.Window;
            this.lbxFilesOut.FormattingEnabled = true;
            this.lbxFilesOut.HorizontalScrollbar = true;
            this.lbxFilesOut.Location = new System.Drawing.Point(23, 48);
            this.lbxFilesOut.Name = "lbxFilesOut";
            this.lbxFilesOut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbxFilesOut.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbxFilesOut.Size = new System.Drawing.Size(271, 290);
            this.lbxFilesOut.Sorted = true;
            this.lbxFilesOut.TabIndex = 0;
            this.lbxFilesOut.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbxFilesOut_MouseDoubleClick);
            // 
            // btnReturnSelected
            // 
            this.btnReturnSelected.Location = new System.Drawing.Point(358, 141);
            this.btnReturnSelected.Name = "btnReturnSelected";
            this.btnReturnSelected.Size = new System.Drawing.Size(39, 35);
            this.btnReturnSelected.TabIndex = 3;
            this.btnReturnSelected.Text = ">";
            this.btnReturnSelected.UseVisualStyleBackColor = true;
            this.btnReturnSelected.Click += new System.EventHandler(this.btnReturnSelected_Click);
            // 
            // btnReturnSingle
            // 
            this.btnReturnSingle.Location = new System.Drawing.Point(357, 141);
            this.btnReturnSingle.Name = "btnReturnSingle";
            this.btnReturnSingle.Size = new System.Drawing.Size(39, 35);
            this.btnReturnSingle.TabIndex = 3;
            this.btnReturnSingle.Text = "<";
            this.btnReturnSingle.UseVisualStyleBackColor = true;
            // 
            // btnMoveSelected
            // 
            this.btnMoveSelected.Location = new System.Drawing.Point(358, 88);
            this.btnMoveSelected.Name = "btnMoveSelected";
            this.btnMoveSelected.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnMoveSelected.Size = new System.Drawing.Size(39, 35);
            this.btnMoveSelected.TabIndex = 2;
            this.btnMoveSelected.Text = ">";
            this.btnMoveSelected.UseVisualStyleBackColor = true;
            this.btnMoveSelected.Click += new System.EventHandler(this.btnMoveSelected_Click);
            // 
            // btnMoveSingle
            // 
            this.btnMoveSingle.Location = new System.Drawing.Point(357, 88);
            this.btnMoveSingle.Name = "btnMoveSingle";
            this.btnMoveSingle.Size = new System.Drawing.Size(39, 35);
            this.btnMoveSingle.TabIndex = 2;
            this.btnMoveSingle.Text = ">";
            this.btnMoveSingle.UseVisualStyleBackColor = true;
            // 
            // picTitle
            // 
            this.picTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.picTitle.Image = global::AppendFileReport.Properties.Resources.picTitle;
            this.picTitle.Location = new System.Drawing.Point(0, 0);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(798, 70);
            this.picTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTitle.TabIndex = 12;
            this.picTitle.TabStop = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // btnChossePrimaryFile
            // 
            this.btnChossePrimaryFile.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnChossePrimaryFile.Font = new System.Drawing.Font("Aharoni", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChossePrimaryFile.Location = new System.Drawing.Point(486, 107);
            this.btnChossePrimaryFile.Name = "btnChossePrimaryFile";
            this.btnChossePrimaryFile.Size = new System.Drawing.Size(43, 23);
            this.btnChossePrimaryFile.TabIndex = 0;
            this.btnChossePrimaryFile.Text = "...";
            this.btnChossePrimaryFile.UseVisualStyleBackColor = true;
            this.btnChossePrimaryFile.Click += new System.EventHandler(this.btnChossePrimaryFile_Click);
            // 
            // grpbxPerformAppend
            // 
            this.grpbxPerformAppend.Controls.Add(this.label3);
            this.grpbxPerformAppend.Controls.Add(this.tbAppendFileName);
            this.grpbxPerformAppend.Location = new System.Drawing.Point(40, 575);
            this.grpbxPerformAppend.Name = "grpbxPerformAppend";
            this.grpbxPerformAppend.Size = new System.Drawing.Size(397, 84);
            this.grpbxPerformAppend.TabIndex = 24;
            this.grpbxPerformAppend.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(281, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "שם קובץ Append :";
            // 
            // tbAppendFileName
            // 
            this.tbAppendFileName.Enabled = false;
            this.tbAppendFileName.Location = new System.Drawing.Point(16, 32);
            this.tbAppendFileName.Multiline = true;
            this.tbAppendFileName.Name = "tbAppendFileName";
            this.tbAppendFileName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbAppendFileName.Size = new System.Drawing.Size(182, 26);
            this.tbAppendFileName.TabIndex = 0;
            // 
            // cbPerformAppend
            // 
            this.cbPerformAppend.AutoSize = true;
            this.cbPerformAppend.Location = new System.Drawing.Point(12, 558);
            this.cbPerformAppend.Name = "cbPerformAppend";
            this.cbPerformAppend.Size = new System.Drawing.Size(248, 17);
            this.cbPerformAppend.TabIndex = 25;
            this.cbPerformAppend.Text = "בצע איחוד קבצים במידה ולא נמצאו תקלות";
            this.cbPerformAppend.UseVisualStyleBackColor = true;
            this.cbPerformAppend.CheckedChanged += new System.EventHandler(this.cbPerformAppend_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(666, 605);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "בטל";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(37, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 26);
            this.label4.TabIndex = 27;
            this.label4.Text = "בחר\r\nקובץ ראשי :";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(AppendFileReport.PrimaryDB);
            // 
            // frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 689);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChossePrimaryFile);
            this.Controls.Add(this.cbPerformAppend);
            this.Controls.Add(this.grpbxPerformAppend);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpAdd);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_Main";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frm_Main_Load);
            this.grpAdd.ResumeLayout(false);
            this.grpAdd.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.grpbxPerformAppend.ResumeLayout(false);
            this.grpbxPerformAppend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.PictureBox picTitle;
        internal System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Timer tmrTakePic;
        private System.Windows.Forms.Button btnRun;
        internal System.Windows.Forms.GroupBox grpAdd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnReturnAll;
        private System.Windows.Forms.Button btnMoveAll;
        private System.Windows.Forms.Button btnReturnSelected;
        private System.Windows.Forms.Button btnReturnSingle;
        private System.Windows.Forms.ListBox lbxFilesIn;
        internal System.Windows.Forms.ListBox lbxFilesOut;
        private System.Windows.Forms.Button btnMoveSelected;
        private System.Windows.Forms.Button btnMoveSingle;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblPrimaryFileName;
        private System.Windows.Forms.GroupBox grpbxPerformAppend;
        private System.Windows.Forms.CheckBox cbPerformAppend;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAppendFileName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnChossePrimaryFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPleaseChoosePrimaryFile;
        private System.Windows.Forms.BindingSource primaryDBBindingSource;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
