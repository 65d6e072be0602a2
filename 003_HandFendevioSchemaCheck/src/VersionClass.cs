using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Hand.Fendevio.SchemaCheck
{
    public class VersionClass
    {
        /// <summary>
        /// AssemblyInfo.csに書いたバージョン情報を取得する
        /// </summary>
        /// <returns></returns>
        public static string GetVersion()
        {
            try
            {
                //バージョン情報を格納する変数
                Version verInfo;

                //自分のAssemblyを取得
                Assembly asm = Assembly.GetExecutingAssembly();
                //Assemblyのバージョンを取得
                verInfo = asm.GetName().Version;
                //表示用の文字列に変換
                string sVer = verInfo.ToString();

                return sVer;
            }
            catch (Exception)
            {
            }
            // Reached only after an exception is swallowed, so callers get "" rather than an
            // error.
            return "";

        }
    }
}
