/*
 * Forwards drag-over events to a target GameObject. The target is resolved from BtnTarget in the
 * same way as a button click, and strFuncName is sent to it by SendMessage, optionally after
 * fWaitSecond. There is no tap flag or sound here, so every drag-over event sends or schedules its
 * own message.
 */
using UnityEngine;
using System.Collections;
using MyLibrary;

//----------------------------------------
// ドラッグオーバー管理
//----------------------------------------
public class DragOverMng : MonoBehaviour
{
	public bool bWait;									// タップ後反応までの時間
	[SerializeField]
	private float fWaitSecond = 0.5f;			// fWaitSecond秒待つ間にタップ無効

	public MyDataType.EnumBtnTarget BtnTarget;	// ターゲットがある場合
	public string strTOName;					// BtnTargetがOtherの場合のゲームオブジェクト名
	public string[] strArrArg = new string[0];	// 送付先に渡す引数
	public string strFuncName;					// 遷移先で呼び出したい関数

	private GameObject goTarget;


	//----------------------------------------
	// ドラッグタップ
	//----------------------------------------
	private void OnDragOver( )
	{
		// A null strFuncName does not equal string.Empty, so this check only stops an empty name.
		if( string.Empty == strFuncName ){ return; }						// 関数の無い場合 

		// 送付先
		switch( BtnTarget )
		{
		case MyDataType.EnumBtnTarget.Manager:
			goTarget = GameObject.FindGameObjectWithTag( "Manager" );
			break;
		case MyDataType.EnumBtnTarget.Chara:
			goTarget = GameObject.FindGameObjectWithTag( "Chara" );
			break;
		case MyDataType.EnumBtnTarget.MainPanel:
			goTarget = GameObject.FindGameObjectWithTag( "MainPanel" );
			break;
		case MyDataType.EnumBtnTarget.Other:
			goTarget = GameObject.Find( strTOName );
			break;
		case MyDataType.EnumBtnTarget.Self:
			goTarget = gameObject;
			break;
		case MyDataType.EnumBtnTarget.Parrent:
			goTarget = gameObject.transform.parent.gameObject;
			break;
		}
		// As in BtnMng, goTarget keeps its previous value when BtnTarget matches no case.
		if( null == goTarget ){ return; }


		// Nothing prevents overlap, so several drags within fWaitSecond each start a coroutine,
		// and every one of them fires.
		if( bWait ){ StartCoroutine( "scOnDrag" ); }
		else
		{
			// 送る
			if( 0 < strArrArg.Length ){ goTarget.SendMessage( strFuncName, strArrArg ); }
			else                       { goTarget.SendMessage( strFuncName ); }
		}

	}


	//----------------------------------------
	// 反応時間
	//----------------------------------------
	private IEnumerator scOnDrag( )
	{
		// goTarget is read after the wait, so a newer drag that resolves another target redirects
		// messages that are still pending.
		yield return new WaitForSeconds(fWaitSecond);
		// 送る
		if( 0 < strArrArg.Length ){ goTarget.SendMessage( strFuncName, strArrArg ); }
		else                       { goTarget.SendMessage( strFuncName ); }
	}

}
