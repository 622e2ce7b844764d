/*
 * Small helpers around the IDEA session that the forms call besides Macro: starting IDEA, the
 * current database, the project folder, bringing IDEA's window forward, checking that a table or
 * field exists and opening a file in IDEA. Like Macro, each method creates its own client by its
 * ProgID and releases what it obtained in a finally block.
 */
using System;
using System.Diagnostics;
using Microsoft.VisualBasic;

namespace AppendFileReport
{
    public static class UtilityCasewareIdea
    {
        /// <summary>
        /// Creating the client starts IDEA when it is not running yet.
        /// </summary>
        public static void StartIdea()
        {
            Macro.DisposeCom(Interaction.CreateObject("Idea.IdeaClient"));
        }

        /// <summary>
        /// Returns the full path of the database open in IDEA, or an empty string when none is.
        /// </summary>
        public static string GetCurrentDB()
        {
            dynamic IdeaClient = null;
            dynamic IdeaDatabase = null;

            try
            {
                IdeaClient = Interaction.CreateObject("Idea.IdeaClient");
                IdeaDatabase = IdeaClient.CurrentDatabase();
                return IdeaDatabase.Name;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                Macro.DisposeCom(IdeaClient);
                Macro.DisposeCom(IdeaDatabase);
            }
        }

        /// <summary>
        /// Returns IDEA's current project folder, ending with a separator, so callers can append
        /// "Results.ilb\\" directly.
        /// </summary>
        public static string GetProjectDirectory()
        {
            dynamic IdeaClient = null;

            try
            {
                IdeaClient = Interaction.CreateObject("Idea.IdeaClient");
                return IdeaClient.WorkingDirectory;
            }
            finally
            {
                Macro.DisposeCom(IdeaClient);
            }
        }

        /// <summary>
        /// Brings the window of a running IDEA forward; where no such window exists it does nothing.
        /// </summary>
        public static void ShowWindow()
        {
            foreach (Process idea in Process.GetProcessesByName("Idea"))
            {
                if (idea.MainWindowHandle != IntPtr.Zero) Interaction.AppActivate(idea.Id);
            }
        }

        /// <summary>
        /// True when tableName is a database of the project and, given a field name, that database
        /// holds a field of that name.
        /// </summary>
        public static bool TableOrFieldExists(string tableName, string fieldName)
        {
            dynamic IdeaClient = null;
            dynamic IdeaDatabase = null;
            dynamic IdeaTableDef = null;

            try
            {
                IdeaClient = Interaction.CreateObject("Idea.IdeaClient");
                // Opening an unknown table throws, which answers false below.
                IdeaDatabase = IdeaClient.OpenDatabase(tableName);
                if (string.IsNullOrEmpty(fieldName)) return true;

                IdeaTableDef = IdeaDatabase.TableDef();
                for (int i = 1; i <= IdeaTableDef.Count; i++)
                {
                    if (IdeaTableDef.GetFieldAt(i).name == fieldName) return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (IdeaDatabase != null) IdeaDatabase.Close();
                Macro.DisposeCom(IdeaClient);
                Macro.DisposeCom(IdeaDatabase);
                Macro.DisposeCom(IdeaTableDef);
            }
        }

        /// <summary>
        /// Has IDEA open the file, such as a report written to Results.ilb.
        /// </summary>
        public static void OpenFileInIdea(string fileName)
        {
            dynamic IdeaClient = null;

            try
            {
                IdeaClient = Interaction.CreateObject("Idea.IdeaClient");
                IdeaClient.OpenFile(fileName);
            }
            finally
            {
                Macro.DisposeCom(IdeaClient);
            }
        }
    }
}
