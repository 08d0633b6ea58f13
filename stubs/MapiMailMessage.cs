// Stand-in for MapiMailMessage, which opens the default mail client's compose window holding the
// message. Here the message (subject, HTML body, recipients, attachments) is composed with
// System.Net.Mail and dropped as an .eml file into the folder Outbox beside the exe.
using System;
using System.Collections;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

namespace WebGallery
{
	public class MapiMailMessage
	{
		private string m_strSubject;
		private string m_strBody;
		private ArrayList m_alRecipients = new ArrayList();
		private ArrayList m_alFiles = new ArrayList();

		public MapiMailMessage(string strSubject, string strBody)
		{
			m_strSubject = strSubject;
			m_strBody = strBody;
		}

		/// <summary>
		/// E-mail addresses (strings).
		/// </summary>
		public ArrayList Recipients
		{
			get { return m_alRecipients; }
		}

		/// <summary>
		/// Full paths (strings) of the files to attach.
		/// </summary>
		public ArrayList Files
		{
			get { return m_alFiles; }
		}

		public void ShowDialog()
		{
			string strOutbox = Path.Combine(Application.StartupPath, "Outbox");
			Directory.CreateDirectory(strOutbox);

			using (MailMessage message = new MailMessage())
			{
				message.From = new MailAddress(Environment.UserName + "@localhost");
				foreach (string strTo in m_alRecipients)
					message.To.Add(strTo);
				message.Subject = m_strSubject;
				message.Body = m_strBody;
				message.IsBodyHtml = true;
				foreach (string strFile in m_alFiles)
					message.Attachments.Add(new Attachment(strFile));

				SmtpClient smtp = new SmtpClient();
				smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				smtp.PickupDirectoryLocation = strOutbox;
				smtp.Send(message);
			}
		}
	}
}
