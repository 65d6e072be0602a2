/*
 * Two-value enum: 変換 defaults to zero, 修正 to one.
 */
namespace Hand.Fendevio.Sozok25
{
    public enum ConvertType
    {
        変換,
        修正
    }
}
