/*
 * Sets up a file-list form that runs in one of two modes chosen by ConvertType: reading last
 * year's data from the old work directory, or creating amended-return data from existing data. The
 * constructor fixes the mode, the form name, the caption and which list columns show. The Load and
 * Shown handlers then set the toolbar captions and the system filter for that mode. The per-mode
 * form name is what both the F1 key and the Help tool pass to SozokHelp, so each mode opens its
 * own help topic.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Sozok25
{
	/// <summary>
	/// 前年度データ読込・修正申告データ作成フォーム
	/// </summary>
	public class   FormConvert              :   FormOpenBase
	{
        //==============================================================================================================
        // プライベート変数
        //==============================================================================================================

        // 変換・修正呼び分け用変数
        private ConvertType _type;

        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //==============================================================================================================
        // コンストラクタ
        //==============================================================================================================
		public FormConvert(ConvertType Type_)
        {
            // Must run first, because the toolbar manager and data list that every following line
            // touches are set up here.
            InitializeComponent();

            //イベント追加
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // The F1 handler opens the same help that the toolbar Help tool opens.
            this.KeyDown += new KeyEventHandler(Form_KeyDown);

            // The base class calls these delegates to open the search and option dialogs, so this
            // form can adjust each dialog before the base shows it.
            this.SearchFormShow = new InvokeSearchFormShow(this.SearchFormShowProcCall);
            this.OptionFormShow = new InvokeOptionFormShow(this.OptionFormShowProcCall);

            // 作業区分格納
            this._type = Type_;

            // Sets the date column's caption and format for both modes before the mode-specific
            // settings below.
            Init();

            // The Name assigned here replaces the "FormConvert" set by InitializeComponent, and
            // the help calls use it; a ConvertType value outside these two cases leaves the
            // designer name and the flags unchanged.
            switch (_type)
            {
                case ConvertType.変換:
                    this.Name = "FormConvert0";
                    this.Text = "前年度データの読込";
                    // FormConvert_Shown and SearchFormShowProcCall read this flag later, to start
                    // the folder tree at WorkDirectory and to pass the setting to the search
                    // dialog.
                    this.IsOldWorkDirectory = true;
                    break;
                case ConvertType.修正:
                    this.Name = "FormConvert3";
                    this.Text = "修正申告データ作成";
                    // 修正申告データは遺産データから作成するので、過去データは無し
                    this.IsShowOldBanData = false;
                    this.IsOldWorkDirectory = false;
                    break;
            }

            // ファイル名は表示しない
            this.userControlDataList1.NameKana.IsUse = false;
            // 前年度フォルダを参照するとき、以下を非表示にする。
            if (this.IsOldWorkDirectory)
            {
                // Only when the previous year's folder is browsed are the return-kind and memo
                // columns hidden as well.
                this.userControlDataList1.SinkokuKind.IsUse = false;
                this.userControlDataList1.Memo.IsUse = false;
            }

        }
        //==============================================================================================================

        // ツール選択時イベント ************************************************************************************
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only the "ヘルプ" key is handled here; other tool keys do nothing in this handler.
            switch (e.Tool.Key)
            {
                case "ヘルプ":
                    // Both modes pass this.Name, which the constructor set to "FormConvert0" or
                    // "FormConvert3", so the help topic still differs by mode.
                    switch (_type)
                    {
                        case ConvertType.変換:
                            SozokHelp.HelpMain(this.Name);
                            break;
                        case ConvertType.修正:
                            SozokHelp.HelpMain(this.Name);
                            break;
                    }
					
                    break;
            }
        }
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                switch (_type)
                {
                    case ConvertType.変換:
                        SozokHelp.HelpMain(this.Name);
                        break;
                    case ConvertType.修正:
                        SozokHelp.HelpMain(this.Name);
                        break;

                }
            }
        }
        //==============================================================================================================
        private void SearchFormShowProcCall()
        {
            // The search dialog gets the same directory flag. The using block disposes the dialog
            // once SearchFormShowProc returns.
            using (FormSearch frmSearch = new FormSearch(this.IsOldWorkDirectory))
            {
                if (this.IsOldWorkDirectory)
                {
                    //パネルを表示しない
                    frmSearch.panel_LastWriteTime.Visible = false;
                }

                this.SearchFormShowProc(frmSearch);
            }
        }

        private void OptionFormShowProcCall()
        {
            using (FormOptionSetting frmOption = new FormOptionSetting())
            {
                // The options dialog is disposed as soon as the base method returns.
                base.OptionFormShowProc(frmOption);
            }
        }

        /// <summary>
        /// Load runs before Shown, so the filter chosen in SettingFillter can be changed again in
        /// FormConvert_Shown; any exception is swallowed, and settings already applied stay as they
        /// are.
        /// </summary>
        private void Form_Convert_Load(object sender, System.EventArgs e)
        {
            try
            {
                // 複数選択を可能にする
                this.userControlDataList1.MultiSelect = true;

                this.userControlDataList1.PropertyPanelVisible = true;

                SettingFillter();

            }
            catch { }

        }

        // ファイルテーブルビューフィルター設定 ---------------------------------------------------
        private void SettingFillter()
        {
            try
            {

                // Only 修正 mode changes anything here; 変換 mode leaves the toolbar and the filter as
                // loaded.
                switch (this._type)
                {

                    case ConvertType.修正:

                        //修正申告

                        ((ToolPropsBase)(this.ultraToolbarsManager1.Tools["Open"].SharedProps)).Caption = "修正申告データ作成(&O)";
                        this.ultraToolbarsManager1.Tools["Open"].SharedProps.ToolTipText = "修正申告データを作成します";

                        // フィルター適用
                        this.userControlDataList1.SystemFilter.Select(this.userControlDataList1.SystemFilter.FilterItems[0]);

                        break;
                }
            }
            catch { }

        }
        // ---------------------------------------------------

        // 印字見出し設定
        private void Init()
        {
            // The format joins three placeholders for the year, month and day of the inheritance
            // date, with dots between them.
            this.userControlDataList1.JigyoNendo.Caption = "相続の年月日";
            this.userControlDataList1.JigyoNendo.Format = "<X_SOZOKUDAYyy;d2>.<X_SOZOKUDAYmm;d2>.<X_SOZOKUDAYdd;d2>";
        }

		private void FormConvert_Shown(object sender, System.EventArgs e)
        {
            if (this.IsOldWorkDirectory)
            {
                // In previous-year mode, the folder tree opens at the base class's WorkDirectory.
                this.userControlFolderTree.SelectDirectory = base.WorkDirectory;
            }

            switch (this._type)
            {
                case ConvertType.変換:

                    // 変換 mode hides the property tool and clears every system filter item, so the
                    // list is not narrowed; FilterItems is empty afterwards.
                    this.ultraToolbarsManager1.Tools["property"].SharedProps.Visible = false;
                    ((ToolPropsBase)(this.ultraToolbarsManager1.Tools["Open"].SharedProps)).Caption = "データ読込開始(&O)";
                    this.ultraToolbarsManager1.Tools["Open"].SharedProps.ToolTipText = "前年度データを読込みます";
                    // システムフィルタを解除する
                    this.userControlDataList1.SystemFilter.FilterItems.Clear();                  

                    break;
                case ConvertType.修正:

                    	((ToolPropsBase)(this.ultraToolbarsManager1.Tools["Open"].SharedProps)).Caption = "修正申告データ作成(&O)";
                        this.ultraToolbarsManager1.Tools["Open"].SharedProps.ToolTipText = "修正申告データを作成します";

                        //「抽出済みデータ」を初期抽出条件にする
                        this.userControlDataList1.SystemFilter.Select(this.userControlDataList1.SystemFilter.FilterItems[0]);

                        break;
            }
		}

        // データ一覧印刷・プレビュー -------------------------------------------
        protected override void DataListPreview(DataSet _dataSet)
        {
            // The base class calls this for the data-list preview, which uses the "DATLST" layout.
            // Any failure is wrapped in a LambdaException and shown as an error dialog instead of
            // being passed to the caller.
            try
            {
                // 印刷クラスインスタンス
                PrintSozoku _printSozk = new PrintSozoku(_dataSet, base.MessageMan);

                // プレビュー表示
                _printSozk.Preview("DATLST");
            }
            catch (Exception ex)
            {
                //ユーザーメイドエラー
                LambdaException _lex = new LambdaException
                    ("プレビューエラー" + Environment.NewLine +
                    "データ一覧プレビューでエラーが発生しました", ex);

                //メッセージ表示
                MessageManager.SimpleMessageShow("プレビューエラー", _lex.Message, _lex.GetExceptionDetailString(),
                    "FormKurikoshi－DataListPreview", MessageIconType.Error);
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ウィンドウのプロパティを変更します他
            this.ultraToolbarsManager1.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager1.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.userControlDataList1.Size = new System.Drawing.Size(756, 615);
            this.userControlFolderTree.Size = new System.Drawing.Size(223, 581);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 675);
            this.Name = "FormConvert";
            this.Text = "Form_Conver";
            this.Load += new System.EventHandler(this.Form_Convert_Load);
            this.Shown += new System.EventHandler(this.FormConvert_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
