namespace MyLibrary
{
	//----------------------------------------
	// 共通データ型
	//----------------------------------------
	public class MyDataType
	{
		// ボタンの送付先
		public enum EnumBtnTarget { Manager, Chara, MainPanel, Other, Self, Parrent }
	}
}
