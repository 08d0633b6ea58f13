/*
 * Shows the database host, name, user and password from SettingsAdminOnly in four boxes, then adds
 * a client/server mode list and a server-and-share text row through the base class's AddList and
 * AddText, each with a ConfigSettings key and default. Test Connection tries the boxes' current
 * text without storing anything. On save the base class writes its own rows first; then the four
 * values go back to SettingsAdminOnly and on to DBUtils.
 */
using System;
using System.Windows.Forms;
using PhotoHelpers;
using PhotoDataAccess;

namespace PhotoDB
{
	/// <summary>
	/// Advanced Configuration: the database connection (kept in the settings file) with a
	/// connection test, and the client/server settings.
	/// </summary>
	public class AdvConfigForm : OptionsForm
	{
		private TextBox m_tbHost = new TextBox();
		private TextBox m_tbDatabase = new TextBox();
		private TextBox m_tbUser = new TextBox();
		private TextBox m_tbPassword = new TextBox();

		public AdvConfigForm() : base( "Advanced Configuration" )
		{
			m_tbHost.Text = SettingsAdminOnly.DBHostName;
			m_tbDatabase.Text = SettingsAdminOnly.DatabaseName;
			m_tbUser.Text = SettingsAdminOnly.DBUserId;
			m_tbPassword.Text = SettingsAdminOnly.DBPassword;
			// Only the display is masked; Text still holds the plain password that the test and
			// the save pass on.
			m_tbPassword.PasswordChar = '*';
			AddRow( "Database host", m_tbHost );
			AddRow( "Database name", m_tbDatabase );
			AddRow( "User", m_tbUser );
			AddRow( "Password", m_tbPassword );

			Button btnTest = new Button();
			btnTest.Text = "Test Connection";
			btnTest.AutoSize = true;
			btnTest.Click += new EventHandler( btnTest_Click );
			AddRow( "", btnTest );

			// The choices are the member names of enumClientServerMode, which Enum.GetNames
			// returns in the order of their values.
			AddList( "Client/server mode", ConfigSettings.SETTINGS_ClientServerMode, ConfigSettings.DEF_ClientServerMode, Enum.GetNames( typeof( enumClientServerMode ) ) );
			AddText( "Server and share name", ConfigSettings.SETTINGS_ServerAndShareName, ConfigSettings.DEF_ServerAndShareName );
		}

		private void btnTest_Click( object sender, EventArgs e )
		{
			// Uses the boxes as typed, so a setting can be checked before OK; on failure
			// DBUtils.LastConnectMsg supplies the text shown.
			if ( DBUtils.TestConnection( m_tbHost.Text, m_tbUser.Text, m_tbPassword.Text, m_tbDatabase.Text ) )
				MessageBox.Show( "The connection succeeded.", Text );
			else
				MessageBox.Show( DBUtils.LastConnectMsg, "Connection failed", MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

		/// <summary>
		/// The client/server settings go to the catalogue in use; then the connection moves.
		/// </summary>
		protected override void SaveSettings()
		{
			base.SaveSettings();
			SettingsAdminOnly.DBHostName = m_tbHost.Text;
			SettingsAdminOnly.DatabaseName = m_tbDatabase.Text;
			SettingsAdminOnly.DBUserId = m_tbUser.Text;
			SettingsAdminOnly.DBPassword = m_tbPassword.Text;
			// Runs after the stored values change, with the same four texts in the order DBUtils
			// takes them here: host, user, password, database.
			DBUtils.SetConnectionInfo( m_tbHost.Text, m_tbUser.Text, m_tbPassword.Text, m_tbDatabase.Text );
		}
	}
}
