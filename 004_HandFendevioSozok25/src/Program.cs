using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Sozok25
{
    static class Program
    {
        const string Usage = "usage: Sozok25.exe version | preview FORMID FILE [--test] | print FORMID FILE [--test]";

        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string command = args.Length > 0 ? args[0] : string.Empty;
            switch (command)
            {
                case "version":
                    Application.Run(new FormVersionInfo(new DataManager(new DB())));
                    return 0;
                case "preview":
                case "print":
                    if (args.Length < 3)
                        break;
                    DataManager dm = new DataManager(new DB());
                    dm.Load(args[2]);
                    PrintSozoku print = new PrintSozoku(dm.T, new MessageManager());
                    print.IsTest = Array.IndexOf(args, "--test") >= 0;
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
    }
}
