// Program 2 (src/frm_Main.2.cs): each job through its window, on a project folder the test writes.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AppendFileReport.Tests
{
    /// <summary>
    /// Unlike program 1, nothing is opened in IDEA here: the window lists the project's databases
    /// in name order, and the primary comes from cb_PrimaryDB.
    /// </summary>
    public class Program2Tests
    {
        /// <summary>
        /// The window on a project of Returns, Sales and Sales2.
        /// </summary>
        static frm_Main Window(out string dir)
        {
            dir = Ui.Project("Sales.IMD", Tables.Sales, "Sales2.IMD", Tables.Sales2, "Returns.IMD", Tables.Returns);
            return (frm_Main)Ui.Open(new frm_Main());
        }

        static T Get<T>(frm_Main form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        static string[] Items(ListControl list)
        {
            // ListControl has no Items property, so each kind of list is cast to its own type.
            return list is ListBox ? ((ListBox)list).Items.Cast<string>().ToArray() : ((ComboBox)list).Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Adds each named table to the list through the primary combo and Add, then makes primary
        /// the primary table.
        /// </summary>
        static void Choose(frm_Main form, string primary, params string[] list)
        {
            ComboBox primaryDB = Get<ComboBox>(form, "cb_PrimaryDB");
            foreach (string name in list)
            {
                // Setting Text picks the matching item, which Add then puts into lb_SelectedDBs.
                primaryDB.Text = name;
                Ui.Click(form, "btn_AddDB");
            }
            // The primary is set last, after every Add, so its own name goes into the list only if
            // it was also named in list.
            primaryDB.Text = primary;
        }

        [Fact]
        public void LoadListsTheDatabasesAndLoadsTheFirstOnesFields()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                // The combo lists the names without extensions, sorted, and selects the first,
                // Returns, whose fields then fill clbFields.
                Assert.Equal(new[] { "Returns", "Sales", "Sales2" }, Items(Get<ComboBox>(form, "cb_PrimaryDB")));
                Assert.Equal("Returns", Get<ComboBox>(form, "cb_PrimaryDB").Text);
                Assert.Equal(new[] { "Customer", "Amount", "Reason" }, Get<CheckedListBox>(form, "clbFields").Items.Cast<string>());
                // Only the folder name is in upper case; the project path before it keeps its own
                // case.
                Assert.EndsWith(dir + "RESULTS.ILB", Get<Label>(form, "lblSaveToDirectory").Text);
                // cb_UniqueFileList stays hidden until unique files is ticked.
                Assert.False(Get<ComboBox>(form, "cb_UniqueFileList").Visible);
                form.Close();
            });
        }

        [Fact]
        public void ChoosingAPrimaryTableLoadsItsFields()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                // Two fields are checked so that the switch below can show they get cleared.
                Get<CheckedListBox>(form, "clbFields").SetItemChecked(0, true);
                Get<CheckedListBox>(form, "clbFields").SetItemChecked(1, true);
                // A new primary reloads clbFields with Sales's two fields, all unchecked.
                // cb_Unique takes the same fields, while cb_UniqueFileList holds every database.
                Get<ComboBox>(form, "cb_PrimaryDB").Text = "Sales";
                Assert.Equal(new[] { "Customer", "Amount" }, Get<CheckedListBox>(form, "clbFields").Items.Cast<string>());
                Assert.Equal(new[] { "Customer", "Amount" }, Items(Get<ComboBox>(form, "cb_Unique")));
                Assert.Equal(new[] { "Returns", "Sales", "Sales2" }, Items(Get<ComboBox>(form, "cb_UniqueFileList")));
                // With zero fields checked, the count shows in red.
                Assert.Equal("Read Primary Field Names - 0", Get<Label>(form, "lblReadPrimaryFields").Text);
                Assert.Equal(Color.Red, Get<Label>(form, "lblReadPrimaryFields").ForeColor);
                form.Close();
            });
        }

        [Fact]
        public void SelectAllChecksAtMost25FieldsAndTheLabelCounts()
        {
            // Wide has 30 numeric fields and no records, more than select-all may tick.
            string fields = string.Join("\t", Enumerable.Range(1, 30).Select(i => "F" + i + ":Numeric"));
            Ui.Project("Wide.IMD", fields + "\n");
            Ui.Run(() =>
            {
                frm_Main form = (frm_Main)Ui.Open(new frm_Main());
                CheckedListBox list = Get<CheckedListBox>(form, "clbFields");
                Label label = Get<Label>(form, "lblReadPrimaryFields");
                Get<CheckBox>(form, "cbSelectAllFields").Checked = true;
                // Only the first 25 are ticked, indices 0 to 24.
                Assert.Equal(Enumerable.Range(0, 25), list.CheckedIndices.Cast<int>());
                // The count label updates from queued messages, so messages are pumped before each
                // read.
                Application.DoEvents();
                Assert.Equal("Read Primary Field Names - 25", label.Text);
                list.SetItemChecked(3, false);
                Application.DoEvents();
                Assert.Equal("Read Primary Field Names - 24", label.Text);
                // A count above zero shows in black.
                Assert.Equal(Color.Black, label.ForeColor);
                Get<CheckBox>(form, "cbSelectAllFields").Checked = false;
                Assert.Empty(list.CheckedIndices);
                Application.DoEvents();
                Assert.Equal("Read Primary Field Names - 0", label.Text);
                Assert.Equal(Color.Red, label.ForeColor);
                form.Close();
            });
        }

        [Fact]
        public void TheTypeBoxesKeepTheirTypesInTheChosenList()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                string[] boxes = { "cb_Character", "cb_Numeric", "cb_Date", "cb_Time", "cb_Decimal", "cb_Virtual" };
                // Each box adds its type in box order, and unticking removes it again, leaving the
                // list empty.
                foreach (string box in boxes) Get<CheckBox>(form, box).Checked = true;
                Assert.Equal(new System.Collections.Generic.List<Values.FieldType> { Values.FieldType.IsCharacter, Values.FieldType.IsNumeric, Values.FieldType.IsDate,
                    Values.FieldType.IsTime, Values.FieldType.IsImpliedDecimal, Values.FieldType.IsVirtual }, Values.ChosenFieldTypeList);
                foreach (string box in boxes) Get<CheckBox>(form, box).Checked = false;
                Assert.Empty(Values.ChosenFieldTypeList);
                form.Close();
            });
        }

        [Fact]
        public void EachModeTicksAppendAndMultipleHidesTheSingleTable()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                RadioButton single = Get<RadioButton>(form, "rb_SelectDB");
                RadioButton multiple = Get<RadioButton>(form, "rb_ChooseDBMultiple");
                RadioButton unique = Get<RadioButton>(form, "rb_UniqueFile");
                RadioButton append = Get<RadioButton>(form, "rb_Append");
                ComboBox other = Get<ComboBox>(form, "cb_OtherDB");

                // Clear runs first, so no mode is left over from loading.
                Ui.Click(form, "btn_Clear");
                // Choosing multiple also ticks append and hides the combo for the single other
                // table.
                multiple.Checked = true;
                Assert.True(append.Checked && multiple.Checked);
                Assert.False(other.Visible);
                Ui.Click(form, "btn_Clear");
                // Unique files also ticks append, and it shows cb_OtherDB.
                unique.Checked = true;
                Assert.True(append.Checked && unique.Checked);
                Assert.True(other.Visible);

                // Setting an other table switches to single mode, which drops unique while append
                // stays ticked.
                other.Text = "Sales2";
                Assert.True(single.Checked && append.Checked);
                Assert.False(unique.Checked);
                form.Close();
            });
        }

        [Fact]
        public void AddPutsThePrimaryIntoTheListOnce()
        {
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    string dir;
                    frm_Main form = Window(out dir);
                    // Add puts the combo's current table into the list; the repeated Sales2 is not
                    // added a second time, and the primary Sales, set last, is not in the list.
                    Choose(form, "Sales", "Sales2", "Sales2", "Returns");
                    Assert.Equal(new[] { "Sales2", "Returns" }, Items(Get<ListBox>(form, "lb_SelectedDBs")));
                    Ui.Click(form, "btn_Clear");
                    // After Clear no primary is chosen, so Add refuses with a box and adds
                    // nothing.
                    Ui.Click(form, "btn_AddDB");
                    Assert.Empty(Get<ListBox>(form, "lb_SelectedDBs").Items);
                    form.Close();
                });
                Assert.Equal(new[] { "נא לבחור דטהבייס ראשונית" }, boxes.Texts);
            }
        }

        [Fact]
        public void TheFileExplorerChoosesTheOtherTable()
        {
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    string dir;
                    frm_Main form = Window(out dir);
                    Ui.Click(form, "btn_Clear");
                    // The dialog returns the full path; the combo shows the name without folder or
                    // extension, and picking it selects single mode.
                    boxes.PickFile = dir + "Sales2.IMD";
                    Ui.Click(form, "btn_ChooseOtherDB");
                    Assert.Equal("Sales2", Get<ComboBox>(form, "cb_OtherDB").Text);
                    Assert.True(Get<RadioButton>(form, "rb_SelectDB").Checked);
                    Get<ComboBox>(form, "cb_PrimaryDB").Text = "Sales";
                    // Picking the primary itself is refused with a box that points to Add; this is
                    // the only box the test expects.
                    boxes.PickFile = dir + "Sales.IMD";
                    Ui.Click(form, "btn_ChooseOtherDB");
                    form.Close();
                });
                Assert.Equal(new[] { "לא ניתן להוסיף את אותו דטהבייס - יש להשתמש בכפתור 'הוסף' במקום" }, boxes.Texts);
            }
        }

        [Fact]
        public void ClearEmptiesTheSelectionsModesAndList()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                Choose(form, "Sales", "Returns");
                Get<RadioButton>(form, "rb_ChooseDBMultiple").Checked = true;
                // Clear unselects both combos, unticks the mode and append buttons, and empties
                // the list.
                Ui.Click(form, "btn_Clear");
                Assert.Equal(-1, Get<ComboBox>(form, "cb_PrimaryDB").SelectedIndex);
                Assert.Equal(-1, Get<ComboBox>(form, "cb_OtherDB").SelectedIndex);
                Assert.False(Get<RadioButton>(form, "rb_ChooseDBMultiple").Checked || Get<RadioButton>(form, "rb_SelectDB").Checked
                    || Get<RadioButton>(form, "rb_Append").Checked);
                Assert.Empty(Get<ListBox>(form, "lb_SelectedDBs").Items);
                form.Close();
            });
        }

        [Fact]
        public void UniqueFilesSwapsTheUniqueCombos()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                // The value preset in Values is what the unique file combo shows once it appears.
                Values.UniqueFileList = "Sales2";
                // Unique files swaps cb_Unique for cb_UniqueFileList, and unticking swaps them
                // back.
                Get<CheckBox>(form, "cb_UniqueFiles").Checked = true;
                Assert.True(Get<ComboBox>(form, "cb_UniqueFileList").Visible);
                Assert.False(Get<ComboBox>(form, "cb_Unique").Visible);
                Assert.Equal("Sales2", Get<ComboBox>(form, "cb_UniqueFileList").Text);
                Get<CheckBox>(form, "cb_UniqueFiles").Checked = false;
                Assert.False(Get<ComboBox>(form, "cb_UniqueFileList").Visible);
                Assert.True(Get<ComboBox>(form, "cb_Unique").Visible);
                form.Close();
            });
        }

        [Fact]
        public void OkRefusesEachMissingInputInTurn()
        {
            string dir = null;
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    frm_Main form = Window(out dir);
                    // Each OK below meets the first check that still fails, in this order:
                    // primary, other table in single mode, list in multiple mode, output name,
                    // existence of the unique file, and finally the unique field.
                    Ui.Click(form, "btn_Clear");
                    Ui.Click(form, "btnOK");
                    Get<ComboBox>(form, "cb_PrimaryDB").Text = "Sales";
                    Get<RadioButton>(form, "rb_SelectDB").Checked = true;
                    Ui.Click(form, "btnOK");
                    Get<RadioButton>(form, "rb_ChooseDBMultiple").Checked = true;
                    Ui.Click(form, "btnOK");
                    // Add puts the primary Sales itself into the list, which satisfies the list
                    // check.
                    Ui.Click(form, "btn_AddDB");
                    Ui.Click(form, "btnOK");
                    Get<TextBox>(form, "tb_SaveOutput").Text = "Out";
                    // With unique files ticked and no table chosen in cb_UniqueFileList, the check
                    // that the file or field exists fails.
                    Get<CheckBox>(form, "cb_UniqueFiles").Checked = true;
                    Ui.Click(form, "btnOK");
                    // Once unique files is unticked, the last refusal concerns the unique field,
                    // because none was chosen while Sales is both the primary and listed.
                    Get<CheckBox>(form, "cb_UniqueFiles").Checked = false;
                    Ui.Click(form, "btnOK");
                    form.Close();
                });
                Assert.Equal(new[] { "נא לבחור דטהבייס ראשונית", "נא לבחור דטהבייס משנית", "נא לבחור דטהבייסים משניים",
                    "נא לבחור שם עבור הפלט", "The selected file or field do not exist",
                    "יש לבחור שדה ייחודי ולא רק 'דטהבייסים ייחודיים' אם מוסיפים את אותה רשימה עבור דטהבייסים נוספים" }, boxes.Texts);
            }
            // The refused runs write neither a report nor a database.
            Assert.Empty(Directory.GetFiles(dir + "Results.ilb"));
            Assert.Equal(3, Directory.GetFiles(dir, "*.IMD").Length);
        }

        [Fact]
        public void OkOnTablesThatDifferOffersTheReportAndYesOpensIt()
        {
            string dir = null;
            // OpenFile writes a line naming the file to the console, so Console.Out is swapped for
            // a StringWriter around the second OK.
            StringWriter console = new StringWriter();
            TextWriter output = Console.Out;
            // The first answer is No: the report is written but not opened, and the window stays
            // open.
            using (Boxes boxes = new Boxes { Answer = DialogResult.No })
            {
                Ui.Run(() =>
                {
                    frm_Main form = Window(out dir);
                    // Sales2 goes into the list, and Returns becomes the other table; the report
                    // covers both.
                    Choose(form, "Sales", "Sales2");
                    Get<ComboBox>(form, "cb_OtherDB").Text = "Returns";
                    Get<TextBox>(form, "tb_SaveOutput").Text = "Out";
                    Ui.Click(form, "btnOK");
                    Assert.True(form.Visible);

                    // The second run finds Sales append analysis.txt taken, so it writes the
                    // report under the name with 1 added; Yes opens that report and closes the
                    // window.
                    boxes.Answer = DialogResult.Yes;
                    Console.SetOut(console);
                    Ui.Click(form, "btnOK");
                    Console.SetOut(output);
                    Assert.True(form.IsDisposed);
                });
                string report = dir + "Results.ilb/Sales append analysis.txt";
                // Program 2's report heads each table by its name without an extension.
                Assert.Contains("Analysis of Sales2\n---", File.ReadAllText(report).Replace("\r\n", "\n"));
                Assert.Contains("Analysis of Returns\nAmount was expecting Numeric but is Character\nReason not included in primary file\n",
                    File.ReadAllText(report).Replace("\r\n", "\n"));
                // Both prompts carry the same caption, and the text of each is the report's path.
                Assert.Equal(new[] { "Discrepencies found!  Open file?", "Discrepencies found!  Open file?" }, boxes.Captions);
                Assert.Equal(dir + "Results.ilb\\Sales append analysis1.txt", boxes.Texts[1]);
                Assert.Contains("IDEA stand-in opened " + boxes.Texts[1], console.ToString());
            }
            // Discrepancies were found, so no appended database is written.
            Assert.False(File.Exists(dir + "Out.IMD"));
        }

        [Fact]
        public void OkOnMatchingTablesWritesTheAppendedDatabase()
        {
            string dir = null;
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    frm_Main form = Window(out dir);
                    Choose(form, "Sales", "Sales2");
                    // In multiple mode every listed table is appended to the primary.
                    Get<RadioButton>(form, "rb_ChooseDBMultiple").Checked = true;
                    Get<TextBox>(form, "tb_SaveOutput").Text = "Out";
                    Ui.Click(form, "btnOK");
                    form.Close();
                });
                Assert.Equal(new[] { "לא נמצאו בעיות" }, boxes.Texts);
            }
            // Sales's record comes first, then Sales2's, under Sales's header.
            Assert.Equal(new[] { "Customer:Character\tAmount:Numeric", "Acme\t12", "Globex\t7" }, File.ReadAllLines(dir + "Out.IMD"));
            Assert.Empty(Directory.GetFiles(dir + "Results.ilb"));
        }

        [Fact]
        public void OkWithUniqueFilesRunsOnlyWhenTheChosenTableHasTheUniqueField()
        {
            // Notes lacks Amount, the unique field chosen below.
            string dir = Ui.Project("Sales.IMD", Tables.Sales, "Notes.IMD", "Note:Character\n");
            using (Boxes boxes = new Boxes())
            {
                Ui.Run(() =>
                {
                    frm_Main form = (frm_Main)Ui.Open(new frm_Main());
                    // Sales is both the primary and listed, so the output holds its record twice.
                    Choose(form, "Sales", "Sales");
                    Get<RadioButton>(form, "rb_ChooseDBMultiple").Checked = true;
                    Get<TextBox>(form, "tb_SaveOutput").Text = "Out";
                    Get<ComboBox>(form, "cb_Unique").Text = "Amount";
                    Get<CheckBox>(form, "cb_UniqueFiles").Checked = true;
                    Get<ComboBox>(form, "cb_UniqueFileList").Text = "Notes";
                    // The first OK names Notes, which has no Amount field, and is refused; the
                    // second names Sales and runs.
                    Ui.Click(form, "btnOK");
                    Get<ComboBox>(form, "cb_UniqueFileList").Text = "Sales";
                    Ui.Click(form, "btnOK");
                    form.Close();
                });
                Assert.Equal(new[] { "The selected file or field do not exist", "לא נמצאו בעיות" }, boxes.Texts);
            }
            Assert.Equal(new[] { "Customer:Character\tAmount:Numeric", "Acme\t12", "Acme\t12" }, File.ReadAllLines(dir + "Out.IMD"));
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Ui.Run(() =>
            {
                string dir;
                frm_Main form = Window(out dir);
                // Exit disposes the window rather than just hiding it.
                Ui.Click(form, "btnExit");
                Assert.True(form.IsDisposed);
            });
        }
    }
}
