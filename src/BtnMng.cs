/*
 * Sends a click to a configurable target by resolving a GameObject from BtnTarget and calling
 * strFuncName on it with SendMessage. When strArrArg is not empty, the array is passed as the
 * single argument. tapOk stays false from the moment a target is found until the message is sent,
 * either at once or after fWaitSecond in scOnClick when bWait is set. For the Manager target,
 * setAdvBtnCollider is sent false before the message and true after it.
 */
using UnityEngine;
using System.Collections;
using MyLibrary;

//----------------------------------------
// ボタン管理用
//----------------------------------------
public class BtnMng : MonoBehaviour
{
	public bool bWait;									// タップ後反応までの時間
	[SerializeField]
	private float fWaitSecond = 0.5f;			// fWaitSecond秒待つ間にタップ無効

	public MyDataType.EnumBtnTarget BtnTarget;	// ターゲットがある場合
	public string strTOName;					// BtnTargetがOtherの場合のゲームオブジェクト名
	public string[] strArrArg = new string[0];	// 送付先に渡す引数
	public string strFuncName;					// 遷移先で呼び出したい関数
	public string strSEName;					// SE名

	/// <summary>
	/// Kept as a field so scOnClick sends, after its wait, to the object OnClick resolved; later
	/// clicks cannot overwrite it meanwhile because tapOk blocks them.
	/// </summary>
	private GameObject goTarget;

	private bool tapOk = true;					// タッチフラグ



	//----------------------------------------
	// クリック
	//----------------------------------------
	private void OnClick( )
	{
		if( string.Empty == strFuncName || ! tapOk ){ return; }				// 関数の無い場合 もしくは反応時間中の場合

		// 送付先
		switch( BtnTarget )
		{
		case MyDataType.EnumBtnTarget.Manager:
			goTarget = GameObject.FindGameObjectWithTag( "Manager" );

			// アドバルーンボタン非表示
			goTarget.SendMessage( "setAdvBtnCollider", false );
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
		// goTarget is not cleared first, so a BtnTarget value matching none of the cases reuses
		// the previous click's target.
		if( null == goTarget ){ return; }



		// 送付先が見つかった場合
				// タップ無効
		tapOk = false;

		// SE再生
		if( strSEName != string.Empty )
		{
			// SpecialSE用
			if( "end_button" == strSEName || "doa" == strSEName )
			{
				// These two sounds always play at volume 1.0, while every other name uses the
				// manager's SE volume.
				AudioManager.instance._SE_PlayVolume( strSEName, 1.0f, false );

			}else
			{
				AudioManager.instance._SE_PlayVolume( strSEName, AudioManager.instance.getSEVol( ), false );

			}
		}


		if( bWait )				// ボタンに反応待ちがあるか
		{
			// The string form of StartCoroutine must match the method name scOnClick exactly.
			StartCoroutine( "scOnClick" );
		}else
		{
			// 送る
			if( 0 < strArrArg.Length )
			{
				// SendMessage passes the whole array as one parameter, so the receiving method
				// must take a string array.
				goTarget.SendMessage( strFuncName, strArrArg );

			}else
			{
				goTarget.SendMessage( strFuncName );
			}
			// タップ有効
			tapOk = true;

			// Event
			if( MyDataType.EnumBtnTarget.Manager == BtnTarget )
			{
				// アドバルーンボタン有効
				goTarget.SendMessage( "setAdvBtnCollider", true );
			}
		}

	}


	//----------------------------------------
	// クリック
	//----------------------------------------
	private IEnumerator scOnClick( )
	{
		// During this wait tapOk stays false, so taps within fWaitSecond (0.5 by default) are
		// dropped.
		yield return new WaitForSeconds(fWaitSecond);
		// 送る
		if( 0 < strArrArg.Length )
		{
			goTarget.SendMessage( strFuncName, strArrArg );
			
		}else
		{
			goTarget.SendMessage( strFuncName );
		}
		// タップ有効
		tapOk = true;

		// Event
		if( MyDataType.EnumBtnTarget.Manager == BtnTarget )
		{
			// アドバルーンボタン有効
			goTarget.SendMessage( "setAdvBtnCollider", true );
		}
	}

}
