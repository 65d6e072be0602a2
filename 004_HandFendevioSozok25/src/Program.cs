/*
 * Runs one job chosen by the first argument and returns an exit code. "version" shows a version
 * window. "convert" and "amend" open FormConvert and, only when it closes with OK, hand its
 * selected files to SaveConverted. "preview" and "print" load FILE into a DataManager and give its
 * data to PrintSozoku for form FORMID. Code 0 means done. Code 1 means printing threw a
 * LambdaException, whose message goes to standard error. Code 2 means the command was unknown or
 * lacked arguments, and the usage text is printed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Sozok25
{
    static class Program
    {
        const string Usage = "usage: Sozok25.exe version | convert | amend | preview FORMID FILE [--test] | print FORMID FILE [--test]";

        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // With no arguments the command is empty, matches no case and ends in the usage text
            // with code 2.
            string command = args.Length > 0 ? args[0] : string.Empty;
            switch (command)
            {
                case "version":
                    Application.Run(new FormVersionInfo(new DataManager(new DB())));
                    return 0;
                case "convert":
                case "amend":
                    ConvertType type = command == "convert" ? ConvertType.変換 : ConvertType.修正;
                    using (FormConvert form = new FormConvert(type))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                            SaveConverted(type, form.SelectedFiles);
                    }
                    return 0;
                case "preview":
                case "print":
                    // FORMID is args[1] and FILE args[2]; with fewer arguments, break leaves the
                    // switch for the usage text and code 2.
                    if (args.Length < 3)
                        break;
                    DataManager dm = new DataManager(new DB());
                    dm.Load(args[2]);
                    PrintSozoku print = new PrintSozoku(dm.T, new MessageManager());
                    // --test is looked for among all the arguments, so it counts wherever it
                    // stands.
                    print.IsTest = Array.IndexOf(args, "--test") >= 0;
                    // Only LambdaException is turned into code 1; any other exception leaves Main.
                    try
                    {
                        if (command == "preview")
                            print.Preview(args[1]);
                        else
                            print.Print(args[1]);
                    }
                    catch (LambdaException e)
                    {
                        Console.Error.WriteLine(e.Message);
                        return 1;
                    }
                    return 0;
            }
            Console.Error.WriteLine(Usage);
            return 2;
        }

        /// <summary>
        /// 変換 saves each file into this edition's WorkDirectory with BAN set to the edition; 修正
        /// saves NAME_修正.fdd beside it as a 修正申告 with STATUS cleared. No file is overwritten:
        /// those that exist are listed in a message instead.
        /// </summary>
        internal static void SaveConverted(ConvertType type_, string[] files_)
        {
            // The WorkDirectory setting is joined under My Documents; Path.Combine returns the
            // setting itself when it is a rooted path.
            string workDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                ConfigurationManager.AppSettings["WorkDirectory"]);
            List<string> existing = new List<string>();
            foreach (string file in files_)
            {
                // A fresh DataManager for each file keeps one file's edits out of the next.
                DataManager dm = new DataManager(new DB());
                dm.Load(file);
                string target;
                if (type_ == ConvertType.変換)
                {
                    dm["BAN"].SS = ConfigurationManager.AppSettings["Ban"];
                    target = Path.Combine(workDirectory, Path.GetFileName(file));
                }
                else
                {
                    dm["SINKOKUKIND"].SS = "修正申告";
                    dm["STATUS"].SS = string.Empty;
                    // For example, data\suzuki.fdd becomes data\suzuki_修正.fdd in the same folder;
                    // whatever the extension was, the new name ends in .fdd.
                    target = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_修正.fdd");
                }
                // The check comes after loading and editing, so a file whose target exists is
                // still read, but nothing is written for it.
                if (File.Exists(target))
                {
                    existing.Add(target);
                    continue;
                }
                // Creates the work directory on first use; an existing directory is left as it is.
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                dm.Save(target);
            }
            if (existing.Count > 0)
                MessageManager.SimpleMessageShow("データ作成", "同じ名前のデータがあるため作成しませんでした。",
                    string.Join(Environment.NewLine, existing.ToArray()), "Program", MessageIconType.Error);
        }
    }
}
