/*
 * Adds a batch of PhotoInfo items to the database through one DataAccess object. It writes one
 * progress mark per item. Items flagged as folders are added with AddFolder, and then every item,
 * folder or not, is also passed to AddImage.
 */
using System.Collections;
using System.Windows.Forms;

using PhotoHelpers;
using PhotoGlobals;

namespace PhotoDataAccess
{
	public class BuildDatabase
	{
		public BuildDatabase()
		{
		}

		public void AddFiles(IEnumerator e, string strOnOrOffline)
		{
			DataAccess dataAccess = new DataAccess();

			while (e.MoveNext())
			{
				Globals.g_tbOnlineDropStatus.AppendText("X");
				Globals.g_tbOnlineDropStatus.Update();
				// DoEvents lets the window repaint the status box and handle input while the loop
				// runs.
				Application.DoEvents();

				if (((PhotoInfo)e.Current).bIsAFolder)
				{
					// add the folder
					dataAccess.AddFolder((PhotoInfo)e.Current, strOnOrOffline);
				}

				// add the image
				PhotoInfo theImg = (PhotoInfo)e.Current;
				dataAccess.AddImage(ref theImg, strOnOrOffline);
			}	// end while
		}	// end AddFiles()
	}	// end BuildDatabase
}
