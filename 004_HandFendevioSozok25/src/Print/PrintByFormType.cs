namespace Hand.Fendevio.Sozok25.Print
{
    /// <summary>
    /// 白紙印刷 is 0, so an unset value means blank-paper printing.
    /// </summary>
    public enum PrintByFormType
    {
         /// <summary>
        /// 普通の用紙に印刷
        /// </summary>
        白紙印刷 = 0,
        /// <summary>
        /// 強制的に印刷プレビュー
        /// </summary>
        印刷プレビュー = 1,
        /// <summary>
        /// 申告不要にチェックが入っていて、かつ、税額有りの時に使用 
        /// </summary>
        その他 = 2
    }
}
