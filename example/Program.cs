/*
 * Builds the scene, runs its first frame, then for each input line lets N seconds pass ("wait N")
 * or sends a message to the named object, printing money and button states.
 */
using System;
using UnityEngine;

// エンジンの代わり: シーンを組み、最初のフレームを進め、入力の行ごとにタッチを送るか時間を進める
var gcGame = Scene.Build( );
var gcPP = gcGame.GetComponent<PPMng>( );
Engine.Pass( 0 );

string strLine;
while( null != ( strLine = Console.ReadLine( ) ) )
{
	var arrWord = strLine.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
	if( 2 != arrWord.Length ){ continue; }

	var goTouch = GameObject.Find( arrWord[0] );
	// Checked before the lookup result, so an object named wait can never be touched.
	if( "wait" == arrWord[0] ){ Engine.Pass( float.Parse( arrWord[1] ) ); }
	else if( null == goTouch ){ Console.WriteLine( "no object: " + arrWord[0] ); }
	else{ goTouch.SendMessage( arrWord[1] ); }

	Console.WriteLine( "money " + gcPP.getPPHaveMoney( ) + ", label " + gcGame.lblMoney.text + ", SNSBtn " + gcGame.colSNSBtn.enabled + ", AdvBtn " + gcGame.colAdvBtn.enabled );
}
