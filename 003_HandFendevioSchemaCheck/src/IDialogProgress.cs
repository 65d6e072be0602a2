using System.Windows.Forms;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// Controls a progress dialog: the bar position can be set directly, or advanced by a timer up
    /// to a stop position set with SetNextStopPosition.
    /// </summary>
    public interface IDialogProgress
    {
        /// <summary>
        /// プログレスバーの現在値を、任意で指定した値に設定する
        /// </summary>
        /// <param name="position_">
        /// 任意の現在値
        /// </param>
        void SetPosition(int position_);

        /// <summary>
        /// タイマーを開始する
        /// </summary>
        void StartTimer();

        /// <summary>
        /// タイマーを終了する
        /// </summary>
        void StopTimer();

        /// <summary>
        /// 次の停止位置を指定した値に設定する
        /// </summary>
        void SetNextStopPosition(int position_);
    }
}
