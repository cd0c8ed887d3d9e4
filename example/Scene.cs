/*
 * Builds the scene that the example and the tests drive: one object tagged Manager carrying PPMng,
 * GameMng and AppMng, the objects GameMng shows state on, and buttons and a drag area each set
 * with a function name for the Manager target. PPMng is added before GameMng because GameMng's
 * Awake looks PPMng up at once, inside AddComponent.
 */
using System.Reflection;
using UnityEngine;
using MyLibrary;

//----------------------------------------
// シーンの代わり: エンジンが読み込むオブジェクトを組む
//----------------------------------------
public static class Scene
{
	public static GameMng Build( )
	{
		var goMng = new GameObject( "Manager" ){ tag = "Manager" };
		goMng.AddComponent<PPMng>( );
		var gcGame = goMng.AddComponent<GameMng>( );
		gcGame.goLvUpResult = new GameObject( "LvUpResult" );
		gcGame.lblMoney = new GameObject( "MoneyLabel" ).AddComponent<UILabel>( );
		gcGame.colSNSBtn = new GameObject( "SNSBtn" ).AddComponent<Collider>( );
		gcGame.colAdvBtn = new GameObject( "AdvBtn" ).AddComponent<Collider>( );
		var gcApp = goMng.AddComponent<AppMng>( );
		gcApp.bDebug = true;
		// GetField returns null for an unknown name, so this line throws if AndroidLineUrl is
		// renamed.
		typeof( AppMng ).GetField( "AndroidLineUrl", BindingFlags.Instance | BindingFlags.NonPublic ).SetValue( gcApp, "https://line.example/page" );

		// AppMng の各ハンドラを呼ぶボタン
		foreach( var strFunc in new[]{ "callLineResult", "callTwitterResult", "callTwitter", "DebugSet" } )
		{
			var gcBtn = new GameObject( strFunc ).AddComponent<BtnMng>( );
			gcBtn.BtnTarget = MyDataType.EnumBtnTarget.Manager;
			gcBtn.strFuncName = strFunc;
			gcBtn.strSEName = "DebugSet" == strFunc ? "end_button" : "button";
			gcBtn.bWait = "callTwitter" == strFunc;
		}

		var gcDrag = new GameObject( "DragOver" ).AddComponent<DragOverMng>( );
		gcDrag.BtnTarget = MyDataType.EnumBtnTarget.Manager;
		gcDrag.strFuncName = "callTwitter";
		gcDrag.bWait = true;
		return gcGame;
	}
}
