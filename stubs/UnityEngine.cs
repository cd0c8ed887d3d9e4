// Stand-in for the Unity engine: only the members the scripts call. Its world (objects, saved values,
// clock) is static as the engine's is; Engine.Pass lets time pass, Engine.Reset empties it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute {}

	public class WaitForSeconds
	{
		public float fSecond;
		public WaitForSeconds( float fSecond ){ this.fSecond = fSecond; }
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void OpenURL( string url ){ Console.WriteLine( "OpenURL " + url ); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory here, unlike Unity's PlayerPrefs, which keeps them on the
		/// device between runs.
		/// </summary>
		static Dictionary<string, int> dicInt = new Dictionary<string, int>( );
		public static int GetInt( string key, int iDefault ){ return dicInt.TryGetValue( key, out var i ) ? i : iDefault; }
		public static void SetInt( string key, int i ){ dicInt[key] = i; }
		public static void DeleteAll( ){ dicInt.Clear( ); }
	}

	public static class Engine
	{
		internal static List<GameObject> listObj = new List<GameObject>( );
		static List<Action> listStart = new List<Action>( );
		static List<(float fTime, Action act)> listWait = new List<(float, Action)>( );
		static float fNow;

		public static void Reset( ){ listObj.Clear( ); listStart.Clear( ); listWait.Clear( ); fNow = 0; PlayerPrefs.DeleteAll( ); Application.platform = RuntimePlatform.Android; }

		// Start before the first frame, then what waits within fSecond, in time order
		public static void Pass( float fSecond )
		{
			var arrStart = listStart.ToArray( );
			listStart.Clear( );
			foreach( var act in arrStart ){ act( ); }

			float fEnd = fNow + fSecond;
			while( 0 < listWait.Count )
			{
				var wait = listWait.OrderBy( w => w.fTime ).First( );
				if( fEnd < wait.fTime ){ break; }
				listWait.Remove( wait );
				fNow = wait.fTime;
				wait.act( );
			}
			fNow = fEnd;
		}

		internal static void After( float fSecond, Action act ){ listWait.Add( ( fNow + fSecond, act ) ); }

		internal static void Added( Component c )
		{
			Method( c, "Awake" )?.Invoke( c, null );
			listStart.Add( ( ) => Method( c, "Start" )?.Invoke( c, null ) );
		}

		internal static MethodInfo Method( object o, string strName )
		{
			return o.GetType( ).GetMethod( strName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
		}
	}

	public class Transform
	{
		public Transform parent;
		public GameObject gameObject;
	}

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>( ){ return gameObject.GetComponent<T>( ); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Component
	{
		public void Invoke( string strName, float fSecond ){ Engine.After( fSecond, ( ) => Engine.Method( this, strName ).Invoke( this, null ) ); }

		public void StartCoroutine( string strName ){ Step( (IEnumerator)Engine.Method( this, strName ).Invoke( this, null ) ); }

		void Step( IEnumerator e )
		{
			// Any yield other than WaitForSeconds resumes after zero seconds, maybe within the
			// same Pass, whereas Unity resumes a null yield on the next frame.
			if( e.MoveNext( ) ){ Engine.After( ( e.Current as WaitForSeconds )?.fSecond ?? 0, ( ) => Step( e ) ); }
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		List<Component> listComp = new List<Component>( );

		public GameObject( string name )
		{
			this.name = name;
			transform = new Transform{ gameObject = this };
			Engine.listObj.Add( this );
		}

		public T AddComponent<T>( ) where T : Component, new( )
		{
			var c = new T{ gameObject = this };
			listComp.Add( c );
			Engine.Added( c );
			return c;
		}

		public T GetComponent<T>( ){ return listComp.OfType<T>( ).FirstOrDefault( ); }

		/// <summary>
		/// Only the flag changes here; unlike Unity, no OnEnable or OnDisable is called.
		/// </summary>
		public void SetActive( bool bActive ){ activeSelf = bActive; }

		public void SendMessage( string strName, object value = null )
		{
			bool bReceived = false;
			foreach( var c in listComp.ToArray( ) )
			{
				var m = Engine.Method( c, strName );
				if( null == m ){ continue; }
				bReceived = true;
				m.Invoke( c, 0 == m.GetParameters( ).Length ? null : new[]{ value } );
			}
			if( ! bReceived ){ Console.WriteLine( "SendMessage " + strName + " has no receiver!" ); }
		}

		public static GameObject Find( string name ){ return Engine.listObj.FirstOrDefault( g => g.activeSelf && name == g.name ); }

		/// <summary>
		/// A tag nobody set gives null here, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag( string tag ){ return Engine.listObj.FirstOrDefault( g => g.activeSelf && tag == g.tag ); }
	}
}
