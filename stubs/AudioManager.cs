// Stand-in for the sound plug-in: prints what it is asked.
using System;

public class AudioManager
{
	public static AudioManager instance = new AudioManager( );

	public float fSEVol = 0.5f;					// SE音量設定

	public float getSEVol( ){ return fSEVol; }

	public void _SE_PlayVolume( string strName, float fVol, bool bLoop ){ Console.WriteLine( "SE " + strName + " " + fVol ); }
}
