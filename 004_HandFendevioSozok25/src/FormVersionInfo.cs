using System;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;
using System.Diagnostics;


namespace Hand.Fendevio.Sozok25
{

    /// <summary>
    /// バージョン情報Window
    /// </summary>
    public class FormVersionInfo : FormVersionInfoBase
    {
        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 空コンストラクタ
        /// </summary>
        public FormVersionInfo()
        {
            // DM is not assigned here, but Load passes this.DM to the schema version lookup.
            InitializeComponent();            
        }

        /// <summary>
        /// バージョンフォームコンストラクタ
        /// </summary>
        /// <param name="D"></param>
        public FormVersionInfo(DataManager D)
        {
            InitializeComponent();

            // The DataManager that SchemaUtility.GetSchemaFileVersion receives in the Load
            // handler.
            this.DM = D;
        }

        /// <summary>
        /// プログラムバージョン
        /// </summary>
        public static string ProgramVersion
        {
            get
            {
                // Returns a fixed string; unlike the DLL properties, it reads no file metadata.
                return "2.1";
            }
        }

        /// <summary>
        /// Lambda2DLLバージョン
        /// </summary>
        public static string LambdaDLLVersion
        {
            get
            {
                // Each DLL property resolves its file against Application.StartupPath, not the
                // current directory, and returns ProductVersion; GetVersionInfo throws
                // FileNotFoundException for a missing file, which Load catches.
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(
                              Path.Combine(Application.StartupPath, "Lambda2.dll"));
                return (fvi.ProductVersion);
            }
        }

        /// <summary>
        /// 電子Master2DLLバージョン
        /// </summary>
        public static string DenshiMasterDLLVersion
        {
            get
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(
                              Path.Combine(Application.StartupPath, "DenshiMaster2.dll"));
                return (fvi.ProductVersion);
            }
        }

        /// <summary>
        /// 魔法陣共通群Master2DLLバージョン
        /// </summary>
        public static string FendevioCommonDLLVersion
        {
            get
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(
                              Path.Combine(Application.StartupPath, "FendevioCommon2.dll"));
                return (fvi.ProductVersion);
            }
        }

        /// <summary>
        /// 共通群DLLバージョン                            
        /// </summary>
        public static string FendevioSharedDLLVersion
        {
            get
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(
                              Path.Combine(Application.StartupPath, "FendevioShared25.dll"));
                return (fvi.ProductVersion);
            }
        }

        /// <summary>
        /// 印刷印字DLLバージョン
        /// </summary>
        public static string PrintDLLVersion
        {
            get
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(
                              Path.Combine(Application.StartupPath, "SozokPrn25.dll"));
                return (fvi.ProductVersion);
            }
        }

        /// <summary>
        /// スキーマチェックDLL
        /// </summary>
        public static string SchemaCheckDLLVersion
        {
            get
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(
                              Path.Combine(Application.StartupPath, "SchemaCheck.dll"));
                return (fvi.ProductVersion);
            }
        }

        private void FormVersionInfo_Load(object sender, EventArgs e)
        {
            // 製品名
            this.ProductName = "魔法陣 相続税 平成25年改訂版";

            // プログラム版数
            this.ProductVersion = "2.12";

            // ライセンス著作権の年
            this.CopyRightYear = "2013";

            try
            {

                //モジュールバージョンの表示
                ModuleVersionAdd("Lambda2.dll", LambdaDLLVersion);
                ModuleVersionAdd("DenshiMaster2.dll", DenshiMasterDLLVersion);
                ModuleVersionAdd("FendevioCommon2.dll", FendevioCommonDLLVersion);
                ModuleVersionAdd("FendevioShared25.dll", FendevioSharedDLLVersion);
                ModuleVersionAdd("SozokPrn25.dll", PrintDLLVersion);
                ModuleVersionAdd("SchemaCheck.dll", SchemaCheckDLLVersion);

                //スキーマチェックの取得
                string _version = SchemaUtility.GetSchemaFileVersion(this.DM);
                // The schema string is split on commas and read as two name/version pairs:
                // "a,b,c,d" gives rows (a,b) and (c,d). Missing parts become empty strings, so "a"
                // gives (a,"") and ("",""); parts after the fourth are ignored.
                string[] _parts = _version.Split(new char[] { ',' });

                ModuleVersionAdd(_parts.Length > 0 ? _parts[0] : "", _parts.Length > 1 ? _parts[1] : "");
                ModuleVersionAdd(_parts.Length > 2 ? _parts[2] : "", _parts.Length > 3 ? _parts[3] : "");
            }
            catch (Exception)
            {

                // Shown for any exception from the DLL lookups, the schema lookup or the parsing;
                // the window still opens with the rows that were added.
                MessageManager.SimpleMessageShow
                        ("エラー", "システムの一部が壊れています" + Environment.NewLine +
                                        "魔法陣をアンインストールして、再度インストールしてください",
                                        "システムの一部が壊れています" + Environment.NewLine +
                                        "魔法陣をアンインストールして、再度インストールしてください" + Environment.NewLine +
                                        "このまま作業を続けないでください。",
                                        "FENDEVIO SYSTEM ERROR", MessageIconType.Error);
            }



        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal; base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FormVersionInfo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 453);
            this.Name = "FormVersionInfo";
            this.Load += new System.EventHandler(this.FormVersionInfo_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
