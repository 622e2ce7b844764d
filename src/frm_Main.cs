/*
 * Lets the user pick a primary database and move secondary databases from lbxFilesOut (available)
 * to lbxFilesIn (chosen), then runs the check. On load it starts the IDEA session, preselects the
 * current database and fills lbxFilesOut on a BackgroundWorker. btnRun validates the choices,
 * copies them into the static Values fields and runs Macro.Start on its own thread while pumping
 * UI messages. Afterward it reads Values.ProblemsFound to decide whether to open the report. The
 * primary database path lives in primaryDB, which is bound through bindingSource1 to
 * lblPrimaryFileName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace AppendFileReport
{
    public partial class frm_Main : Form
    {
        const string MACRO_CATEGORY = "ניתוח";
        const string MACRO_NAME = "דו\"ח איחוד קבצים";
        PrimaryDB primaryDB = new PrimaryDB();

        #region Initializing
        public frm_Main()
        {
            InitializeComponent();
            Values.ListDatabases = new List<string>();
            bindingSource1.DataSource = primaryDB;
            // Hooks the label's only binding so the bound full path is shortened before display.
            lblPrimaryFileName.DataBindings[0].Format += new ConvertEventHandler(lblPrimaryFileName_Format);

        }



        private void lblPrimaryFileName_Format(object sender, ConvertEventArgs e)
        {
            // Shows only the file name, e.g. "C:\Proj\Sales.IMD" becomes "Sales.IMD".
            e.Value = Path.GetFileName((string)e.Value);
        }
        object objType;
        private void frm_Main_Load(object sender, EventArgs e)
        {

            this.Text = @"ניתוח: " + MACRO_NAME;
            lblTitle.Text = @"ניתוח" + "\n" + MACRO_NAME;
            // Parenting the label to the picture lets its transparent background show the title
            // image; the next line right-aligns it with a 10 px margin.
            lblTitle.Parent = picTitle;
            lblTitle.Location = new Point(picTitle.Width - lblTitle.Width - 10, 10);
            // Puts the checkbox on the group box's top edge so it sits where a caption would.
            cbPerformAppend.Location = new Point(grpbxPerformAppend.Location.X + 13, grpbxPerformAppend.Location.Y - 1);
            UtilityCasewareIdea.StartIdea();
            var currentDB = UtilityCasewareIdea.GetCurrentDB();
            // An empty string means there is no current database, so the "please choose" label
            // stays visible.
            if (currentDB != "")
            {
                lblPrimaryFileName.Text = Path.GetFileName(currentDB);
                lblPleaseChoosePrimaryFile.Visible = false;
            }

            primaryDB.PrimaryDataBase = currentDB;

            // Element 0 is the executable path, so this needs exactly two arguments with the
            // second equal to "True". The timer then fires after its 1500 ms interval.
            if (Environment.GetCommandLineArgs().Length == 3)
            {
                if (Environment.GetCommandLineArgs()[2] == "True")
                {
                    tmrTakePic.Enabled = true;
                }

            }

            backgroundWorker1.RunWorkerAsync();

        }
        #endregion



        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; the completed handler below runs on the UI thread and
            // copies the result into lbxFilesOut.
            Values.DBS = Macro.GetDatabases();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lbxFilesOut.Items.Clear();
            // A failure to list the databases is shown, and the list stays empty.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            foreach (string item in Values.DBS)
            {
                lbxFilesOut.Items.Add(item);
            }
            UtilityCasewareIdea.ShowWindow();
        }

        private void tmrTakePic_Tick(object sender, EventArgs e)
        {

            // Renders the whole form into a bitmap, places it on the clipboard and then closes the
            // form.
            using (Bitmap B = new Bitmap(this.Width, this.Height))
            {
                this.DrawToBitmap(B, new Rectangle(0, 0, B.Width, B.Height));
                Clipboard.SetImage(B);
            }

            this.tmrTakePic.Enabled = false;
            this.Close();
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            string msg = "";
            // Collects every validation message first so the user sees all problems in one box.
            // The run starts only when none apply.
            if (lblPrimaryFileName.Text == "")
            {
                msg += "אנא בחר קובץ ראשי";
                msg += Environment.NewLine;
            }
            if (lbxFilesIn.Items.Count == 0)
            {
                msg += "אנא בחר לפחות קובץ אחד";
                msg += Environment.NewLine;
            }
            if (cbPerformAppend.Checked && tbAppendFileName.Text == "")
            {
                msg += "אנא בחר שם קובץ לאיחוד קבצים";
                msg += Environment.NewLine;
            }

            if (msg != "")
            {
                MsgBox.Simple(msg);
            }
            else
            {
                Values.PrimaryFileName = primaryDB.PrimaryDataBase;
                // Rebuilds the list from lbxFilesIn each run, adding an extension chosen by
                // Values.Encoding. For example, "Sales" becomes "Sales.IMD" when it is
                // Encoding.Default, and "Sales.IDM" otherwise.
                Values.SecondryFileNames.Clear();
                foreach (var secondFileName in lbxFilesIn.Items)
                {

                    if (Values.Encoding == Encoding.Unicode)
                    {
                        Values.SecondryFileNames.Add(lbxFilesIn.GetItemText(secondFileName) + ".IDM");
                    }
                    else if (Values.Encoding == Encoding.Default)
                    {
                        Values.SecondryFileNames.Add(lbxFilesIn.GetItemText(secondFileName) + ".IMD");
                    }
                    else
                    {
                        Values.SecondryFileNames.Add(lbxFilesIn.GetItemText(secondFileName) + ".IDM");
                    }

                }


                Values.DoAppend = cbPerformAppend.Checked;
                Values.OutputAppendFileName = tbAppendFileName.Text;
                this.Cursor = Cursors.AppStarting;
                WindowState = FormWindowState.Minimized;

                // The Values fields above are assigned before the thread starts. The loop keeps
                // the UI responsive by pumping messages until Macro.Start returns.
                var t = new Thread(Macro.Start);
                t.Start();
                while (t.IsAlive)
                {
                    Application.DoEvents();
                }
                this.Cursor = Cursors.Default;



                if (Values.ProblemsFound == true)
                {
                    MsgBox.Info(string.Format("The append file reprt has been saved to{0}{1}", Environment.NewLine, Values.OutputReportFileName), " ");
                    try
                    {
                        // Opens the report with its associated application; any failure is shown
                        // as a plain message box instead of ending the form.
                        Process.Start(Values.OutputReportFileName);
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show(exp.Message);
                    }
                }
                // Passing through Minimized guarantees a state change, so the form is restored to
                // Normal after the run.
                WindowState = FormWindowState.Minimized;
                WindowState = FormWindowState.Normal;
            }
        }
       

        #region Return and delete from list functions

        private void btnMoveSelected_Click(object sender, EventArgs e)
        {
            // With nothing selected, the first item moves; because the list is Sorted, that is the
            // alphabetically first name.
            if (lbxFilesOut.SelectedItems.Count == 0 & lbxFilesOut.Items.Count != 0)
            {
                lbxFilesIn.Items.Add(lbxFilesOut.Items[0]);
                lbxFilesOut.Items.RemoveAt(0);
            }
            else
            {
                // Items are added first and removed in a second loop, because removing from
                // lbxFilesOut while enumerating its SelectedItems would change that collection.
                // Items not present in lbxFilesOut are ignored by Remove.
                foreach (object item in lbxFilesOut.SelectedItems)
                {
                    lbxFilesIn.Items.Add(item);
                }
                foreach (object item in lbxFilesIn.Items)
                {
                    lbxFilesOut.Items.Remove(item);
                }
            }



        }

        private void btnMoveAll_Click(object sender, EventArgs e)
        {
            // Same add-then-remove order as above, so lbxFilesOut.Items is not modified while it
            // is being enumerated.
            foreach (object item in lbxFilesOut.Items)
            {
                lbxFilesIn.Items.Add(item);
            }
            foreach (object item in lbxFilesIn.Items)
            {
                lbxFilesOut.Items.Remove(item);
            }
        }




        private void btnReturnAll_Click(object sender, EventArgs e)
        {
            foreach (object item in lbxFilesIn.Items)
            {
                lbxFilesOut.Items.Add(item);
            }
            foreach (object item in lbxFilesOut.Items)
            {
                lbxFilesIn.Items.Remove(item);
            }
        }

        private void btnReturnSelected_Click(object sender, EventArgs e)
        {
            // Mirror of btnMoveSelected_Click: moves items back from lbxFilesIn to lbxFilesOut,
            // taking the first item when nothing is selected.
            if (lbxFilesIn.Items.Count != 0 & lbxFilesIn.SelectedItems.Count == 0)
            {
                lbxFilesOut.Items.Add(lbxFilesIn.Items[0]);
                lbxFilesIn.Items.RemoveAt(0);
            }
            else
            {
                foreach (object item in lbxFilesIn.SelectedItems)
                {
                    lbxFilesOut.Items.Add(item);
                }
                foreach (object item in lbxFilesOut.Items)
                {
                    lbxFilesIn.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Double-clicking an item of lbxFilesOut moves the item under the pointer to lbxFilesIn.
        /// </summary>
        private void lbxFilesOut_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = this.lbxFilesOut.IndexFromPoint(e.Location);
            if (index != ListBox.NoMatches)
            {
                this.lbxFilesIn.Items.Add(lbxFilesOut.Items[index]);
                lbxFilesOut.Items.RemoveAt(index);
            }
        }


        /// <summary>
        /// Double-clicking an item of lbxFilesIn moves the item under the pointer back to
        /// lbxFilesOut.
        /// </summary>
        private void lbxFilesIn_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = this.lbxFilesIn.IndexFromPoint(e.Location);
            if (index != ListBox.NoMatches)
            {
                this.lbxFilesOut.Items.Add(lbxFilesIn.Items[index]);
                lbxFilesIn.Items.RemoveAt(index);
            }
        }
        #endregion

        private async void btnChossePrimaryFile_Click(object sender, EventArgs e)
        {
            // Runs Macro.ChoosePrimaryFile on a pool thread; the await resumes on the UI thread,
            // so the form can be updated safely afterward.
            Task<string> task = new Task<string>(Macro.ChoosePrimaryFile);
            WindowState = FormWindowState.Minimized;
            task.Start();
            string chosenFile = await task;
            // An empty result keeps the previous primary database; otherwise setting the bound
            // property updates lblPrimaryFileName.
            if (chosenFile != "") {
                lblPleaseChoosePrimaryFile.Visible = false;
                primaryDB.PrimaryDataBase = chosenFile;
                // Mono's BindingSource does not pass PrimaryDB's PropertyChanged on to the label.
                bindingSource1.ResetBindings(false);
            }
            WindowState = FormWindowState.Normal;

        }

        private void cbPerformAppend_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPerformAppend.Checked)
            {
                // The name box is usable only while appending is requested; btnRun requires it to
                // be non-empty only in that case.
                tbAppendFileName.Enabled = true;
            }
            else
            {
                tbAppendFileName.Enabled = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Ends the whole process at once with exit code 1, without the form's normal close.
            Environment.Exit(1);
        }
        
    }
}
