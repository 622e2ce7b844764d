/*
 * Process-wide static state shared by the form and the run. The form fills PrimaryFileName,
 * SecondryFileNames, DoAppend and OutputAppendFileName before it starts Macro.Start. It reads
 * ProblemsFound and OutputReportFileName after that thread ends. Encoding decides which extension
 * the form appends to each secondary name.
 */
using System.Collections.Generic;
using System.Text;

namespace AppendFileReport
{
    public static class Values
    {
        public static object client;
        /// <summary>
        /// Values are distinct powers of two, so they can be combined bitwise.
        /// </summary>
        public enum FieldType
        {
            All = 1,
            IsCharacter = 2,
            IsNumeric = 4,
            IsTime = 8,
            IsDate = 16,
            IsImpliedDecimal = 32,
            IsVirtual = 64
        }
        public static string OriginalDatabase = "";
        public static string FieldChosen = "";
        public static List<string> DBS;
        public static string ManagedProject;
        /// <summary>
        /// Cleared by the form before each run so names from an earlier run do not accumulate.
        /// </summary>
        public static List<string> SecondryFileNames = new List<string>();
        public static string WorkingDirectory;
        public static string IdeaExtension;
        public static Encoding Encoding;
        public static List<string> AllFields;
        public static bool DoAppend = false;

        public static Dictionary<string, string> PrimaryFileDic = new Dictionary<string, string>();
        public static Dictionary<string, string> SecondaryFileDic = new Dictionary<string, string>();
        public static string ExportFolder;

        public static bool CriticalErrorsFound = false;
        public static bool NonCriticalErrorsFound = false;
        public static bool ProblemsFound = false;

        public static List<string> ListDatabases;

        public static string PrimaryFileName;
        public static string OutputAppendFileName;
        public static string OutputReportFileName;

        public static List<FieldType> ChosenFieldTypeList = new List<FieldType>();
        public static string UniqueFileList = "";

        /// <summary>
        /// The text of the box that offers the report Start has written.
        /// </summary>
        public static string ToMessageBox
        {
            get { return OutputReportFileName; }
        }
    }
}
