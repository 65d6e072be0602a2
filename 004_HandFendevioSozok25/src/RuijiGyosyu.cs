namespace Hand.Fendevio.Sozok25
{
    /// <summary>
    /// In a default instance 類似業種名 is null and every number is zero.
    /// </summary>
    public struct RuijiGyosyu
    {
        public string 類似業種名;
        public int 番号;
        /// <summary>
        /// B月課税時期の属する年の一株当たりの配当金額 
        /// </summary>
        public decimal 配当;
        /// <summary>
        /// C1課税時期の属する年の一株当たりの年利益金額
        /// </summary>
        public decimal 利益;
        /// <summary>
        /// D  課税時期の属する年の一株当たりの純資産価額（帳簿価額によって計算した金額） 
        /// </summary>
        public decimal 薄価;
        /// <summary>
        /// 平均株価
        /// </summary>
        public decimal 平均;
    }
}
