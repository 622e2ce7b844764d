// Program 1 (src/frm_Main.cs): each job through its window, on a project folder the test writes.
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace AppendFileReport.Tests
{
    /// <summary>
    /// Each test builds its own project folder with Ui.Project and drives frm_Main by control name.
    /// The asserted outputs show the tables: Sales has the fields Customer:Character and
    /// Amount:Numeric and one record, Acme 12. Sales2 has the same fields with Globex 7. Returns
    /// has Amount as Character and adds a Reason field.
    /// </summary>
    public class Program1Tests
    {
        /// <summary>
        /// The window of a project of Sales, Sales2 and Returns with Sales open in IDEA, once its
        /// list is filled.
        /// </summary>
        static frm_Main Window(out string dir)
        {
            // OpenDatabase makes Sales the current database, which the window shows as its
            // preselected primary; in every list, Returns sorts first.
            dir = Ui.Project("Sales.IMD", Tables.Sales, "Sales2.IMD", Tables.Sales2, "Returns.IMD", Tables.Returns);
            new Idea.IdeaClient().OpenDatabase("Sales");
            return Loaded();
        }

        static frm_Main Loaded()
        {
            frm_Main form = (frm_Main)Ui.Open(new frm_Main());
            // The list fills only after the form has opened, so this polls until it holds an item
            // before any test reads it or clicks on it.
            Ui.Until(() => Ui.Get<ListBox>(form, "lbxFilesOut").Items.Count > 0);
            return form;
        }

        static string[] Items(frm_Main form, string list)
        {
            // Gives the items as strings in display order, the form the assertions compare
            // against.
            return Ui.Get<ListBox>(form, list).Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Moves the named databases into lbxFilesIn, ticks append with the given name, and runs.
        /// </summary>
        static void Run(frm_Main form, string append, params string[] chosen)
        {
            ListBox filesOut = Ui.Get<ListBox>(form, "lbxFilesOut");
            // IndexOf gives -1 for a name that is not in lbxFilesOut, and SetSelected(-1) throws,
            // so every chosen name must still be on the left list.
            foreach (string name in chosen) filesOut.SetSelected(filesOut.Items.IndexOf(name), true);
            // With no names the click is skipped, so a second Run works on whatever lbxFilesIn
            // already holds.
            if (chosen.Length > 0) Ui.Click(form, "btnMoveSelected");
            // A null name unticks append and leaves the name box empty; any other name, even "",
            // ticks it.
            Ui.Get<CheckBox>(form, "cbPerformAppend").Checked = append != null;
            Ui.Get<TextBox>(form, "tbAppendFileName").Text = append ?? "";
            Ui.Click(form, "btnRun");
        }

        [Fact]
        public void LoadPreselectsTheOpenDatabaseAndListsTheProject()
        {
            // The name beginning with a tilde is left out of the list, and the other names lose
            // their extension, .IMD or .IDM, giving Returns then Sales; the primary Sales also
            // stays in the list.
            Ui.Project("Sales.IMD", Tables.Sales, "Returns.IDM", Tables.Returns, "~Sales.IMD", Tables.Sales);
            new Idea.IdeaClient().OpenDatabase("Sales");
            Ui.Run(() =>
            {
                frm_Main form = Loaded();
                Assert.Equal("ניתוח: דו\"ח איחוד קבצים", form.Text);
                Assert.Equal("Sales.IMD", Ui.Get<Label>(form, "lblPrimaryFileName").Text);
                Assert.False(Ui.Get<Label>(form, "lblPleaseChoosePrimaryFile").Visible);
                Assert.Equal(new[] { "Returns", "Sales" }, Items(form, "lbxFilesOut"));
                form.Close();
            });
        }

        [Fact]
        public void LoadWithNoOpenDatabaseKeepsThePleaseChooseLabel()
        {
            // Unlike the other loads, nothing is opened in IDEA here, so there is no current
            // database to preselect.
            Ui.Project("Sales.IMD", Tables.Sales);
            Ui.Run(() =>
            {
                frm_Main form = Loaded();
                Assert.Equal("", Ui.Get<Label>(form, "lblPrimaryFileName").Text);
                Assert.True(Ui.Get<Label>(form, "lblPleaseChoosePrimaryFile").Visible);
                form.Close();
            });
        }

        [Fact]
        public void TheFileExplorerChoosesThePrimaryAndCancellingKeepsIt()
        {
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    string dir;
                    frm_Main form = Window(out dir);
                    Label label = Ui.Get<Label>(form, "lblPrimaryFileName");
                    // PickFile is the full path the file dialog returns; the label shows only the
                    // file name.
                    boxes.PickFile = dir + "Returns.IMD";
                    Ui.Click(form, "btnChossePrimaryFile");
                    // This polls rather than asserts, since both the label and the window state
                    // settle only after the click.
                    Ui.Until(() => label.Text == "Returns.IMD" && form.WindowState == FormWindowState.Normal);

                    // A null pick acts as a cancelled dialog, which must keep the earlier primary.
                    boxes.PickFile = null;
                    Ui.Click(form, "btnChossePrimaryFile");
                    Ui.Until(() => form.WindowState == FormWindowState.Normal);
                    Assert.Equal("Returns.IMD", label.Text);
                    form.Close();
                });
            }
        }

        [Fact]
        public void DatabasesMoveBetweenTheLists()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                ListBox filesOut = Ui.Get<ListBox>(form, "lbxFilesOut");
                ListBox filesIn = Ui.Get<ListBox>(form, "lbxFilesIn");

                // The test selected nothing, yet Returns moves, so lbxFilesOut starts with its
                // first item selected.
                Ui.Click(form, "btnMoveSelected");
                Assert.Equal(new[] { "Returns" }, Items(form, "lbxFilesIn"));
                // The left list is now Sales, Sales2, so index 1 is Sales2.
                filesOut.SetSelected(1, true);
                Ui.Click(form, "btnMoveSelected");
                Assert.Equal(new[] { "Returns", "Sales2" }, Items(form, "lbxFilesIn"));
                Assert.Equal(new[] { "Sales" }, Items(form, "lbxFilesOut"));

                Ui.Click(form, "btnReturnSelected");
                Assert.Equal(new[] { "Sales2" }, Items(form, "lbxFilesIn"));
                // Move All also takes Sales, so the right list becomes Returns, Sales, Sales2 in
                // sorted order, and index 1 below is Sales.
                Ui.Click(form, "btnMoveAll");
                Assert.Empty(Items(form, "lbxFilesOut"));
                filesIn.SetSelected(1, true);
                Ui.Click(form, "btnReturnSelected");
                Assert.Equal(new[] { "Returns", "Sales2" }, Items(form, "lbxFilesIn"));
                Ui.Click(form, "btnReturnAll");
                Assert.Empty(Items(form, "lbxFilesIn"));

                // A double-click moves just that item: index 2 on the left is Sales2, and index 0
                // on the right sends it back, with the left list kept sorted.
                Ui.DoubleClick(filesOut, 2);
                Assert.Equal(new[] { "Sales2" }, Items(form, "lbxFilesIn"));
                Ui.DoubleClick(filesIn, 0);
                Assert.Equal(new[] { "Returns", "Sales", "Sales2" }, Items(form, "lbxFilesOut"));
                form.Close();
            });
        }

        [Fact]
        public void ThePerformAppendBoxEnablesTheNameBox()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                CheckBox append = Ui.Get<CheckBox>(form, "cbPerformAppend");
                // The name box is enabled only while append is ticked.
                append.Checked = true;
                Assert.True(Ui.Get<TextBox>(form, "tbAppendFileName").Enabled);
                append.Checked = false;
                Assert.False(Ui.Get<TextBox>(form, "tbAppendFileName").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void RunRefusesMissingInputInOneBoxAndRunsNothing()
        {
            // Only Sales exists and nothing is opened, so there is no primary, no chosen file and
            // no append name; all three refusals arrive in one box, one per line.
            string dir = Ui.Project("Sales.IMD", Tables.Sales);
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    frm_Main form = Loaded();
                    Ui.Get<CheckBox>(form, "cbPerformAppend").Checked = true;
                    Ui.Click(form, "btnRun");
                    form.Close();
                });
                // The box text ends with a newline, so the split gives a trailing empty entry, and
                // Trim drops any carriage returns.
                Assert.Equal(new[] { "אנא בחר קובץ ראשי", "אנא בחר לפחות קובץ אחד", "אנא בחר שם קובץ לאיחוד קבצים", "" },
                    boxes.Texts.Single().Split('\n').Select(line => line.Trim()));
            }
            // A refused run leaves Results.ilb empty.
            Assert.Empty(Directory.GetFiles(dir + "Results.ilb"));
        }

        [Fact]
        public void RunOnTablesThatDifferWritesTheReportUnderTheNextFreeName()
        {
            string dir = null;
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    frm_Main form = Window(out dir);
                    // Without append, Run only analyses. Returns differs in the type of Amount and
                    // has the extra Reason field. Sales2 matches, so it gets just its heading and
                    // the separator.
                    Run(form, null, "Returns", "Sales2");
                    // The same list runs again; the first report's name is taken, so the second
                    // one gets 1 added.
                    Run(form, null);
                    form.Close();
                });
                string report = dir + "Results.ilb/Sales append analysis.txt";
                // Line ends are normalised to \r\n, so the check holds whatever the platform's
                // line end is.
                Assert.Contains("Analysis of Returns.IMD\r\nAmount was expecting Numeric but is Character\r\nReason not included in primary file\r\n---",
                    File.ReadAllText(report).Replace(System.Environment.NewLine, "\r\n"));
                Assert.Contains("Analysis of Sales2.IMD\r\n---", File.ReadAllText(report).Replace(System.Environment.NewLine, "\r\n"));
                Assert.True(File.Exists(dir + "Results.ilb/Sales append analysis1.txt"));
                // The message boxes name each report by a path with a backslash before the file
                // name.
                Assert.Contains("Results.ilb\\Sales append analysis.txt", boxes.All);
                Assert.Contains("Results.ilb\\Sales append analysis1.txt", boxes.All);
            }
        }

        [Fact]
        public void RunOnMatchingTablesAppendsOnlyWhenAsked()
        {
            string dir = null;
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    frm_Main form = Window(out dir);
                    // Joined is written after the window has loaded, so it is not in the lists,
                    // but it does take up its name in the project.
                    File.WriteAllText(dir + "Joined.IMD", Tables.Sales);
                    Run(form, null, "Sales2");
                    // The four databases are Sales, Sales2, Returns and Joined; a clean run
                    // without append writes no database.
                    Assert.Equal(4, Directory.GetFiles(dir, "*.IMD").Length);
                    // lbxFilesIn still holds Sales2 from the previous Run, so this appends Sales
                    // and Sales2; the name Joined is taken, so the output becomes Joined1.
                    Run(form, "Joined");
                    form.Close();
                });
                Assert.Equal(new[] { "לא נמצאו בעיות", "לא נמצאו בעיות" }, boxes.Texts);
                // The output has the primary's header, then Sales's record, then Sales2's.
                Assert.Equal(new[] { "Customer:Character\tAmount:Numeric", "Acme\t12", "Globex\t7" }, File.ReadAllLines(dir + "Joined1.IMD"));
                Assert.Empty(Directory.GetFiles(dir + "Results.ilb"));
                // After the append, the new database is the current one in IDEA.
                Assert.Equal(dir + "Joined1.IMD", UtilityCasewareIdea.GetCurrentDB());
            }
        }

        [Fact]
        public void ScreenshotModeDrawsTheWindowAndEndsTheProgram()
        {
            Ui.Project("Sales.IMD", Tables.Sales);
            // This runs the program's own assembly with the arguments shot and True; exit code 0
            // means the program ended itself after drawing the window.
            Assert.Equal(0, Child.Start(new System.Uri(typeof(frm_Main).Assembly.CodeBase).LocalPath, "shot", "True"));
        }

        [Fact]
        public void CancelEndsTheProcessWithExitCode1()
        {
            Ui.Project("Sales.IMD", Tables.Sales);
            // This runs the test assembly itself, whose Child.Main opens the window and clicks
            // Cancel; Cancel must end the process with 1 before Main can return 3.
            Assert.Equal(1, Child.Start(new System.Uri(typeof(Child).Assembly.CodeBase).LocalPath));
        }

        [Fact]
        public void StartFlagsEachKindOfMismatchAndAppendsOnlyWhenClean()
        {
            // Extra adds a Note field, Typed has Amount as Character, and Short has only Customer;
            // Missing.IMD is never written.
            string dir = Ui.Project("Sales.IMD", Tables.Sales, "Extra.IMD", "Customer:Character\tNote:Character\nX\ty\n",
                "Typed.IMD", "Amount:Character\n1\n", "Short.IMD", "Customer:Character\nZ\n");
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    // The values the form would set are set directly, and Macro.Start runs with no
                    // window.
                    Values.PrimaryFileName = dir + "Sales.IMD";
                    Values.DoAppend = true;
                    Values.OutputAppendFileName = "Out";
                    foreach (string secondary in new[] { "Extra.IMD", "Typed.IMD", "Missing.IMD", "Short.IMD" })
                    {
                        Values.SecondryFileNames = new System.Collections.Generic.List<string> { secondary };
                        Macro.Start();
                        // Per these asserts, a changed type or a missing file is critical, an
                        // extra field is non-critical, and a field missing from the secondary is
                        // no problem at all.
                        Assert.Equal(secondary == "Typed.IMD" || secondary == "Missing.IMD", Values.CriticalErrorsFound);
                        Assert.Equal(secondary == "Extra.IMD", Values.NonCriticalErrorsFound);
                        Assert.Equal(secondary != "Short.IMD", Values.ProblemsFound);
                        // Only the clean Short run appends; it runs last, so no earlier run could
                        // have left Out.IMD.
                        Assert.Equal(secondary == "Short.IMD", File.Exists(dir + "Out.IMD"));
                    }
                });
            }
            // Short's record has no Amount, so its value under that field is empty.
            Assert.Equal(new[] { "Customer:Character\tAmount:Numeric", "Acme\t12", "Z\t" }, File.ReadAllLines(dir + "Out.IMD"));
            // There is one report for each of the three runs that had problems.
            Assert.Equal(3, Directory.GetFiles(dir + "Results.ilb").Length);
        }

        [Fact]
        public void GetDatabasesCutsTheExtensionSkipsTildesAndRecordsTheLastEncoding()
        {
            Ui.Project("A.IDM", Tables.Sales, "B~copy.IMD", Tables.Sales);
            // B~copy is left out because of its tilde, and A loses its extension.
            Assert.Equal(new[] { "A" }, Macro.GetDatabases());
            // The extension and encoding still come from the last file in name order, B~copy.IMD:
            // .imd in lower case, with Encoding.Default.
            Assert.Equal(".imd", Values.IdeaExtension);
            Assert.Same(Encoding.Default, Values.Encoding);

            Ui.Project("A.IMD", Tables.Sales, "b.idm", Tables.Sales);
            Assert.Equal(new[] { "A", "b" }, Macro.GetDatabases());
            Assert.Equal(".idm", Values.IdeaExtension);
            // Here the last file is b.idm, which gives .idm with Encoding.Unicode.
            Assert.Same(Encoding.Unicode, Values.Encoding);
        }
    }

    static class Child
    {
        /// <summary>
        /// Runs the program as its own process with the arguments, and gives its exit code.
        /// </summary>
        public static int Start(string program, params string[] args)
        {
            // Only the program path is quoted; the arguments are joined with spaces, so none of
            // them may contain a space.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" " + string.Join(" ", args)) { UseShellExecute = false };
            using (Process child = Process.Start(start))
            {
                // A child still running after 30 seconds is killed; the second wait lets ExitCode
                // be read after the kill.
                if (!child.WaitForExit(30000)) child.Kill();
                child.WaitForExit();
                return child.ExitCode;
            }
        }

        /// <summary>
        /// Started by a test: opens the window and clicks Cancel, so the exit code is Cancel's;
        /// a failure before that exits with 3.
        /// </summary>
        [System.STAThread]
        static int Main(string[] args)
        {
            try
            {
                // Cancel is expected to end the process from inside the click, so reaching the
                // return at all is a failure.
                Ui.Click(Ui.Open(new frm_Main()), "btnCancel");
            }
            catch (System.Exception ex)
            {
                System.Console.Error.WriteLine(ex);
            }
            // 3 is neither Cancel's 1 nor the shot's 0, so either test fails when this is reached.
            return 3;
        }
    }
}
