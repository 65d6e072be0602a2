/*
 * Declares two enums; in STargets, 両方 (3) equals 国税 (1) plus 地方税 (2).
 */
namespace Hand.Fendevio.SchemaCheck
{
	public enum STargets
	{
		なし = 0, 国税 = 1, 地方税 = 2, 両方 = 3
	}

	public enum Categorys
	{
		なし = 0, 日付, 郵便番号, 電話番号, グループ, グループ1
	}
}
