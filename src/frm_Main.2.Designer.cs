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
            this.gb_DBtoDB = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.lb_SelectedDBs = new System.Windows.Forms.ListBox();
            this.rb_ChooseDBMultiple = new System.Windows.Forms.RadioButton();
            this.btn_AddDB = new System.Windows.Forms.Button();
            this.btn_ChooseOtherDB = new System.Windows.Forms.Button();
            this.rb_SelectDB = new System.Windows.Forms.RadioButton();
            this.cb_OtherDB = new System.Windows.Forms.ComboBox();
            this.rb_Append = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.cb_PrimaryDB = new System.Windows.Forms.ComboBox();
            this.tb_SaveOutput = new System.Windows.Forms.TextBox();
            this.lblSaveToDirectory = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.clbFields = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_Time = new System.Windows.Forms.CheckBox();
            this.cb_Date = new System.Windows.Forms.CheckBox();
            this.cb_Virtual = new System.Windows.Forms.CheckBox();
            this.cb_Character = new System.Windows.Forms.CheckBox();
            this.cb_Numeric = new System.Windows.Forms.CheckBox();
            this.cb_Decimal = new System.Windows.Forms.CheckBox();
            this.cbSelectAllFields = new System.Windows.Forms.CheckBox();
            this.lblReadPrimaryFields = new System.Windows.Forms.Label();
            this.rb_UniqueFile = new System.Windows.Forms.RadioButton();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.cb_UniqueFiles = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_Unique = new System.Windows.Forms.ComboBox();
            this.cb_UniqueFileList = new System.Windows.Forms.ComboBox();
            this.gb_DBtoDB.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_DBtoDB
            // 
            resources.ApplyResources(this.gb_DBtoDB, "gb_DBtoDB");
            this.gb_DBtoDB.Controls.Add(this.label4);
            this.gb_DBtoDB.Controls.Add(this.label3);
            this.gb_DBtoDB.Controls.Add(this.listBox1);
            this.gb_DBtoDB.Controls.Add(this.lb_SelectedDBs);
            this.gb_DBtoDB.Controls.Add(this.rb_UniqueFile);
            this.gb_DBtoDB.Controls.Add(this.rb_ChooseDBMultiple);
            this.gb_DBtoDB.Controls.Add(this.btn_AddDB);
            this.gb_DBtoDB.Controls.Add(this.btn_ChooseOtherDB);
            this.gb_DBtoDB.Controls.Add(this.rb_SelectDB);
            this.gb_DBtoDB.Controls.Add(this.cb_OtherDB);
            this.gb_DBtoDB.Controls.Add(this.rb_Append);
            this.gb_DBtoDB.Controls.Add(this.btnOK);
            this.gb_DBtoDB.Controls.Add(this.btnExit);
            this.gb_DBtoDB.Controls.Add(this.cb_PrimaryDB);
            this.gb_DBtoDB.Controls.Add(this.tb_SaveOutput);
            this.gb_DBtoDB.Controls.Add(this.lblSaveToDirectory);
            this.gb_DBtoDB.Controls.Add(this.label2);
            this.gb_DBtoDB.Name = "gb_DBtoDB";
            this.gb_DBtoDB.TabStop = false;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            // 
            // lb_SelectedDBs
            // 
            this.lb_SelectedDBs.FormattingEnabled = true;
            resources.ApplyResources(this.lb_SelectedDBs, "lb_SelectedDBs");
            this.lb_SelectedDBs.Name = "lb_SelectedDBs";
            // 
            // rb_ChooseDBMultiple
            // 
            resources.ApplyResources(this.rb_ChooseDBMultiple, "rb_ChooseDBMultiple");
            this.rb_ChooseDBMultiple.Name = "rb_ChooseDBMultiple";
            this.rb_ChooseDBMultiple.TabStop = true;
            this.rb_ChooseDBMultiple.UseVisualStyleBackColor = true;
            this.rb_ChooseDBMultiple.CheckedChanged += new System.EventHandler(this.rb_Multiple_CheckedChanged);
            // 
            // btn_AddDB
            // 
            resources.ApplyResources(this.btn_AddDB, "btn_AddDB");
            this.btn_AddDB.Name = "btn_AddDB";
            this.btn_AddDB.UseVisualStyleBackColor = true;
            this.btn_AddDB.Click += new System.EventHandler(this.btn_AddDB_Click);
            // 
            // btn_ChooseOtherDB
            // 
            resources.ApplyResources(this.btn_ChooseOtherDB, "btn_ChooseOtherDB");
            this.btn_ChooseOtherDB.Name = "btn_ChooseOtherDB";
            this.btn_ChooseOtherDB.UseVisualStyleBackColor = true;
            this.btn_ChooseOtherDB.Click += new System.EventHandler(this.btn_ChooseOtherDB_Click);
            // 
            // rb_SelectDB
            // 
            resources.ApplyResources(this.rb_SelectDB, "rb_SelectDB");
            this.rb_SelectDB.Name = "rb_SelectDB";
            this.rb_SelectDB.TabStop = true;
            this.rb_SelectDB.UseVisualStyleBackColor = true;
            this.rb_SelectDB.CheckedChanged += new System.EventHandler(this.rb_SelectDB_CheckedChanged);
            // 
            // cb_OtherDB
            // 
            this.cb_OtherDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_OtherDB.FormattingEnabled = true;
            resources.ApplyResources(this.cb_OtherDB, "cb_OtherDB");
            this.cb_OtherDB.Name = "cb_OtherDB";
            this.cb_OtherDB.SelectedIndexChanged += new System.EventHandler(this.cb_OtherDB_SelectedIndexChanged);
            // 
            // rb_Append
            // 
            resources.ApplyResources(this.rb_Append, "rb_Append");
            this.rb_Append.AutoCheck = false;
            this.rb_Append.Name = "rb_Append";
            this.rb_Append.TabStop = true;
            this.rb_Append.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // cb_PrimaryDB
            // 
            this.cb_PrimaryDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PrimaryDB.FormattingEnabled = true;
            resources.ApplyResources(this.cb_PrimaryDB, "cb_PrimaryDB");
            this.cb_PrimaryDB.Name = "cb_PrimaryDB";
            this.cb_PrimaryDB.SelectedIndexChanged += new System.EventHandler(this.cb_PrimaryDB_SelectedIndexChanged);
            // 
            // tb_SaveOutput
            // 
            resources.ApplyResources(this.tb_SaveOutput, "tb_SaveOutput");
            this.tb_SaveOutput.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tb_SaveOutput.Name = "tb_SaveOutput";
            // 
            // lblSaveToDirectory
            // 
            resources.ApplyResources(this.lblSaveToDirectory, "lblSaveToDirectory");
            this.lblSaveToDirectory.Name = "lblSaveToDirectory";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // clbFields
            // 
            this.clbFields.CheckOnClick = true;
            this.clbFields.FormattingEnabled = true;
            resources.ApplyResources(this.clbFields, "clbFields");
            this.clbFields.Name = "clbFields";
            this.clbFields.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbFieldsDB_ItemCheck);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.Controls.Add(this.cb_Time);
            this.groupBox1.Controls.Add(this.cb_Date);
            this.groupBox1.Controls.Add(this.cb_Virtual);
            this.groupBox1.Controls.Add(this.cb_Character);
            this.groupBox1.Controls.Add(this.cb_Numeric);
            this.groupBox1.Controls.Add(this.cb_Decimal);
            this.groupBox1.Controls.Add(this.cbSelectAllFields);
            this.groupBox1.Controls.Add(this.lblReadPrimaryFields);
            this.groupBox1.Controls.Add(this.clbFields);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cb_Time
            // 
            resources.ApplyResources(this.cb_Time, "cb_Time");
            this.cb_Time.Name = "cb_Time";
            this.cb_Time.UseVisualStyleBackColor = true;
            this.cb_Time.CheckedChanged += new System.EventHandler(this.cb_Time_CheckedChanged);
            // 
            // cb_Date
            // 
            resources.ApplyResources(this.cb_Date, "cb_Date");
            this.cb_Date.Name = "cb_Date";
            this.cb_Date.UseVisualStyleBackColor = true;
            this.cb_Date.CheckedChanged += new System.EventHandler(this.cb_Date_CheckedChanged);
            // 
            // cb_Virtual
            // 
            resources.ApplyResources(this.cb_Virtual, "cb_Virtual");
            this.cb_Virtual.Name = "cb_Virtual";
            this.cb_Virtual.UseVisualStyleBackColor = true;
            this.cb_Virtual.CheckedChanged += new System.EventHandler(this.cb_Virtual_CheckedChanged);
            // 
            // cb_Character
            // 
            resources.ApplyResources(this.cb_Character, "cb_Character");
            this.cb_Character.Name = "cb_Character";
            this.cb_Character.UseVisualStyleBackColor = true;
            this.cb_Character.CheckedChanged += new System.EventHandler(this.cb_Character_CheckedChanged);
            // 
            // cb_Numeric
            // 
            resources.ApplyResources(this.cb_Numeric, "cb_Numeric");
            this.cb_Numeric.Name = "cb_Numeric";
            this.cb_Numeric.UseVisualStyleBackColor = true;
            this.cb_Numeric.CheckedChanged += new System.EventHandler(this.cb_Numeric_CheckedChanged);
            // 
            // cb_Decimal
            // 
            resources.ApplyResources(this.cb_Decimal, "cb_Decimal");
            this.cb_Decimal.Name = "cb_Decimal";
            this.cb_Decimal.UseVisualStyleBackColor = true;
            this.cb_Decimal.CheckedChanged += new System.EventHandler(this.cb_decimal_CheckedChanged);
            // 
            // cbSelectAllFields
            // 
            resources.ApplyResources(this.cbSelectAllFields, "cbSelectAllFields");
            this.cbSelectAllFields.Name = "cbSelectAllFields";
            this.cbSelectAllFields.UseVisualStyleBackColor = true;
            this.cbSelectAllFields.CheckedChanged += new System.EventHandler(this.cbSelectAllFields_CheckedChanged);
            // 
            // lblReadPrimaryFields
            // 
            resources.ApplyResources(this.lblReadPrimaryFields, "lblReadPrimaryFields");
            this.lblReadPrimaryFields.Name = "lblReadPrimaryFields";
            // 
            // rb_UniqueFile
            // 
            resources.ApplyResources(this.rb_UniqueFile, "rb_UniqueFile");
            this.rb_UniqueFile.Name = "rb_UniqueFile";
            this.rb_UniqueFile.TabStop = true;
            this.rb_UniqueFile.UseVisualStyleBackColor = true;
            this.rb_UniqueFile.CheckedChanged += new System.EventHandler(this.rb_UniqueFile_CheckedChanged);
            // 
            // btn_Clear
            // 
            resources.ApplyResources(this.btn_Clear, "btn_Clear");
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // cb_UniqueFiles
            // 
            resources.ApplyResources(this.cb_UniqueFiles, "cb_UniqueFiles");
            this.cb_UniqueFiles.Name = "cb_UniqueFiles";
            this.cb_UniqueFiles.UseVisualStyleBackColor = true;
            this.cb_UniqueFiles.CheckedChanged += new System.EventHandler(this.cb_UniqueFiles_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cb_Unique
            // 
            this.cb_Unique.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Unique.FormattingEnabled = true;
            resources.ApplyResources(this.cb_Unique, "cb_Unique");
            this.cb_Unique.Name = "cb_Unique";
            // 
            // cb_UniqueFileList
            // 
            this.cb_UniqueFileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_UniqueFileList.FormattingEnabled = true;
            resources.ApplyResources(this.cb_UniqueFileList, "cb_UniqueFileList");
            this.cb_UniqueFileList.Name = "cb_UniqueFileList";
            // 
            // frm_Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cb_UniqueFileList);
            this.Controls.Add(this.cb_Unique);
            this.Controls.Add(this.cb_UniqueFiles);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_DBtoDB);
            this.Name = "frm_Main";
            this.Load += new System.EventHandler(this.frm_Main_Load);
            this.gb_DBtoDB.ResumeLayout(false);
            this.gb_DBtoDB.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gb_DBtoDB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox clbFields;
        private System.Windows.Forms.CheckBox cbSelectAllFields;
        private System.Windows.Forms.Label lblReadPrimaryFields;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox cb_PrimaryDB;
        private System.Windows.Forms.TextBox tb_SaveOutput;
        private System.Windows.Forms.Label lblSaveToDirectory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rb_Append;
        private System.Windows.Forms.CheckBox cb_Time;
        private System.Windows.Forms.CheckBox cb_Date;
        private System.Windows.Forms.CheckBox cb_Virtual;
        private System.Windows.Forms.CheckBox cb_Character;
        private System.Windows.Forms.CheckBox cb_Numeric;
        private System.Windows.Forms.CheckBox cb_Decimal;
        private System.Windows.Forms.RadioButton rb_SelectDB;
        private System.Windows.Forms.ComboBox cb_OtherDB;
        private System.Windows.Forms.RadioButton rb_ChooseDBMultiple;
        private System.Windows.Forms.Button btn_AddDB;
        private System.Windows.Forms.Button btn_ChooseOtherDB;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox lb_SelectedDBs;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.RadioButton rb_UniqueFile;
        private System.Windows.Forms.CheckBox cb_UniqueFiles;
        private System.Windows.Forms.ComboBox cb_Unique;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cb_UniqueFileList;
    }
}
