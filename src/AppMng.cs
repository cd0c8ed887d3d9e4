/*
 * Holds per-platform share URLs and a debug flag, caches the sibling PPMng and GameMng components
 * in Awake, and handles the Line and Twitter share actions. callLineResult closes the level-up
 * result, grants 100 through gcPP at most once per level, refreshes the money text and opens the
 * platform's Line URL. callTwitterResult grants 100 on every call and schedules snsComp on GameMng
 * half a second later. Awake must run before any of these handlers, because they rely on the
 * cached references.
 */
using UnityEngine;
using MyLibrary;

//----------------------------------------
// ゲームデータ管理
//----------------------------------------
public class AppMng : MonoBehaviour
{
	public string AndroidReviewUrl = string.Empty;			// 評価してプレゼントUrl
	[SerializeField]
	private string AndroidLineUrl;							// LineページUrl
	[SerializeField]
	private string AndroidTwitterUrl;						// TwitterページUrl
	public string iOSReviewUrl = string.Empty;				// 評価してプレゼントUrl
	[SerializeField]
	private string iOSLineUrl;								// LineページUrl
	[SerializeField]
	private string iOSTwitterUrl;							// TwitterページUrl



	public bool bDebug;							// デバッグ
	public int iLevelMaxNum;					// レベルマックスの数


	/// <summary>
	/// Both are fetched with GetComponent in Awake, so PPMng and GameMng must sit on this same
	/// GameObject, or these stay null and every method that uses them throws.
	/// </summary>
	PPMng gcPP;
	GameMng gcGame;



	public void DebugSet( )
	{
		// DebugSet and DebugInit behave the same way: when bDebug is set, each calls deleteAllPP.
		if( bDebug ){ gcPP.deleteAllPP( );}
	}

	public void DebugInit( )
	{
		if( bDebug ){ gcPP.deleteAllPP( );}
	}


	void Awake( )
	{

		gcPP = GetComponent<PPMng>( );
		gcGame = GetComponent<GameMng>( );

	}

	void Start( )
	{
		AdsManager.instance.ctrlShowBanner( 1, true );
	}

	//----------------------------------------
	// Line結果
	//----------------------------------------
	public void callLineResult()
	{
		gcGame.closeLvUpResult( );						// LvUp用

		// お金追加
		if( gcPP.getLineLv( ) < gcPP.iNowlv )
		{
			gcPP.setPPAddMoneyPlus( 100 );
			gcPP.setLineLv( gcPP.iNowlv );
			// Text更新
			gcGame.updateMoneytext( );
		}
		// Only the iPhone player picks the iOS URL; every other platform, the editor included,
		// uses the Android one.
		Application.OpenURL( RuntimePlatform.IPhonePlayer == Application.platform ? iOSLineUrl : AndroidLineUrl );	// Lineページに飛ぶ
	}
	//----------------------------------------
	// Twitter結果
	//----------------------------------------
	public void callTwitterResult()
	{
		gcGame.setSNSBtnCollider( );

		// Unlike callLineResult, there is no level check here, so every call adds 100.
		gcPP.setTwitterLv( gcPP.iNowlv );
		gcPP.setPPAddMoneyPlus( 100 );
		gcPP.getPPHaveMoney( );
		// Text更新
		gcGame.updateMoneytext( );

		SocialConnectorManager.Instance.call_SNS_Default( );	// Twitterページに飛ぶ

		// Invoke finds snsComp by name on GameMng, so renaming that method is not caught by the
		// compiler.
		gcGame.Invoke( "snsComp", 0.5f );


	}
	//----------------------------------------
	// Twitter
	//----------------------------------------
	public void callTwitter()
	{
		SocialConnectorManager.Instance.call_SNS_Default( );	// Twitterページに飛ぶ
	}


}
