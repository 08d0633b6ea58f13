using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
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
			Settle();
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
			Settle();
			if ( s_form == null )
				s_form = Open();
			return s_form;
		}

		/// <summary>
		/// Frees the earlier tests' dropped fonts and images now, while nothing else draws:
		/// libgdiplus is not safe when the finalizer thread frees them in the middle of a test.
		/// </summary>
		private static void Settle()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// The thumbnails' names, sorted.
		/// </summary>
		public static List<string> Thumbs( MainForm form )
		{
			return Get<ListView>( form, "m_lvThumbnails" ).Items.Cast<ListViewItem>().Select( lvi => lvi.Text ).OrderBy( s => s ).ToList();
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
			Exception exAnswer = null;
			timer.Tick += delegate
			{
				// not while a window's Load lets events run (a window it shows is answered): the
				// window is not filled yet
				string strInner = new StackTrace().GetFrames().Select( fr => fr.GetMethod() )
					.Where( m => ( m.Name == "OnLoad" || m.Name == "ShowDialog" ) && typeof( Form ).IsAssignableFrom( m.DeclaringType ) ).Select( m => m.Name ).FirstOrDefault();
				if ( strInner == "OnLoad" )
					return;
				foreach ( Form f in Application.OpenForms )
				{
					if ( f.Modal && f.Visible )
					{
						// an answer that throws fails the test: from then on each modal window is closed
						try
						{
							if ( exAnswer == null )
								answer( f );
							else
								f.Close();
						}
						catch ( Exception ex )
						{
							exAnswer = ex;
							f.Close();
						}
						break;
					}
				}
			};
			timer.Start();
			try { act(); }
			catch ( Exception ) when ( exAnswer != null ) { }
			finally { timer.Stop(); timer.Dispose(); }
			Application.DoEvents();
			if ( exAnswer != null )
				throw new Exception( "Answering a dialog failed", exAnswer );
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
