/*
 * Stand-in for IDEA, the host program that the macro drives through its COM client. IDEA and COM
 * exist only on Windows, so elsewhere this file is built into both programs, and
 * Interaction.CreateObject("Idea.IdeaClient") makes it by its ProgId. It has only the members the
 * programs call and does their work on plain files:
 * - the project folder is named by the environment variable IDEA_PROJECT and holds the Results.ilb
 *   folder, made when missing;
 * - a database is a text file Name.IMD or Name.IDM whose first line defines the fields, each
 *   name:Type (Character, Numeric, Date or Time) separated by tabs, and whose other lines are the
 *   records, their values separated by tabs;
 * - the database last opened is the current one, kept in the folder's file .current-database as
 *   IDEA keeps it between sessions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Idea
{
    [ProgId("Idea.IdeaClient")]
    public class IdeaClient
    {
        public bool RunThroughVisualScript { get; set; }

        public string WorkingDirectory
        {
            get
            {
                string project = Environment.GetEnvironmentVariable("IDEA_PROJECT");
                if (string.IsNullOrEmpty(project)) throw new InvalidOperationException("IDEA stand-in: set IDEA_PROJECT to the project folder");
                project = Path.GetFullPath(project).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(project + "Results.ilb");
                return project;
            }
        }

        /// <summary>
        /// The project's database files, in name order.
        /// </summary>
        internal static string[] DatabaseFiles()
        {
            return Directory.GetFiles(new IdeaClient().WorkingDirectory)
                .Where(f => new[] { ".IMD", ".IDM" }.Contains(Path.GetExtension(f).ToUpperInvariant()))
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        /// <summary>
        /// A full path, or a database name of the project with or without its extension, in any case.
        /// </summary>
        internal static string Find(string name)
        {
            if (Path.IsPathRooted(name) && File.Exists(name)) return name;
            foreach (string file in DatabaseFiles())
            {
                if (string.Equals(Path.GetFileName(file), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase))
                    return file;
            }
            throw new FileNotFoundException("IDEA stand-in: no database " + name + " in the project", name);
        }

        static string CurrentFile
        {
            get { return new IdeaClient().WorkingDirectory + ".current-database"; }
        }

        public ProjectManagement ProjectManagement()
        {
            return new ProjectManagement();
        }

        public Database OpenDatabase(string name)
        {
            Database database = new Database(Find(name));
            File.WriteAllText(CurrentFile, database.Name);
            return database;
        }

        /// <summary>
        /// Throws when no database is open.
        /// </summary>
        public Database CurrentDatabase()
        {
            return new Database(File.ReadAllText(CurrentFile));
        }

        /// <summary>
        /// The name itself, or the name with 1, 2, ... added, whichever no database of the project has.
        /// </summary>
        public string UniqueFileName(string name)
        {
            string[] files = DatabaseFiles();
            string unique = name;
            for (int i = 1; files.Any(f => string.Equals(Path.GetFileNameWithoutExtension(f), unique, StringComparison.OrdinalIgnoreCase)); i++)
            {
                unique = name + i;
            }
            return unique;
        }

        public void RefreshFileExplorer()
        {
            // The stand-in has no file explorer pane to refresh.
        }

        public CommonDialogs CommonDialogs()
        {
            return new CommonDialogs();
        }

        public void OpenFile(string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("IDEA stand-in: no file " + fileName, fileName);
            Console.WriteLine("IDEA stand-in opened " + fileName);
        }
    }

    public class ProjectManagement
    {
        public Databases Databases()
        {
            return new Databases();
        }
    }

    public class Databases
    {
        private readonly string[] names = IdeaClient.DatabaseFiles().Select(Path.GetFileName).ToArray();

        public int Count { get { return names.Length; } }

        public string GetAt(int i)
        {
            return names[i];
        }
    }

    public class Database
    {
        internal readonly string Header;
        internal readonly Field[] Fields;
        internal readonly List<string[]> Records;

        public Database(string path)
        {
            Name = path;
            string[] lines = File.ReadAllLines(path);
            Header = lines[0];
            Fields = Header.Split('\t').Select(definition => new Field(definition)).ToArray();
            Records = lines.Skip(1).Select(line => line.Split('\t')).ToList();
        }

        public string Name { get; private set; }

        public TableDef TableDef()
        {
            return new TableDef(Fields);
        }

        public AppendDatabase AppendDatabase()
        {
            return new AppendDatabase(this);
        }

        public void Close()
        {
            // Everything was read when the database was opened.
        }
    }

    public class TableDef
    {
        private readonly Field[] fields;

        public TableDef(Field[] fields)
        {
            this.fields = fields;
        }

        public int Count { get { return fields.Length; } }

        /// <summary>
        /// Positions run from 1.
        /// </summary>
        public Field GetFieldAt(int i)
        {
            return fields[i - 1];
        }
    }

    public class Field
    {
        private readonly string type;

        public Field(string definition)
        {
            int colon = definition.LastIndexOf(':');
            name = colon < 0 ? definition : definition.Substring(0, colon);
            type = colon < 0 ? "" : definition.Substring(colon + 1);
        }

        public string name { get; private set; }
        public bool IsCharacter { get { return type == "Character"; } }
        public bool IsNumeric { get { return type == "Numeric"; } }
        public bool IsDate { get { return type == "Date"; } }
        public bool IsTime { get { return type == "Time"; } }
        // No type of this file format has an implied decimal or is virtual.
        public int IsImpliedDecimal { get { return 0; } }
        public bool IsVirtual { get { return false; } }
    }

    public class AppendDatabase
    {
        private readonly List<Database> databases = new List<Database>();

        public AppendDatabase(Database primary)
        {
            databases.Add(primary);
        }

        public void AddDatabase(string name)
        {
            databases.Add(new Database(IdeaClient.Find(name)));
        }

        /// <summary>
        /// Writes a new database of the primary's fields with the records of every database in
        /// order, each value under the field of the same name ("" where a database lacks it). The
        /// output takes the primary's extension when it has none.
        /// </summary>
        public void PerformTask(string output, string criteria)
        {
            Database primary = databases[0];
            if (!Path.HasExtension(output)) output += Path.GetExtension(primary.Name);
            List<string> lines = new List<string> { primary.Header };
            foreach (Database database in databases)
            {
                List<string> names = database.Fields.Select(f => f.name).ToList();
                foreach (string[] record in database.Records)
                {
                    lines.Add(string.Join("\t", primary.Fields.Select(f => names.IndexOf(f.name))
                        .Select(i => i >= 0 && i < record.Length ? record[i] : "")));
                }
            }
            File.WriteAllLines(Path.Combine(new IdeaClient().WorkingDirectory, output), lines);
        }
    }

    public class CommonDialogs
    {
        /// <summary>
        /// A file dialog on the project folder: the chosen database's full path, or "" when cancelled.
        /// IDEA shows it on its own thread; here it runs on the thread of the program's windows,
        /// since Windows Forms under Mono is not safe on two threads at once.
        /// </summary>
        public string FileExplorer()
        {
            Form window = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (window != null && window.InvokeRequired) return (string)window.Invoke(new Func<string>(FileExplorer));
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = new IdeaClient().WorkingDirectory;
                dialog.Filter = "IDEA databases|*.IMD;*.IDM;*.imd;*.idm";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }
    }
}
