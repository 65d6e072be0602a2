using Hand.Fendevio.Lambda;
using Hand.Fendevio.Sozok25.Print;

namespace Hand.Fendevio.Sozok25
{
    /// <summary>
    /// Prints form HHZ010 from HHZ0101, ordered by C10.
    /// </summary>
    class PrintHHZ010 : SozokuPrintClass
    {
        public PrintHHZ010(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new SozokuDrawClass("HHZ010", "SozokPrn25.dll", dm_));
            DBID = "HHZ0101";
            SortCol = "C10";
        }
    }

    /// <summary>
    /// Prints form HHZ012 from HHZ0121, ordered by VIEWIDX.
    /// </summary>
    class PrintHHZ012 : SozokuPrintClass
    {
        public PrintHHZ012(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new SozokuDrawClass("HHZ012", "SozokPrn25.dll", dm_));
            DBID = "HHZ0121";
            SortCol = "VIEWIDX";
        }
    }
}
