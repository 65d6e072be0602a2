/*
 * Members run one to eight, so the default zero matches none of them.
 */
namespace Hand.Fendevio.Sozok25
{
    public enum ZaisanListType
    {
        T01土地 = 1,
        T02家屋 = 2,
        T03事業用財産 = 3,
        T04有価証券 = 4,
        T05現金預金等 = 5,
        T06家庭用財産 = 6,
        T07その他の財産 = 7,
        T08代償財産 = 8,

    }
}
