using Hand.Fendevio.Lambda;
using Hand.Fendevio.Sozok25.Print;

namespace Hand.Fendevio.Sozok25
{
    /// <summary>
    /// Prints the data list (DATLST) from DATLST1, in the list's order.
    /// </summary>
    class PrintDATLST : SozokuPrintClass
    {
        public PrintDATLST(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new SozokuDrawClass("DATLST", "SozokPrn25.dll", dm_));
            DBID = "DATLST1";
        }
    }
}
