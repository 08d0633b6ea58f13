/*
 * Holds sixteen on/off choices for what an e-mail gallery shows beside each photo: eight data
 * fields and eight Exif fields. Every flag starts false until LoadEmailGallerySettings fills it
 * from its stored e-mail setting, so that call must come before the flags are read.
 * SelectedExifFieldCount then counts how many of the Exif flags are set.
 */
using System;
using PhotoDataAccess;

namespace PhotoHelpers
{
	/// <summary>
	/// The data and Exif fields an e-mail gallery puts beside each photo, as the e-mail settings
	/// hold them.
	/// </summary>
	public class GalleriesFieldSelection
	{
		/// <summary>
		/// A field initialiser, so each instance keeps whatever ConfigSettings.Instance() returns
		/// when it is constructed.
		/// </summary>
		private ConfigSettings m_configSettings = ConfigSettings.Instance();

		/// <summary>
		/// Public data-field flags; they stay false until LoadEmailGallerySettings runs.
		/// </summary>
		public bool m_bIncludeTitle = false;
		public bool m_bIncludeAuthor = false;
		public bool m_bIncludeSubject = false;
		public bool m_bIncludeKeywords = false;
		public bool m_bIncludeNotes = false;
		public bool m_bIncludeDesc = false;
		public bool m_bIncludeFilename = false;
		public bool m_bIncludeFilesize = false;

		/// <summary>
		/// Exif-field flags, the set that SelectedExifFieldCount counts.
		/// </summary>
		public bool m_bCamera = false;
		public bool m_bDateTaken = false;
		public bool m_bSize = false;
		public bool m_bExposure = false;
		public bool m_bFNumber = false;
		public bool m_bAperture = false;
		public bool m_bISO = false;
		public bool m_bFlash = false;

		public void LoadEmailGallerySettings()
		{
			// Each flag takes its stored setting, and the paired DEF_ constant is passed to
			// GetBoolColumn alongside it.
			m_bIncludeTitle = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncDataTitle, ConfigSettings.DEF_EmailIncDataTitle);
			m_bIncludeAuthor = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncDataAuthor, ConfigSettings.DEF_EmailIncDataAuthor);
			m_bIncludeSubject = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncDataSubject, ConfigSettings.DEF_EmailIncDataSubject);
			m_bIncludeKeywords = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncDataKeywords, ConfigSettings.DEF_EmailIncDataKeywords);
			m_bIncludeNotes = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncDataNotes, ConfigSettings.DEF_EmailIncDataNotes);
			m_bIncludeDesc = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncDataDesc, ConfigSettings.DEF_EmailIncDataDesc);
			m_bIncludeFilename = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncFilename, ConfigSettings.DEF_EmailIncFilename);
			m_bIncludeFilesize = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncFilesize, ConfigSettings.DEF_EmailIncFilesize);

			m_bCamera = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncExifCamera, ConfigSettings.DEF_EmailIncExifCamera);
			m_bDateTaken = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncExifDateTaken, ConfigSettings.DEF_EmailIncExifDateTaken);
			m_bSize = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncExifSize, ConfigSettings.DEF_EmailIncExifSize);
			m_bExposure = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncExifExposure, ConfigSettings.DEF_EmailIncExifExposure);
			m_bFNumber = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncExifFNumber, ConfigSettings.DEF_EmailIncExifFNumber);
			m_bAperture = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncExifAperture, ConfigSettings.DEF_EmailIncExifAperture);
			m_bISO = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncExifISO, ConfigSettings.DEF_EmailIncExifISO);
			m_bFlash = m_configSettings.GetBoolColumn(ConfigSettings.SETTINGS_EmailIncExifFlash, ConfigSettings.DEF_EmailIncExifFlash);
		}

		/// <summary>
		/// How many Exif fields are selected, date taken included: each takes one table cell.
		/// </summary>
		public int SelectedExifFieldCount()
		{
			int iCount = 0;
			// The flags are copied into a temporary array, so any new Exif flag must also be added
			// here to be counted. For example, camera, ISO and flash set gives 3.
			foreach (bool bField in new bool[] { m_bCamera, m_bDateTaken, m_bSize, m_bExposure, m_bFNumber, m_bAperture, m_bISO, m_bFlash })
			{
				if (bField)
					iCount++;
			}
			return iCount;
		}
	}
}
