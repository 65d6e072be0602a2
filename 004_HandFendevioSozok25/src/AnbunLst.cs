/*
 * Plain value-type record holding three integers and two decimal values.
 */
namespace Hand.Fendevio.Sozok25
{
    public struct AnbunLst
    {
        public int No_;
        public int Code_;
        public decimal AnbunWariai;
        public decimal AnbunWariai1;
        public int YukoSuMinus1;
    }
}
