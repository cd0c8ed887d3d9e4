// Stand-in for the share plug-in (the phone's share sheet): prints what it is asked.
using System;

public class SocialConnectorManager
{
	public static SocialConnectorManager Instance = new SocialConnectorManager( );

	public void call_SNS_Default( ){ Console.WriteLine( "Share SNS default" ); }
}
