using System;
using System.Data;
using System.IO;
using System.Text;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Example
{
    /// <summary>
    /// The library jobs in one run, each result computed from the arguments.
    /// Usage: LibraryExample.exe [name [relation code]]
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "相続 太郎";
            string code = args.Length > 1 ? args[1] : "2";

            // A field value and its change event.
            DataManager dm = new DataManager(new DataSet());
            dm.DataItemChange += (sender, e) =>
                Console.WriteLine("event: {0} {1} \"{2}\" -> \"{3}\"", e.EventType, e.FieldName, e.OldValue, ((DataItem)sender).S);
            dm["NAME"].SC = name;
            Console.WriteLine("modified: {0}", dm.Modified);

            // A list per row: the row's ZOKUGARA code read through its list.
            DataTable heirs = new DataTable("HEIR");
            heirs.Columns.Add("ZOKUGARA", typeof(string));
            DataRow row = heirs.Rows.Add(code);
            dm.getListNameProc = (DataManager owner, string field, DataRow r, ref bool isDenshi) => "続柄";
            dm["ZOKUGARA"].L[row] = new string[,] { { "1", "妻" }, { "2", "長男" }, { "3", "長女" } };
            Console.WriteLine("list: {0} entries, code {1} = {2}", dm["ZOKUGARA"].L[row].GetLength(0), code, dm["ZOKUGARA"].LV[row]);

            // A DDE execute command to the stand-in server (a file named SERVICE.TOPIC).
            string dir = Environment.GetEnvironmentVariable("DDEML_STUB_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = "/tmp/ddeml";
            Directory.CreateDirectory(dir);
            string server = Path.Combine(dir, "Example.System");
            File.WriteAllBytes(server, new byte[0]);
            DdeClient dde = new DdeClient();
            dde.Initialize(Ddeml.APPCMD_CLIENTONLY);
            dde.Connect("Example", "System");
            dde.Execute("[Open(\"" + name + "\")]");
            dde.Disconnect();
            dde.Uninitialize();
            Console.Write("dde: server got {0}", Encoding.GetEncoding("shift_jis").GetString(File.ReadAllBytes(server)));

            // Help topic and versions.
            Console.WriteLine("help: {0}", LambdaHelp.ZeirishiDialogHelpNo(ProductType.ptSozoku, LambdaHelp.ZeirishiDialogType.税理士情報マスター));
            Console.WriteLine("FendevioShared25: {0}", Hand.Fendevio.FendevioShared25.VersionClass.GetVersion());
            Console.WriteLine("SchemaCheck: {0}", Hand.Fendevio.SchemaCheck.VersionClass.GetVersion());
        }
    }
}
