/*
 * Maps a product and one of the 税理士 dialogs to an integer help number, and holds per-product help
 * number constants. ZeirishiDialogHelpNo switches first on ProductType and then on
 * ZeirishiDialogType. It returns either a literal or one of the constants below, and 0 for
 * combinations it does not cover. The constants are grouped by product, and the same number recurs
 * across and within groups, so a number means something only together with its product.
 */
namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// LambdaHelp の概要の説明です。
	/// </summary>
	public class LambdaHelp {

		/// <summary>
		/// Members take the values 0 to 5 in declaration order, and only the first is set
		/// explicitly. Inserting a member shifts every later value, which matters wherever these
		/// are stored or cast from integers.
		/// </summary>
		public enum ZeirishiDialogType {
			税理士基本情報一括変更 = 0,
			税理士情報マスター ,
			税理士情報マスター登録
				,
			税理士情報インポートファイル指定 ,
			税理士情報インポート選択 ,
			税理士情報エクスポート ,
		}

		/// <summary>
		/// Nested switch: outer on product_, inner on the dialog. Every inner case returns. The
		/// break after each inner switch is reached only for a dialog value outside the six
		/// members, such as (ZeirishiDialogType)9, and falls to return 0.
		/// </summary>
		public static int ZeirishiDialogHelpNo(ProductType product_
			, ZeirishiDialogType zeirishiDialog_) {
			switch (product_) {
				case ProductType.ptHojin:
					switch (zeirishiDialog_) {
						case ZeirishiDialogType.税理士基本情報一括変更:
							return 84;
						case ZeirishiDialogType.税理士情報マスター:
							// Result is HP_HOTEI_OPTION_SETTING, currently 118, so changing that
							// constant changes this result too.
							return HP_HOTEI_OPTION_SETTING;
						case ZeirishiDialogType.税理士情報マスター登録:
							return 120;
						case ZeirishiDialogType.税理士情報インポートファイル指定:
							return 121;
						case ZeirishiDialogType.税理士情報インポート選択:
							return 122;
						case ZeirishiDialogType.税理士情報エクスポート:
							return 123;
					}
					break;
				case ProductType.ptUchiwake:
					switch (zeirishiDialog_) {
						case ZeirishiDialogType.税理士基本情報一括変更:
							return 76;
						case ZeirishiDialogType.税理士情報マスター:
							return 100;
						case ZeirishiDialogType.税理士情報マスター登録:
							return 102;
						case ZeirishiDialogType.税理士情報インポートファイル指定:
							return 103;
						case ZeirishiDialogType.税理士情報インポート選択:
							return 104;
						case ZeirishiDialogType.税理士情報エクスポート:
							return 105;
					}
					break;
				case ProductType.ptShotoku:
					switch (zeirishiDialog_) {
						case ZeirishiDialogType.税理士基本情報一括変更:
							return 66;
						case ZeirishiDialogType.税理士情報マスター:
							return 108;
						case ZeirishiDialogType.税理士情報マスター登録:
							return 110;
						case ZeirishiDialogType.税理士情報インポートファイル指定:
							return 111;
						case ZeirishiDialogType.税理士情報インポート選択:
							// Result follows HP_HOJIN_PRINT_OCR, currently 112, the value between
							// the literals 111 and 113 on either side.
							return HP_HOJIN_PRINT_OCR;
						case ZeirishiDialogType.税理士情報エクスポート:
							return 113;
					}
					break;
				case ProductType.ptSozoku:
					switch (zeirishiDialog_) {
						case ZeirishiDialogType.税理士基本情報一括変更:
							// ptSozoku gives 49 for the bulk change and 59 for every other dialog.
							return 49;
						case ZeirishiDialogType.税理士情報マスター:
							return 59;
						case ZeirishiDialogType.税理士情報マスター登録:
							return 59;
						case ZeirishiDialogType.税理士情報インポートファイル指定:
							return 59;
						case ZeirishiDialogType.税理士情報インポート選択:
							return 59;
						case ZeirishiDialogType.税理士情報エクスポート:
							return 59;
					}
					break;
				case ProductType.ptHotei:
					switch (zeirishiDialog_) {
						case ZeirishiDialogType.税理士基本情報一括変更:
							// HP_SHOHI_YOTEI is 77; ptGenka uses it for the same dialog, so
							// editing it changes both products' results as well as the Shohi
							// constant itself.
							return HP_SHOHI_YOTEI;
						case ZeirishiDialogType.税理士情報マスター:
							return 104;
						case ZeirishiDialogType.税理士情報マスター登録:
							return 106;
						case ZeirishiDialogType.税理士情報インポートファイル指定:
							return 107;
						case ZeirishiDialogType.税理士情報インポート選択:
							return 108;
						case ZeirishiDialogType.税理士情報エクスポート:
							return 109;
					}
					break;
				case ProductType.ptShohi:
					switch (zeirishiDialog_) {
						case ZeirishiDialogType.税理士基本情報一括変更:
							return 71;
						case ZeirishiDialogType.税理士情報マスター:
							return 92;
						case ZeirishiDialogType.税理士情報マスター登録:
							return 94;
						case ZeirishiDialogType.税理士情報インポートファイル指定:
							return 95;
						case ZeirishiDialogType.税理士情報インポート選択:
							return 96;
						case ZeirishiDialogType.税理士情報エクスポート:
							return 97;
					}
					break;
				case ProductType.ptGenka:
					switch (zeirishiDialog_) {
						case ZeirishiDialogType.税理士基本情報一括変更:
							return HP_SHOHI_YOTEI;
						case ZeirishiDialogType.税理士情報マスター:
							return 91;
						case ZeirishiDialogType.税理士情報マスター登録:
							return 93;
						case ZeirishiDialogType.税理士情報インポートファイル指定:
							return 94;
						case ZeirishiDialogType.税理士情報インポート選択:
							return 95;
						case ZeirishiDialogType.税理士情報エクスポート:
							return 96;
					}
					break;
			}
			// Reached for any ProductType without a case here and for dialog values outside the
			// enum. HP_SHOTOKU_PRINT_ADJUST is also 0, so a caller cannot tell that constant from
			// no match by value.
			return 0;
		}



		#region ヘルプ番号

		// 法人申告書
		public const int HP_HOJIN_START_TAIKEN = 691;

		public const int HP_HOJIN_START1 = 164;

		public const int HP_HOJIN_START2 = 683;

		public const int HP_HOJIN_START3 = 161;

		public const int HP_HOJIN_OPEN = 66;

		public const int HP_HOJIN_KURIKOSHI = 88;
		public const int HP_HOJIN_YOTEI = 89;
		public const int HP_HOJIN_SHUSEI = 91;

		public const int HP_HOJIN_FILTER_SETTING = 67;
		/// <summary>
		/// ZeirishiDialogHelpNo does not use this constant for ptHojin; it uses
		/// HP_HOTEI_OPTION_SETTING.
		/// </summary>
		public const int HP_HOJIN_OPTION_SETTING = 138;

		public const int HP_HOJIN_BACKUP = 70;
		public const int HP_HOJIN_RESTORE = 76;

		public const int HP_HOJIN_STATUS_EDIT = 82;
		public const int HP_HOJIN_DELETE = 80;

		public const int HP_HOJIN_PRINT_ADJUST = 114;
		public const int HP_HOJIN_PRINT_WHITE = 105;
		public const int HP_HOJIN_PRINT_ATENA = 117;
		/// <summary>
		/// Also returned by ZeirishiDialogHelpNo for ptShotoku with 税理士情報インポート選択.
		/// </summary>
		public const int HP_HOJIN_PRINT_OCR = 112;

		public const int HP_HOJIN_PRINT_PREVIEW = 45;

		public const int HP_HOJIN_SCHEMACHECK = 124;
		public const int HP_HOJIN_SCHEMAERRORLIST = 125;


		// 内訳書
		public const int HP_UCHIWAKE_START_TAIKEN = 162;

		public const int HP_UCHIWAKE_START1 = 106;

		public const int HP_UCHIWAKE_START2 = 157;

		public const int HP_UCHIWAKE_FILTER_SETTING = 49;
		public const int HP_UCHIWAKE_OPTION_SETTING = 96;

		public const int HP_UCHIWAKE_BACKUP = 53;
		public const int HP_UCHIWAKE_RESTORE = 58;

		public const int HP_UCHIWAKE_STATUS_EDIT = 64;
		public const int HP_UCHIWAKE_DELETE = 62;

		public const int HP_UCHIWAKE_PRINT_ADJUST = 80;
		public const int HP_UCHIWAKE_PRINT_WHITE = 73;

		public const int HP_UCHIWAKE_PRINT_PREVIEW = 39;

		/// <summary>
		/// 124 and 125 are shared by the Hojin, Uchiwake, Shohi, Hotei and Genka groups. Shotoku
		/// uses 132 and 133, and Sozok uses 66 and 67.
		/// </summary>
		public const int HP_UCHIWAKE_SCHEMACHECK = 124;
		public const int HP_UCHIWAKE_SCHEMAERRORLIST = 125;


		// 消費税申告書
		public const int HP_SHOHI_START_TAIKEN = 290;

		public const int HP_SHOHI_START1 = 120;

		public const int HP_SHOHI_START2 = 285;

		public const int HP_SHOHI_OPEN = 49;

		public const int HP_SHOHI_KURIKOSHI = 75;
		public const int HP_SHOHI_YOTEI = 77;
		public const int HP_SHOHI_SHUSEI = 79;

		public const int HP_SHOHI_FILTER_SETTING = 51;
		public const int HP_SHOHI_OPTION_SETTING = 106;

		public const int HP_SHOHI_BACKUP = 55;
		public const int HP_SHOHI_RESTORE = 61;

		public const int HP_SHOHI_STATUS_EDIT = 69;
		public const int HP_SHOHI_DELETE = 66;

		/// <summary>
		/// PRINT_ADJUST and PRINT_WHITE are both 81, so the two cannot be told apart by value.
		/// </summary>
		public const int HP_SHOHI_PRINT_ADJUST = 81;
		public const int HP_SHOHI_PRINT_WHITE = 81;
		public const int HP_SHOHI_PRINT_OCR = 86;

		public const int HP_SHOHI_PRINT_PREVIEW = 39;

		public const int HP_SHOHI_SCHEMACHECK = 124;
		public const int HP_SHOHI_SCHEMAERRORLIST = 125;


		// 個人申告書
		public const int HP_SHOTOKU_START_TAIKEN = 421;

		public const int HP_SHOTOKU_START1 = 140;

		public const int HP_SHOTOKU_START2 = 425;

		public const int HP_SHOTOKU_OPEN = 48;

		public const int HP_SHOTOKU_KURIKOSHI = 70;
		public const int HP_SHOTOKU_JUNBI_YOMIKOMI = 72;
		public const int HP_SHOTOKU_SHUSEI = 74;

		public const int HP_SHOTOKU_FILTER_SETTING = 50;

		public const int HP_SHOTOKU_OPTION_SETTING = 125;

		public const int HP_SHOTOKU_BACKUP = 53;
		public const int HP_SHOTOKU_RESTORE = 58;

		public const int HP_SHOTOKU_STATUS_EDIT = 65;
		public const int HP_SHOTOKU_DELETE = 62;

		public const int HP_SHOTOKU_JUNBI_SAKUSEI = 76;
		public const int HP_SHOTOKU_JUNBI_INPUT = 78;
		public const int HP_SHOTOKU_PRINT_ADJUST = 0;

		public const int HP_SHOTOKU_PRINT_WHITE = 82;

		public const int HP_SHOTOKU_PRINT_PREVIEW = 39;

		public const int HP_SHOTOKU_SCHEMACHECK = 132;
		public const int HP_SHOTOKU_SCHEMAERRORLIST = 133;


		/// <summary>
		/// These have no product in their names. AO_A4 and SHUSI share 101.
		/// </summary>
		public const int HP_SINKOKUSHO_PRINT_ADJUST = 91;
		public const int HP_AO_A3_PRINT_ADJUST = 96;
		public const int HP_AO_A4_PRINT_ADJUST = 101;
		public const int HP_SHUSI_PRINT_ADJUST = 101;
		public const int HP_JUTAKU_PRINT_ADJUST = 105;

		// 法定調書
		public const int HP_HOTEI_START_TAIKEN = 275;

		public const int HP_HOTEI_START1 = 130;

		public const int HP_HOTEI_START2 = 271;

		public const int HP_HOTEI_FILTER_SETTING = 61;
		/// <summary>
		/// Referenced by ZeirishiDialogHelpNo for ptHojin with 税理士情報マスター, so a new value here also
		/// changes that result.
		/// </summary>
		public const int HP_HOTEI_OPTION_SETTING = 118;

		public const int HP_HOTEI_BACKUP = 64;
		public const int HP_HOTEI_RESTORE = 69;

		public const int HP_HOTEI_STATUS_EDIT = 75;
		public const int HP_HOTEI_DELETE = 73;

		public const int HP_HOTEI_PRINT_ADJUST = 99;
		public const int HP_HOTEI_PRINT_WHITE = 90;

		public const int HP_HOTEI_PRINT_PREVIEW = 41;

		public const int HP_HOTEI_SCHEMACHECK = 124;
		public const int HP_HOTEI_SCHEMAERRORLIST = 125;


		// 原価計算書
		public const int HP_GENKA_START_TAIKEN = 403;

		public const int HP_GENKA_START1 = 114;

		public const int HP_GENKA_START2 = 382;

		public const int HP_GENKA_FILTER_SETTING = 57;
		public const int HP_GENKA_OPTION_SETTING = 105;

		public const int HP_GENKA_BACKUP = 61;
		public const int HP_GENKA_RESTORE = 67;

		public const int HP_GENKA_STATUS_EDIT = 75;
		public const int HP_GENKA_DELETE = 72;

		public const int HP_GENKA_PRINT_PREVIEW = 41;

		public const int HP_GENKA_SCHEMACHECK = 124;
		public const int HP_GENKA_SCHEMAERRORLIST = 125;


		// 相続税申告書
		public const int HP_SOZOK_START_TAIKEN = 308;

		public const int HP_SOZOK_START1 = 73;

		public const int HP_SOZOK_START2 = 303;

		public const int HP_SOZOK_OPEN = 40;

		public const int HP_SOZOK_FILTER_SETTING = 41;
		public const int HP_SOZOK_OPTION_SETTING = 68;

		public const int HP_SOZOK_BACKUP = 44;
		public const int HP_SOZOK_RESTORE = 45;

		public const int HP_SOZOK_STATUS_EDIT = 48;
		public const int HP_SOZOK_DELETE = 46;

		/// <summary>
		/// PRINT_ADJUST, PRINT_SOZOK_OCR, PRINT_SOZOK_ADJUST and PRINT_ZOYO_ADJUST all equal 54, so
		/// a lookup by value cannot recover which one was meant.
		/// </summary>
		public const int HP_SOZOK_PRINT_ADJUST = 54;
		public const int HP_SOZOK_PRINT_WHITE = 52;
		public const int HP_SOZOK_PRINT_PREVIEW = 58;
		public const int HP_SOZOK_PRINT_SOZOK_OCR = 54;
		public const int HP_SOZOK_PRINT_SOZOK_ADJUST = 54;
		public const int HP_SOZOK_PRINT_ZOYO_OCR = 56;
		public const int HP_SOZOK_PRINT_ZOYO_ADJUST = 54;
		public const int HP_SOZOK_PRINT_ISAN = 57;

		public const int HP_SOZOK_SCHEMACHECK = 66;
		public const int HP_SOZOK_SCHEMAERRORLIST = 67;

		#endregion

	}
}
