/*
 * Keeps levels and money as PlayerPrefs integers; unset keys read as 0 and deleteAllPP clears all.
 * setPPAddMoneyPlus reads then writes, so 100 plus 50 stores 150, while iNowlv is not saved.
 */
using UnityEngine;

//----------------------------------------
// セーブデータ管理
//----------------------------------------
public class PPMng : MonoBehaviour
{
	public int iNowlv = 1;						// 現在のレベル

	public void deleteAllPP( ){ PlayerPrefs.DeleteAll( ); }

	public int getLineLv( ){ return PlayerPrefs.GetInt( "LineLv", 0 ); }
	public void setLineLv( int iLv ){ PlayerPrefs.SetInt( "LineLv", iLv ); }
	public void setTwitterLv( int iLv ){ PlayerPrefs.SetInt( "TwitterLv", iLv ); }

	// お金
	public int getPPHaveMoney( ){ return PlayerPrefs.GetInt( "HaveMoney", 0 ); }
	public void setPPAddMoneyPlus( int iAdd ){ PlayerPrefs.SetInt( "HaveMoney", getPPHaveMoney( ) + iAdd ); }
}
