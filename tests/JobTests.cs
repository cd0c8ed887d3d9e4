/*
 * Drives the example scene as the engine would and checks the results through saved values,
 * component state and counts of printed lines. xUnit makes a fresh instance per test, so the
 * constructor empties the static world, builds the scene and captures console output; Start runs
 * only at a test's first Engine.Pass.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using static MyLibrary.MyDataType;
using Xunit;

// Records the message it gets
public class Receiver : MonoBehaviour
{
	public string[] arrGot;
	/// <summary>
	/// SendMessage without a value passes null, kept as an empty array so an empty result still
	/// shows Hit ran.
	/// </summary>
	void Hit( string[] arrArg ){ arrGot = arrArg ?? new string[0]; }
}

// The example's scene, touched and let run as the engine would
public class JobTests
{
	GameMng gcGame;
	PPMng gcPP;
	StringWriter swOut = new StringWriter( );

	public JobTests( )
	{
		Engine.Reset( );
		gcGame = Scene.Build( );
		gcPP = gcGame.GetComponent<PPMng>( );
		Console.SetOut( swOut );
	}

	/// <summary>
	/// Throws NullReferenceException when no active object has that name, since Find then returns
	/// null.
	/// </summary>
	static void Tap( string strName ){ GameObject.Find( strName ).SendMessage( "OnClick" ); }
	/// <summary>
	/// Escaped so the dots and slashes of URLs match literally; counts over all output since the
	/// constructor.
	/// </summary>
	int Count( string str ){ return Regex.Matches( swOut.ToString( ), Regex.Escape( str ) ).Count; }

	[Fact]
	public void StartShowsBanner1( )
	{
		Assert.Equal( 0, Count( "Ads banner 1 shown" ) );
		Engine.Pass( 0 );
		Assert.Equal( 1, Count( "Ads banner 1 shown" ) );
	}

	[Fact]
	public void LineRewardPaysOncePerLevel( )
	{
		// Two taps at level 1 are expected to pay 100 once yet open the page twice; level 2 pays
		// again.
		Tap( "callLineResult" );
		Tap( "callLineResult" );
		Assert.Equal( 100, gcPP.getPPHaveMoney( ) );
		Assert.Equal( "100", gcGame.lblMoney.text );
		Assert.Equal( 2, Count( "OpenURL https://line.example/page" ) );
		Assert.False( gcGame.goLvUpResult.activeSelf );
		Assert.True( gcGame.colAdvBtn.enabled );

		gcPP.iNowlv = 2;
		Tap( "callLineResult" );
		Assert.Equal( 200, gcPP.getPPHaveMoney( ) );

		typeof( AppMng ).GetField( "iOSLineUrl", BindingFlags.Instance | BindingFlags.NonPublic ).SetValue( gcGame.GetComponent<AppMng>( ), "https://line.example/ios" );
		Application.platform = RuntimePlatform.IPhonePlayer;
		Tap( "callLineResult" );
		Assert.Equal( 1, Count( "OpenURL https://line.example/ios" ) );
	}

	[Fact]
	public void TwitterRewardPaysEachCallAndEndsAfterHalfSecond( )
	{
		Tap( "callTwitterResult" );
		Tap( "callTwitterResult" );
		Assert.Equal( 200, gcPP.getPPHaveMoney( ) );
		Assert.Equal( "200", gcGame.lblMoney.text );
		Assert.Equal( 2, Count( "Share SNS default" ) );
		// 0.4f plus 0.1f rounds to exactly 0.5f, the due time, and Pass runs waits due at its end,
		// so the collider is off at 0.4 and back on at 0.5.
		Engine.Pass( 0.4f );
		Assert.False( gcGame.colSNSBtn.enabled );
		Engine.Pass( 0.1f );
		Assert.True( gcGame.colSNSBtn.enabled );
	}

	[Fact]
	public void TwitterShareWaitsAndIgnoresTapsMeanwhile( )
	{
		Tap( "callTwitter" );
		Tap( "callTwitter" );
		Assert.Equal( 1, Count( "SE button" ) );
		Assert.False( gcGame.colAdvBtn.enabled );
		Engine.Pass( 0.4f );
		Assert.Equal( 0, Count( "Share" ) );
		Engine.Pass( 0.1f );
		Assert.Equal( 1, Count( "Share SNS default" ) );
		Assert.True( gcGame.colAdvBtn.enabled );
	}

	[Fact]
	public void DebugWipeOnlyWithDebugOn( )
	{
		Tap( "callLineResult" );
		// DebugSet is expected to wipe the 100 from the LINE tap only while bDebug is true.
		gcGame.GetComponent<AppMng>( ).bDebug = false;
		Tap( "DebugSet" );
		Assert.Equal( 100, gcPP.getPPHaveMoney( ) );
		gcGame.GetComponent<AppMng>( ).bDebug = true;
		Tap( "DebugSet" );
		Assert.Equal( 0, gcPP.getPPHaveMoney( ) );
		Assert.Equal( 0, gcPP.getLineLv( ) );
	}

	[Theory]
	[InlineData( EnumBtnTarget.Chara )]
	[InlineData( EnumBtnTarget.MainPanel )]
	[InlineData( EnumBtnTarget.Other )]
	[InlineData( EnumBtnTarget.Self )]
	[InlineData( EnumBtnTarget.Parrent )]
	public void ButtonTapFindsTargetAndSendsArgs( EnumBtnTarget eTarget )
	{
		var goBtn = new GameObject( "Btn" );
		// Self targets the button's own object; other targets get an object tagged with the enum
		// name, which Parrent also makes the button's parent.
		var goTarget = EnumBtnTarget.Self == eTarget ? goBtn : new GameObject( "Target" ){ tag = eTarget.ToString( ) };
		if( EnumBtnTarget.Parrent == eTarget ){ goBtn.transform.parent = goTarget.transform; }
		var gcReceiver = goTarget.AddComponent<Receiver>( );
		var gcBtn = goBtn.AddComponent<BtnMng>( );
		gcBtn.BtnTarget = eTarget;
		gcBtn.strTOName = "Target";
		gcBtn.strFuncName = "Hit";
		gcBtn.strArrArg = new[]{ "a", "b" };
		gcBtn.strSEName = "pop";

		Tap( "Btn" );
		Assert.Equal( new[]{ "a", "b" }, gcReceiver.arrGot );
		// 0.5 is AudioManager's default SE volume.
		Assert.Equal( 1, Count( "SE pop 0.5" ) );
	}

	[Fact]
	public void ButtonWithoutFunctionOrTargetDoesNothingAndStaysTappable( )
	{
		var gcBtn = new GameObject( "Btn" ).AddComponent<BtnMng>( );
		gcBtn.BtnTarget = EnumBtnTarget.Other;
		gcBtn.strTOName = "Target";
		gcBtn.strFuncName = "Hit";
		gcBtn.strSEName = "pop";
		// Tapped once with no target object and once with an empty strFuncName; no sound is
		// expected, and the later tap shows the button stayed usable.
		Tap( "Btn" );
		var gcReceiver = new GameObject( "Target" ).AddComponent<Receiver>( );
		gcBtn.strFuncName = "";
		Tap( "Btn" );
		Assert.Equal( 0, Count( "SE " ) );

		gcBtn.strFuncName = "Hit";
		Tap( "Btn" );
		Assert.Empty( gcReceiver.arrGot );
		Assert.Equal( 1, Count( "SE pop" ) );
	}

	[Theory]
	[InlineData( "end_button", "1" )]
	[InlineData( "doa", "1" )]
	public void SpecialSEPlaysAtFullVolume( string strSE, string strVol )
	{
		// The trailing newline keeps volume 1 from matching a longer number such as 1.5.
		var gcBtn = GameObject.Find( "callLineResult" ).GetComponent<BtnMng>( );
		gcBtn.strSEName = strSE;
		Tap( "callLineResult" );
		Assert.Equal( 1, Count( "SE " + strSE + " " + strVol + Environment.NewLine ) );
	}

	[Fact]
	public void DragWithWaitSendsEachDragLater( )
	{
		// Both drags are expected to share only after their wait, with no button sound.
		GameObject.Find( "DragOver" ).SendMessage( "OnDragOver" );
		GameObject.Find( "DragOver" ).SendMessage( "OnDragOver" );
		Assert.Equal( 0, Count( "Share" ) );
		Engine.Pass( 0.5f );
		Assert.Equal( 2, Count( "Share SNS default" ) );
		Assert.Equal( 0, Count( "SE " ) );
	}
}
