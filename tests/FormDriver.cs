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
		private static MainForm s_form = null;

		public static MainForm Open()
		{
			TestDb.Init();
			MainForm form = new MainForm();
			WndColl.MainForm = form;
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// One main window, opened at the first call, for the tests that leave it open.
		/// </summary>
		public static MainForm Shared()
		{
			if ( s_form == null )
				s_form = Open();
			return s_form;
		}

		/// <summary>
		/// Selects the thumbnails with those names, and no others.
		/// </summary>
		public static void Select( MainForm form, params string[] astrNames )
		{
			foreach ( ListViewItem lvi in Get<ListView>( form, "m_lvThumbnails" ).Items )
				lvi.Selected = Array.IndexOf( astrNames, lvi.Text ) != -1;
		}

		/// <summary>
		/// Runs act while answering each modal window it opens (a message box, a dialog) with
		/// answer, which sets the window's controls or DialogResult.
		/// </summary>
		public static void WithDialogs( Action act, Action<Form> answer )
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach ( Form f in Application.OpenForms )
				{
					if ( f.Modal && f.Visible )
					{
						answer( f );
						break;
					}
				}
			};
			timer.Start();
			try { act(); }
			finally { timer.Stop(); timer.Dispose(); }
			Application.DoEvents();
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
