/*
 * Holds the game-screen parts: closes the level-up result, copies saved money onto the label, and
 * toggles the SNS and AdvBtn colliders.
 */
using UnityEngine;

//----------------------------------------
// ゲーム画面管理
//----------------------------------------
public class GameMng : MonoBehaviour
{
	public GameObject goLvUpResult;				// レベルアップ結果
	public UILabel lblMoney;					// 所持金テキスト
	public Collider colSNSBtn;					// SNSボタン
	public Collider colAdvBtn;					// アドバルーンボタン

	PPMng gcPP;

	void Awake( )
	{
		// PPMng must already be on this object when GameMng is added, or gcPP stays null and
		// updateMoneytext throws.
		gcPP = GetComponent<PPMng>( );
	}

	public void closeLvUpResult( ){ goLvUpResult.SetActive( false ); }				// LvUp結果を閉じる
	public void updateMoneytext( ){ lblMoney.text = gcPP.getPPHaveMoney( ).ToString( ); }	// 所持金Text更新

	public void setSNSBtnCollider( ){ colSNSBtn.enabled = false; }				// SNS中はボタン無効
	public void snsComp( ){ colSNSBtn.enabled = true; }							// SNS完了
	public void setAdvBtnCollider( bool bEnable ){ colAdvBtn.enabled = bEnable; }	// アドバルーンボタン
}
