// Stand-in for the ad plug-in: prints what it is asked.
using System;

public class AdsManager
{
	public static AdsManager instance = new AdsManager( );

	public void ctrlShowBanner( int iNo, bool bShow ){ Console.WriteLine( "Ads banner " + iNo + ( bShow ? " shown" : " hidden" ) ); }
}
