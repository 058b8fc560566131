/*
 * Keeps the program's settings as public fields and moves them to and from an 18-line text file in
 * the program's folder. LoadOptions fills the fields from that file, or from built-in defaults
 * when no file exists. SetOptions writes the values it is given back to the file, one per line, in
 * the order LoadOptions reads them. Line order is the only link between the two methods, so a
 * setting added to one must be added at the same place in the other.
 */
using System;
using System.Text;
using View;

namespace Opt
{
    /// <summary>
    /// Настройки программы, хранятся в файле в папке программы
    /// </summary>
    public class Option
    {
        /// <summary>
        /// Path of the settings file: the folder given to the constructor followed by \Option.txt.
        /// </summary>
        string FileName;
        public string Folder;
        public bool[] RubbishSettings;
        public string ListProperty;
        public string ListTeg;
        public string ListLetter;
        public bool UserProperty;
        public bool UserTeg;
        public string Extensions;
        public string CheckedExtensions;
        public bool AllFiles;
        public bool AllSubdirectory;
        public bool Struct;
        public bool OnlyProperty;
        public bool ShowReport;
        public string AllSufficientTeg;
        public bool Stylize;
        public string OldText;
        public string NewText;
        public Option(string StartupPath)
        {
            FileName = StartupPath + @"\Option.txt";
        }
        /// <summary>
        /// Метод читает настройки, без файла настроек берет настройки по умолчанию
        /// </summary>
        /// <param name="folder"></param>
        public void LoadOptions(string folder)
        {
            ViewText view = new ViewText();
            // Every line starts as an empty string, so a file shorter than 18 lines leaves its
            // later strings empty and its later flags false rather than null; lines after the 18th
            // are never read.
            string[] Line = new string[18];
            for (int i = 0; i < Line.Length; i++)
                Line[i] = "";
            if (System.IO.File.Exists(FileName))
            {
                // One value a line, in the order of SetOptions.
                System.IO.StreamReader streamReader = new System.IO.StreamReader(FileName, Encoding.Default);
                string str;
                for (int i = 0; i < Line.Length && (str = streamReader.ReadLine()) != null; i++)
                    Line[i] = str;
                streamReader.Close();
            }
            else
            {
                // Without a file only these entries get values: the given folder, two extensions
                // with their flags, AllFiles and ShowReport on, and img for AllSufficientTeg;
                // everything else stays empty or false.
                Line[0] = folder;
                Line[7] = "htm html";
                Line[8] = "True True";
                Line[9] = "True";
                Line[13] = "True";
                Line[14] = "img";
            }
            Folder = Line[0];
            RubbishSettings = view.ConvertToBool(Line[1]);
            ListProperty = Line[2];
            ListTeg = Line[3];
            ListLetter = Line[4];
            // A flag is on only for the exact text True, which is what WriteLine prints for a
            // bool; any other text, such as true or an empty line, reads as false.
            UserProperty = Line[5] == "True";
            UserTeg = Line[6] == "True";
            Extensions = Line[7];
            CheckedExtensions = Line[8];
            AllFiles = Line[9] == "True";
            AllSubdirectory = Line[10] == "True";
            Struct = Line[11] == "True";
            OnlyProperty = Line[12] == "True";
            ShowReport = Line[13] == "True";
            AllSufficientTeg = Line[14];
            Stylize = Line[15] == "True";
            OldText = Line[16];
            NewText = Line[17];
        }
        /// <summary>
        /// Метод сохраняет настройки в файл
        /// </summary>
        public void SetOptions(string Folder, bool[] RubbishSettings, string ListProperty, string ListTeg, string ListLetter, bool UserProperty, bool UserTeg,
            string Extensions, string CheckedExtensions, bool AllFiles, bool AllSubdirectory, bool Struct, bool OnlyProperty, bool ShowReport,
            string AllSufficientTeg, bool Stylize, string OldText, string NewText)
        {
            ViewText view = new ViewText();
            // The argument false overwrites the file instead of appending to it, and writing uses
            // the same Encoding.Default that LoadOptions reads with.
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(FileName, false, Encoding.Default);
            // The parameters hide the fields of the same names, so only the file changes; the
            // fields keep their old values until LoadOptions reads the file again.
            streamWriter.WriteLine(Folder);
            streamWriter.WriteLine(view.ConvertToString(RubbishSettings));
            streamWriter.WriteLine(view.StringLine(ListProperty));
            streamWriter.WriteLine(view.StringLine(ListTeg));
            streamWriter.WriteLine(view.StringLine(ListLetter));
            streamWriter.WriteLine(UserProperty);
            streamWriter.WriteLine(UserTeg);
            streamWriter.WriteLine(Extensions);
            streamWriter.WriteLine(CheckedExtensions);
            streamWriter.WriteLine(AllFiles);
            streamWriter.WriteLine(AllSubdirectory);
            streamWriter.WriteLine(Struct);
            streamWriter.WriteLine(OnlyProperty);
            streamWriter.WriteLine(ShowReport);
            streamWriter.WriteLine(view.StringLine(AllSufficientTeg));
            streamWriter.WriteLine(Stylize);
            // Line breaks of the texts become spaces, so each text stays on its own line.
            streamWriter.WriteLine(view.StringLine(OldText));
            streamWriter.WriteLine(view.StringLine(NewText));
            streamWriter.Close();
        }
    }
}
