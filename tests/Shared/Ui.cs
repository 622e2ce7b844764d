// What the tests of both programs share: a project folder for the IDEA stand-in, a UI thread,
// reaching the window's controls, and a watcher that answers the boxes and dialogs they open.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AppendFileReport.Tests
{
    /// <summary>
    /// Databases of the stand-in's format: Sales2 matches Sales, Returns differs from it.
    /// </summary>
    static class Tables
    {
        public const string Sales = "Customer:Character\tAmount:Numeric\nAcme\t12\n";
        public const string Sales2 = "Customer:Character\tAmount:Numeric\nGlobex\t7\n";
        public const string Returns = "Customer:Character\tAmount:Character\tReason:Character\nAcme\t-1\tbad\n";
    }

    static class Ui
    {
        internal const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Writes a new project folder of databases (name, then its lines) and points the stand-in at it.
        /// </summary>
        public static string Project(params string[] databases)
        {
            string dir = Path.Combine(Path.GetTempPath(), "idea-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            for (int i = 0; i < databases.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(dir, databases[i]), databases[i + 1]);
            }
            Environment.SetEnvironmentVariable("IDEA_PROJECT", dir);
            return dir + Path.DirectorySeparatorChar;
        }

        private static readonly BlockingCollection<Action> work = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> queue = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action next in queue.GetConsumingEnumerable()) next();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        /// <summary>
        /// Runs body on the one UI thread that all tests share: Windows Forms under Mono posts to
        /// the thread that first used it.
        /// </summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            using (ManualResetEventSlim finished = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { failure = ex; }
                    // Windows Forms under Mono leaves some windows undisposed (a file dialog's, a
                    // box's); their finalizers destroy them, and doing so while this thread draws
                    // crashes Mono now and then. They are finalized here, while this thread waits.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    finished.Set();
                });
                finished.Wait();
            }
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Pumps messages until condition holds, failing after ten seconds.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Double-clicks the list box on the given item, as the mouse does.
        /// </summary>
        public static void DoubleClick(ListBox list, int item)
        {
            System.Drawing.Rectangle r = list.GetItemRectangle(item);
            typeof(Control).GetMethod("OnMouseDoubleClick", Any).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, r.X + 2, r.Y + 2, 0) });
        }

        public static Form Open(Form form)
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }

    /// <summary>
    /// While it lives, answers each message box with Answer (recording its caption and text) and
    /// each file dialog by picking PickFile, or cancelling when that is null.
    /// </summary>
    sealed class Boxes : IDisposable
    {
        const BindingFlags Any = Ui.Any;
        public readonly List<string> Texts = new List<string>();
        public readonly List<string> Captions = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public string PickFile;
        private volatile bool done;
        private readonly Thread watcher;

        public Boxes()
        {
            answered = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
        }

        /// <summary>
        /// Forms already answered, and those open before, which are not this test's.
        /// </summary>
        private readonly HashSet<Form> answered;

        private void Watch()
        {
            while (!done)
            {
                Thread.Sleep(50);
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form form in forms.Where(f => f.IsHandleCreated && f.Visible && answered.Add(f)))
                {
                    Type type = form.GetType();
                    if (type.Name == "MessageBoxForm")
                    {
                        lock (Texts)
                        {
                            Texts.Add((string)type.GetField("msgbox_text", Any).GetValue(form));
                            Captions.Add(form.Text);
                        }
                        form.BeginInvoke(new Action(() => form.DialogResult = Answer));
                    }
                    else if (type.Name == "DialogForm")
                    {
                        object dialog = type.GetField("owner", Any).GetValue(form);
                        form.BeginInvoke(new Action(() =>
                        {
                            if (PickFile == null) { form.Close(); return; }
                            Get<ComboBox>(dialog, "fileNameComboBox").Text = PickFile;
                            Get<Button>(dialog, "openSaveButton").PerformClick();
                        }));
                    }
                }
            }
        }

        private static T Get<T>(object owner, string name)
        {
            return (T)typeof(FileDialog).GetField(name, Any).GetValue(owner);
        }

        public string All
        {
            get { lock (Texts) { return string.Join("|", Texts); } }
        }

        public void Dispose()
        {
            done = true;
            watcher.Join();
        }
    }
}
