/*
 * Main window that collects the primary table, the tables to compare against it, the output name
 * and the options, then stores them in Values and calls Macro.Start. Loading fills the primary
 * list from Macro.GetDatabases. Choosing a primary table reads its fields through Macro.GetFields
 * and fills the field list and the unique-field combo from Values.AllFields, and the unique-file
 * combo with the tables that the primary list holds. OK checks the inputs in a fixed order and
 * stops at the first failure with a message; after Start it offers to open the report if problems
 * were found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace AppendFileReport
{
    public partial class frm_Main : Form
    {
        public frm_Main()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Validation runs in order and returns at the first failure, so Values and Start are
        /// untouched until every check passes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cb_PrimaryDB.Text == "")
            {
                MsgBox.Info("נא לבחור דטהבייס ראשונית", "");
                return;
            }

            // A single secondary table is required only in single mode, and a non-empty list only
            // in multiple mode.
            if (rb_SelectDB.Checked && cb_OtherDB.Text == "")
            {
                MsgBox.Info("נא לבחור דטהבייס משנית", "");
                return;
            }

            if (rb_ChooseDBMultiple.Checked && lb_SelectedDBs.Items.Count == 0)
            {
                MsgBox.Info("נא לבחור דטהבייסים משניים", "");
                return;
            }

            if (tb_SaveOutput.Text == "")
            {
                MsgBox.Info("נא לבחור שם עבור הפלט", "");
                return;
            }

            // The existence check runs only while cb_UniqueFiles is ticked, using the names shown
            // in cb_UniqueFileList and cb_Unique.
            if (cb_UniqueFiles.Checked)
            {
                //  Cannot unique a file that does not exsit - check first
                if (!UtilityCasewareIdea.TableOrFieldExists(cb_UniqueFileList.Text, cb_Unique.Text))
                {
                    MsgBox.Info("The selected file or field do not exist", "");
                    return;
                }
            }

            //  Check that if primary DB selected in additional DB list that user has selected Unique File and not unique field
            foreach (string dbName in lb_SelectedDBs.Items)
            {
                // Ignores surrounding spaces and case, so ' Sales ' matches 'sales'. Listing the
                // primary table as a secondary is refused only while cb_UniqueFiles is unticked.
                if (dbName.Trim().ToLower() == cb_PrimaryDB.Text.Trim().ToLower() && !cb_UniqueFiles.Checked)
                {
                    MsgBox.Info("יש לבחור שדה ייחודי ולא רק 'דטהבייסים ייחודיים' אם מוסיפים את אותה רשימה עבור דטהבייסים נוספים", "");
                    return;
                }
            }

            //  Capture main variables
            if (rb_SelectDB.Checked) // Select Database
            {
                // In single mode the combo's table is added after any tables already in the list
                // box, so both sources are compared; in multiple mode only the list is used.
                Values.SecondryFileNames = GetSelectedDbNames();
                Values.SecondryFileNames.Add(cb_OtherDB.Text);
            }
            else
            {
                Values.SecondryFileNames = GetSelectedDbNames();
            }

            Values.PrimaryFileName = cb_PrimaryDB.Text;
            Values.OutputAppendFileName = tb_SaveOutput.Text;
            // Start reads these values directly, so they must be set before the call.
            Values.DoAppend = rb_Append.Checked;

            Macro.Start();

            // Start sets ProblemsFound only when it has written a report, so OutputReportFileName
            // names that file here.
            if (Values.ProblemsFound)
            {
                DialogResult dialogResult = MessageBox.Show(Values.ToMessageBox, "Discrepencies found!  Open file?", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    UtilityCasewareIdea.OpenFileInIdea(Values.OutputReportFileName);
                    // The form closes only when the user chooses to open the report.
                    Close();
                }
            }
        }

        private void frm_Main_Load(object sender, EventArgs e)
        {
            // The file-list combo stays hidden until cb_UniqueFiles is ticked.
            cb_UniqueFileList.Visible = false;

            // Gives the primary combo its own BindingContext, so its current item is not shared
            // with other controls bound to the same list.
            cb_PrimaryDB.BindingContext = new BindingContext();

            // Binding also records the extension and encoding in Values, which later GetFields
            // calls need. Binding a non-empty list selects its first entry, which raises
            // SelectedIndexChanged and loads that table's fields.
            cb_PrimaryDB.DataSource = Macro.GetDatabases();
            cb_OtherDB.DataSource = cb_PrimaryDB.DataSource;

            // Appended to the text set by the designer.
            lblSaveToDirectory.Text += UtilityCasewareIdea.GetProjectDirectory() + "RESULTS.ILB";
            
            lblReadPrimaryFields.ForeColor = Color.Red;
        }

        /// <summary>
        /// Ticking checks at most the first 25 fields; unticking clears all of them. With 40
        /// fields, ticking checks items 0 to 24 and leaves 25 to 39 as they were.
        /// </summary>
        private void cbSelectAllFields_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelectAllFields.Checked)
            {
                for (int i = 0; i < clbFields.Items.Count; i++)
                {
                    if (i < 25)
                    {
                        clbFields.SetItemChecked(i, true);
                    }
                }
            }
            else
            {
                for (int i = 0; i < clbFields.Items.Count; i++)
                {
                    clbFields.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Resets every field-dependent control for the newly chosen table, and refills the
        /// unique-file combo with the project's tables. OriginalDatabase must be set before
        /// GetFields, because that is the table it opens. AllFields is read only after GetFields,
        /// because that call replaces it.
        /// </summary>
        private void cb_PrimaryDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            clbFields.Items.Clear();
            Values.OriginalDatabase = cb_PrimaryDB.Text;
            Values.PrimaryFileName = cb_PrimaryDB.Text;

            List<string> fields = Macro.GetFields(Values.FieldType.All);

            foreach (string field in fields)
            {
                clbFields.Items.Add(field);
            }
            cbSelectAllFields.Checked = false;
            UpdateClbLabel();

            //  To Unique combo
            cb_Unique.Items.Clear();
            cb_Unique.Text = "";

            foreach (string field in Values.AllFields)
            {
                cb_Unique.Items.Add(field);
            }

            cb_UniqueFileList.Items.Clear();
            cb_UniqueFileList.Text = "";

            foreach (string table in cb_PrimaryDB.Items)
            {
                cb_UniqueFileList.Items.Add(table);
            }
        }

        /// <summary>
        /// Choosing a table in the single combo switches to single mode.
        /// </summary>
        private void cb_OtherDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            rb_SelectDB.Checked = true;
        }

        /// <summary>
        /// Each type checkbox keeps its FieldType in ChosenFieldTypeList only while it is ticked.
        /// List.Remove drops one occurrence and does nothing if the entry is absent; the five
        /// handlers below follow the same pattern.
        /// </summary>
        private void cb_decimal_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Decimal.Checked)
            {
                Values.ChosenFieldTypeList.Add(Values.FieldType.IsImpliedDecimal);
            }
            else
            {
                Values.ChosenFieldTypeList.Remove(Values.FieldType.IsImpliedDecimal);
            }
        }

        private void cb_Character_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Character.Checked)
            {
                Values.ChosenFieldTypeList.Add(Values.FieldType.IsCharacter);
            }
            else
            {
                Values.ChosenFieldTypeList.Remove(Values.FieldType.IsCharacter);
            }
        }

        private void cb_Date_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Date.Checked)
            {
                Values.ChosenFieldTypeList.Add(Values.FieldType.IsDate);
            }
            else
            {
                Values.ChosenFieldTypeList.Remove(Values.FieldType.IsDate);
            }
        }

        private void cb_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Time.Checked)
            {
                Values.ChosenFieldTypeList.Add(Values.FieldType.IsTime);
            }
            else
            {
                Values.ChosenFieldTypeList.Remove(Values.FieldType.IsTime);
            }
        }

        private void cb_Numeric_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Numeric.Checked)
            {
                Values.ChosenFieldTypeList.Add(Values.FieldType.IsNumeric);
            }
            else
            {
                Values.ChosenFieldTypeList.Remove(Values.FieldType.IsNumeric);
            }
        }

        private void cb_Virtual_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_Virtual.Checked)
            {
                Values.ChosenFieldTypeList.Add(Values.FieldType.IsVirtual);
            }
            else
            {
                Values.ChosenFieldTypeList.Remove(Values.FieldType.IsVirtual);
            }
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so the label is updated once the
        /// change is done and CheckedItems.Count includes it.
        /// </summary>
        private void clbFieldsDB_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            BeginInvoke(new Action(UpdateClbLabel));
        }

        /// <summary>
        /// Shows the checked count and turns the label red when it is zero, black otherwise.
        /// </summary>
        private void UpdateClbLabel()
        {
            lblReadPrimaryFields.Text = "Read Primary Field Names - " + clbFields.CheckedItems.Count;
            if (clbFields.CheckedItems.Count == 0)
            {
                lblReadPrimaryFields.ForeColor = Color.Red;
            }
            else
            {
                lblReadPrimaryFields.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Choosing any source mode also selects the append option.
        /// </summary>
        private void rb_SelectDB_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_SelectDB.Checked)
            {
                rb_Append.Checked = true;
            }
        }

        private void rb_UniqueFile_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_UniqueFile.Checked)
            {
                rb_Append.Checked = true;
            }
        }

        /// <summary>
        /// Multiple mode hides the single-table combo, and leaving that mode shows it again.
        /// </summary>
        private void rb_Multiple_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_ChooseDBMultiple.Checked)
            {
                rb_Append.Checked = true;
                cb_OtherDB.Visible = false;
            }
            else
            {
                cb_OtherDB.Visible = true;
            }
        }

        /// <summary>
        /// Adds the current primary name to the list, skipping exact-text duplicates. This is how a
        /// table can be its own secondary, which btnOK then allows only with cb_UniqueFiles ticked.
        /// </summary>
        private void btn_AddDB_Click(object sender, EventArgs e)
        {
            if (cb_PrimaryDB.Text == "")
            {
                MsgBox.Info("נא לבחור דטהבייס ראשונית", "");
                return;
            }

            if (lb_SelectedDBs.Items.Contains(cb_PrimaryDB.Text))
            {
                return;
            }
            else
            {
                lb_SelectedDBs.Items.Add(cb_PrimaryDB.Text);
            }
        }

        /// <summary>
        /// When the dialog returns a path, its table is chosen in cb_OtherDB, and when that is the
        /// primary table a message points to Add instead; an empty result changes nothing.
        /// </summary>
        private void btn_ChooseOtherDB_Click(object sender, EventArgs e)
        {
            string otherDB = Macro.ChoosePrimaryFile();

            if (otherDB != "")
            {
                cb_OtherDB.Text = System.IO.Path.GetFileNameWithoutExtension(otherDB);

                if (System.IO.Path.GetFileNameWithoutExtension(otherDB) == cb_PrimaryDB.Text)
                {
                    MessageBox.Show("לא ניתן להוסיף את אותו דטהבייס - יש להשתמש בכפתור 'הוסף' במקום");
                }
            }
        }

        /// <summary>
        /// Clears both table selections, the mode radio buttons and the list. The field list and
        /// Values are left as they are.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            cb_PrimaryDB.SelectedIndex = -1;
            cb_OtherDB.SelectedIndex = -1;
            // Under Mono a bound combo first returns to its list's position; the second time it clears.
            cb_PrimaryDB.SelectedIndex = -1;
            cb_OtherDB.SelectedIndex = -1;
            rb_ChooseDBMultiple.Checked = false;
            rb_Append.Checked = false;
            rb_SelectDB.Checked = false;
            lb_SelectedDBs.Items.Clear();
        }

        /// <summary>
        /// Only one unique combo is visible at a time. Ticking also loads the file-list combo's
        /// text from Values.UniqueFileList.
        /// </summary>
        private void cb_UniqueFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_UniqueFiles.Checked)
            {
                cb_UniqueFileList.Text = Values.UniqueFileList;
                cb_UniqueFileList.Visible = true;
                cb_Unique.Visible = false;
            }
            else
            {
                cb_UniqueFileList.Visible = false;
                cb_Unique.Visible = true;
            }
        }

        #region" Support Functions"

        /// <summary>
        /// Copies the list box items into a new string list, so later edits to the list box do not
        /// change what Values holds.
        /// </summary>
        private List<string> GetSelectedDbNames()
        {
            List<string> dbNamesList = new List<string>();
            foreach (var dbName in lb_SelectedDBs.Items)
            {
                dbNamesList.Add(dbName.ToString());
            }

            return dbNamesList;
        }
        #endregion
    }
}
