using System;
using System.Reflection;
using System.Windows.Forms;
using PhotoDB;

namespace Tests
{
	/// <summary>
	/// Opens the main window on the test catalogue as the program does, and reaches its controls
	/// and handlers the way the designer wires them.
	/// </summary>
	public static class FormDriver
	{
		public static MainForm Open()
		{
			TestDb.Init();
			MainForm form = new MainForm();
			WndColl.MainForm = form;
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Get<T>( object obj, string strName )
		{
			return (T)obj.GetType().GetField( strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).GetValue( obj );
		}

		/// <summary>
		/// Calls a handler or method by name, as its event would.
		/// </summary>
		public static object Call( object obj, string strName, params object[] args )
		{
			MethodInfo mi = obj.GetType().GetMethod( strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public );
			object ret = mi.Invoke( obj, args );
			Application.DoEvents();
			return ret;
		}
	}
}
