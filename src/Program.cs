/*
 * Starts the main form on a single-threaded apartment thread, which COM interop and Windows Forms
 * need. The message of any exception rethrown by Application.Run is shown in a box.
 */
using System;
using System.Windows.Forms;

namespace AppendFileReport
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Application.Run(new frm_Main());
            }
            catch (Exception exProb)
            {
                MessageBox.Show(exProb.Message);
            }
            finally
            {
            }
        }
    }
}
