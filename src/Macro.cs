/*
 * Wraps late-bound COM calls to the IDEA client so the form can list project databases, read a
 * table's field names and types, and run the compare-and-append job. Start reads the primary
 * table's fields into a name-to-type map through GetFileInfo. It then rebuilds a second map for
 * each secondary table and checks every secondary field against the primary map. Any mismatch
 * writes a text report to the project's Results.ilb folder; otherwise, when appending is chosen,
 * the secondary tables are appended to the primary one as a new table. Each method creates its own
 * client and releases what it obtained in a finally block, while shared inputs and results pass
 * through static members of Values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace AppendFileReport
{
    /// <summary>
    /// Holds no state of its own: file names, options, flags and results are read from and written
    /// to Values, so the form must fill Values before calling Start.
    /// </summary>
    public static class Macro
    {
        /// <summary>
        /// Returns the project's database names with their four-character extension cut off,
        /// skipping any name that contains a tilde. It also records the extension and text encoding
        /// from the names it sees: a name ending in .idm sets Unicode, one ending in .imd sets the
        /// system default, and the last matching name wins. GetFields relies on that recorded
        /// extension, so this must run first.
        /// </summary>
        public static List<string> GetDatabases()
        {
            List<string> database_list = new List<string>();
            dynamic IdeaClient = null;
            dynamic ProjectManagement = null;
            dynamic ProjectDatabases = null;

            try
            {
                // Every method builds a fresh client by the same ProgID rather than sharing
                // one, so each call owns and releases its own COM references.
                IdeaClient = Microsoft.VisualBasic.Interaction.CreateObject("Idea.IdeaClient");
                IdeaClient.RunThroughVisualScript = true;
                ProjectManagement = IdeaClient.ProjectManagement();
                ProjectDatabases = ProjectManagement.Databases();

                // Database positions here start at 0, while field positions in GetFields and
                // GetFileInfo start at 1.
                for (int i = 0; i < ProjectDatabases.Count; i++)
                {
                    string dbName = ProjectDatabases.GetAt(i);
                    if (dbName.ToLower().EndsWith(".idm"))
                    {
                        Values.IdeaExtension = ".idm";
                        Values.Encoding = Encoding.Unicode;
                    }
                    if (dbName.ToLower().EndsWith(".imd"))
                    {
                        Values.IdeaExtension = ".imd";
                        Values.Encoding = Encoding.Default;
                    }
                    if (!dbName.Contains("~"))
                    {
                        // Drops the last four characters, the dot and three-letter extension, so
                        // 'Sales.IDM' is listed as 'Sales'.
                        dbName = dbName.Substring(0, dbName.Length - 4);
                        database_list.Add(dbName);
                    }
                }
            }
            catch (Exception ex)
            {
                // The list is emptied and the exception rethrown, so a caller gets either the full
                // list or an exception, never a partial list.
                database_list.Clear();
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so no COM reference outlives the call.
                Macro.DisposeCom(IdeaClient);
                Macro.DisposeCom(ProjectManagement);
                Macro.DisposeCom(ProjectDatabases);
            }
            return database_list;
        }

        /// <summary>
        /// Opens Values.OriginalDatabase plus the extension recorded by GetDatabases and returns,
        /// in table order, the names of fields that match fieldType. Every field name, filtered or
        /// not, is stored in Values.AllFields, which the form reads right after this call. On any
        /// error it writes to the console and returns an empty list, while AllFields still gets the
        /// names read before the failure.
        /// </summary>
        static public List<string> GetFields(Values.FieldType fieldType)
        {
            List<String> returnList = new List<string>();
            List<String> allFields = new List<string>();
            dynamic IdeaClient = null;
            dynamic IdeaDatabase = null;
            dynamic IdeaTableDef = null;
            dynamic IdeaField = null;

            try
            {
                IdeaClient = Microsoft.VisualBasic.Interaction.CreateObject("Idea.IdeaClient");
                IdeaClient.RunThroughVisualScript = true;
                IdeaDatabase = IdeaClient.OpenDatabase(Values.OriginalDatabase + Values.IdeaExtension);
                IdeaTableDef = IdeaDatabase.TableDef();

                // Field positions run from 1 up to and including Count.
                for (int i = 1; i <= IdeaTableDef.Count; i++)
                {
                    IdeaField = IdeaTableDef.GetFieldAt(i);
                    allFields.Add(IdeaField.name);

                    switch (fieldType)
                    {
                        case Values.FieldType.All:
                            returnList.Add(IdeaField.name);
                            break;
                        case Values.FieldType.IsCharacter:
                            if (IdeaField.IsCharacter) returnList.Add(IdeaField.name);
                            break;
                        case Values.FieldType.IsNumeric:
                            if (IdeaField.IsNumeric) returnList.Add(IdeaField.name);
                            break;
                        case Values.FieldType.IsTime:
                            if (IdeaField.IsTime) returnList.Add(IdeaField.name);
                            break;
                        case Values.FieldType.IsDate:
                            if (IdeaField.IsDate) returnList.Add(IdeaField.name);
                            break;
                        case Values.FieldType.IsImpliedDecimal:
                            // Unlike the other flags, IsImpliedDecimal is compared with 1 rather
                            // than tested as a boolean.
                            if (IdeaField.IsImpliedDecimal == 1) returnList.Add(IdeaField.name);
                            break;
                        case Values.FieldType.IsVirtual:
                            if (IdeaField.IsVirtual) returnList.Add(IdeaField.name);
                            break;
                    }
                    // A new field object is obtained on each pass, so each one is released inside
                    // the loop.
                    DisposeCom(IdeaField);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetDatabaseFields: " + ex.Message);
                returnList.Clear();
            }
            finally
            {
                DisposeCom(IdeaClient);
                DisposeCom(IdeaTableDef);
                DisposeCom(IdeaDatabase);
            }
            Values.AllFields = allFields;
            return returnList;
        }

        /// <summary>
        /// Runs the whole check for the primary and secondary names already stored in Values, then
        /// either writes a report or appends. The three flags are reset first so a previous run
        /// cannot leak into this one. The form reads ProblemsFound afterwards to decide whether to
        /// offer the report.
        /// </summary>
        public static void Start()
        {
            string reportStr = "";

            //  Step 0: Initial
            Values.PrimaryFileDic.Clear();
            Values.SecondaryFileDic.Clear();

            Values.CriticalErrorsFound = false;
            Values.NonCriticalErrorsFound = false;
            Values.ProblemsFound = false;

            //  Step 1: Analyse Primary:
            GetFileInfo(Values.PrimaryFileName, Values.PrimaryFileDic);

            reportStr += "File Append Analysis";
            reportStr += Environment.NewLine;
            reportStr += "--------------------------------------------------------------";
            reportStr += Environment.NewLine;
            reportStr += "Primary file: " + Values.PrimaryFileName + " has the following field breakdown:";
            reportStr += Environment.NewLine;
            // Lists the primary fields in the order GetFileInfo added them, which is table order.
            foreach (KeyValuePair<string, string> primaryField in Values.PrimaryFileDic)
            {
                reportStr += primaryField.Key + " Type: " + primaryField.Value;
                reportStr += Environment.NewLine;
            }

            reportStr += "--------------------------------------------------------------";

            //  Step 2: Analyse secondary
            foreach (string secondaryFileName in Values.SecondryFileNames)
            {
                reportStr += Environment.NewLine;
                reportStr += "Analysis of " + secondaryFileName;
                reportStr += Environment.NewLine;
                //  Step 3 remove all info from dic
                Values.SecondaryFileDic.Clear();

                //  Analyse file
                GetFileInfo(secondaryFileName, Values.SecondaryFileDic);

                //  Step 4: Compare primary to Secondry based on primary fields
                bool foundInPrimyr;

                // Only secondary fields drive the comparison, so a primary field missing from a
                // secondary table adds no line. A name in both tables with a different type string
                // is critical; a name absent from the primary is non-critical. For example, with
                // Amount as Numeric in the primary and Character in a secondary, the report line
                // is 'Amount was expecting Numeric but is Character'.
                foreach (KeyValuePair<string, string> secField in Values.SecondaryFileDic)
                {
                    foundInPrimyr = false;
                    foreach (KeyValuePair<string, string> primaryField in Values.PrimaryFileDic)
                    {
                        // Names are compared with ==, so matching is case-sensitive.
                        if (primaryField.Key == secField.Key)
                        {
                            foundInPrimyr = true;
                            if (primaryField.Value != secField.Value)
                            {
                                reportStr += secField.Key + " was expecting " + primaryField.Value + " but is " + secField.Value;
                                reportStr += Environment.NewLine;
                                Values.CriticalErrorsFound = true;
                            }
                        }
                    }

                    if (!foundInPrimyr)
                    {
                        reportStr += secField.Key + " not included in primary file";
                        reportStr += Environment.NewLine;
                        Values.NonCriticalErrorsFound = true;
                    }
                }

                reportStr += "--------------------------------------------------------------";
            }

            //  Summary to file
            if (Values.CriticalErrorsFound || Values.NonCriticalErrorsFound)
            {
                // Either kind of mismatch counts as a problem, and a report file is written only
                // in this case, so a clean run leaves no file.
                Values.ProblemsFound = true;
                string saveFileName = Path.GetFileNameWithoutExtension(Values.PrimaryFileName) + " append analysis";
                // The report is named after the primary file without its extension and placed in
                // Results.ilb under the project directory.
                string partialPath = UtilityCasewareIdea.GetProjectDirectory() + "Results.ilb\\" + saveFileName;

                int tempNumber = 1;
                string tempSaveFileName = partialPath + ".txt";

                // Finds the first free name: 'X append analysis.txt', then 'X append
                // analysis1.txt', 'X append analysis2.txt' and so on, so earlier reports are kept.
                while (File.Exists(tempSaveFileName))
                {
                    tempSaveFileName = partialPath + tempNumber + ".txt";
                    tempNumber += 1;
                }
                // The report is always written as UTF-8, whatever Values.Encoding holds.
                File.WriteAllText(tempSaveFileName, reportStr, Encoding.UTF8);

                // The form opens this path if the user asks to see the report.
                Values.OutputReportFileName = tempSaveFileName;
            }
            else
            {
                // Appending happens only when there is no mismatch of either kind and the append
                // option is set.
                if (Values.DoAppend)
                {
                    dynamic IdeaClient = null;
                    dynamic IdeaDatabase = null;
                    dynamic IdeaAppendDatabase = null;

                    try
                    {
                        IdeaClient = Microsoft.VisualBasic.Interaction.CreateObject("Idea.IdeaClient");
                        // Opens Values.PrimaryFileName exactly as stored, without adding
                        // Values.IdeaExtension as GetFields does.
                        IdeaDatabase = IdeaClient.OpenDatabase(Values.PrimaryFileName);
                        IdeaAppendDatabase = IdeaDatabase.AppendDatabase();

                        //  Add databases to appended db
                        foreach (string dbName in Values.SecondryFileNames)
                        {
                            // Secondary tables are added in list order.
                            IdeaAppendDatabase.AddDatabase(dbName);
                        }

                        //  Step 7: Prepare to save output file

                        string saveFileName = IdeaClient.UniqueFileName(Values.OutputAppendFileName);

                        //  Step 8: Final Macro: Perform
                        IdeaAppendDatabase.PerformTask(saveFileName, "");

                        //Step 9: Open database
                        Macro.DisposeCom(IdeaClient.OpenDatabase(saveFileName));
                        // Opens the new table and refreshes the host's file explorer so the table
                        // appears there.
                        IdeaClient.RefreshFileExplorer();
                    }
                    catch (Exception exp)
                    {
                        // Append errors are shown to the user and not rethrown, so the caller
                        // cannot tell from Start whether the append succeeded.
                        MessageBox.Show(exp.Message);
                    }
                    finally
                    {
                        Macro.DisposeCom(IdeaClient);
                        Macro.DisposeCom(IdeaDatabase);
                        Macro.DisposeCom(IdeaAppendDatabase);
                    }
                }
                // In this branch both flags are already false, so the message appears after every
                // clean run, with or without an append.
                if (!Values.CriticalErrorsFound && !Values.NonCriticalErrorsFound)
                {
                    MsgBox.Info("לא נמצאו בעיות", " ");
                }
            }
        }

        /// <summary>
        /// Fills dictionary with one entry per field of dbName, mapping its name to 'Character',
        /// 'Numeric', 'Date', 'Time' or 'Unknown'. The checks run in that order, so the first true
        /// flag decides the label. Errors, including Dictionary.Add throwing on a repeated field
        /// name, are shown in a message box and set CriticalErrorsFound, which keeps the entries
        /// added so far and makes Start write the report instead of appending.
        /// </summary>
        static private void GetFileInfo(string dbName, Dictionary<string, string> dictionary)
        {
            dynamic IdeaClient = null;
            dynamic IdeaDatabase = null;
            dynamic IdeaTableDef = null;
            dynamic IdeaField = null;
            int fieldCount = 0;

            string fieldName = "";

            try
            {
                IdeaClient = Microsoft.VisualBasic.Interaction.CreateObject("Idea.IdeaClient");
                IdeaDatabase = IdeaClient.OpenDatabase(dbName);

                IdeaTableDef = IdeaDatabase.TableDef();
                fieldCount = IdeaTableDef.Count;

                for (int i = 1; i <= fieldCount; i++)
                {
                    // Releases the previous pass's field; the finally block releases the last one.
                    DisposeCom(IdeaField);
                    IdeaField = IdeaTableDef.GetFieldAt(i);
                    fieldName = IdeaField.name;

                    if (IdeaField.IsCharacter)
                    {
                        dictionary.Add(fieldName, "Character");
                    }
                    else if (IdeaField.IsNumeric)
                    {
                        dictionary.Add(fieldName, "Numeric");
                    }
                    else if (IdeaField.IsDate)
                    {
                        dictionary.Add(fieldName, "Date");
                    }
                    else if (IdeaField.IsTime)
                    {
                        dictionary.Add(fieldName, "Time");
                    }
                    else
                    {
                        dictionary.Add(fieldName, "Unknown");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // A table that could not be read in full is a critical problem, so Start does not
                // append it.
                Values.CriticalErrorsFound = true;
            }
            finally
            {
                // The database is closed before its COM references are released.
                if (IdeaDatabase != null) IdeaDatabase.Close();
                DisposeCom(IdeaClient);
                DisposeCom(IdeaDatabase);
                DisposeCom(IdeaTableDef);
                DisposeCom(IdeaField);
            }
        }

        /// <summary>
        /// Brings the host window forward, opens its file explorer dialog and returns the chosen
        /// path, or an empty string on any failure. The finally block still releases both objects
        /// after the return value has been computed.
        /// </summary>
        public static string ChoosePrimaryFile()
        {
            dynamic IdeaClient = null;
            dynamic IdeaCommonDialogs = null;

            try
            {
                IdeaClient = Microsoft.VisualBasic.Interaction.CreateObject("Idea.IdeaClient");
                UtilityCasewareIdea.ShowWindow();
                IdeaCommonDialogs = IdeaClient.CommonDialogs();

                return IdeaCommonDialogs.FileExplorer();
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                DisposeCom(IdeaClient);
                DisposeCom(IdeaCommonDialogs);
            }
        }

        /// <summary>
        /// Releases one COM reference and ignores null. Release errors are swallowed so that
        /// cleanup inside finally blocks never throws. Assigning null in the catch changes only the
        /// local parameter, not the caller's variable.
        /// </summary>
        public static void DisposeCom(object obj)
        {
            if (obj == null) return;

            try
            {
                Marshal.ReleaseComObject(obj);
            }
            catch (Exception)
            {
                obj = null;
            }
        }
    }
}
