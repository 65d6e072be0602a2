namespace Hand.Fendevio.Common
{
    /// <summary>
    /// How a field gets its value. 計算 is 0, the default, and leaves DataItem's typed setters
    /// working; 入力 and 上書入力 stop them.
    /// </summary>
    public enum FieldAttribute
    {
        計算 = 0,
        入力,
        上書入力
    }
}
