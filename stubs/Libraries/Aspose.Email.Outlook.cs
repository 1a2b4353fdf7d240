// Stand-in for the Outlook part of the Aspose.Email library (paid licence, not to be had here):
// only the members that Mbox2Pst calls. No served package writes PST, so PersonalStorage is a plain
// stand-in: the store is a ZIP file, with a folder per sub-folder and an .eml per message.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Aspose.Email.Mail;
using MimeKit;

namespace Aspose.Email.Outlook
{
	public class MapiMessage
	{
		internal MailMessage Mail;
		private List<MapiAttachment> lstAttachments = new List<MapiAttachment>();

		public static MapiMessage FromMailMessage(MailMessage oMail)
		{
			MapiMessage oMapi = new MapiMessage();
			oMapi.Mail = oMail;
			foreach(MimeEntity oEntity in oMail.Message.Attachments)
				oMapi.lstAttachments.Add(new MapiAttachment(oEntity));
			return oMapi;
		}

		public string MessageClass
		{
			get { return "IPM.Note"; }
		}

		public List<MapiAttachment> Attachments
		{
			get { return this.lstAttachments; }
		}
	}

	public class MapiAttachment
	{
		private MimeEntity oEntity;

		internal MapiAttachment(MimeEntity oEntity)
		{
			this.oEntity = oEntity;
		}

		public string FileName
		{
			get { return this.oEntity.ContentDisposition == null ? null : this.oEntity.ContentDisposition.FileName; }
		}

		/// <summary>
		/// This stub gives the same value as FileName; in Aspose.Email the long and the short file
		/// name are separate properties.
		/// </summary>
		public string LongFileName
		{
			get { return this.FileName; }
		}

		public string DisplayName
		{
			get { return this.FileName ?? this.oEntity.ContentType.Name; }
		}

		// Writes the attachment's content.
		public void Save(string strPath)
		{
			using(FileStream oOut = File.Create(strPath))
			{
				if(this.oEntity is MessagePart)
					((MessagePart)this.oEntity).Message.WriteTo(oOut);
				else
					((MimePart)this.oEntity).Content.DecodeTo(oOut);
			}
		}
	}

	public class MailMessageInterpretorFactory
	{
		public static readonly MailMessageInterpretorFactory Instance = new MailMessageInterpretorFactory();

		public MailMessageInterpretor GetIntepretor(string strMessageClass)
		{
			return new MailMessageInterpretor();
		}
	}

	public class MailMessageInterpretor
	{
		public MailMessage Interpret(MapiMessage oMapi)
		{
			return oMapi.Mail;
		}
	}
}

namespace Aspose.Email.Outlook.Pst
{
	public enum FileFormatVersion
	{
		Unicode
	}

	public class PersonalStorage : IDisposable
	{
		private ZipArchive oArchive;
		private FolderInfo oRoot;

		public static PersonalStorage Create(string strPath, FileFormatVersion oVersion)
		{
			PersonalStorage oStorage = new PersonalStorage();
			oStorage.oArchive = new ZipArchive(File.Create(strPath), ZipArchiveMode.Create);
			oStorage.oRoot = new FolderInfo(oStorage.oArchive, string.Empty);
			return oStorage;
		}

		/// <summary>
		/// This stub gives the storage itself, whereas Aspose.Email's Store is a separate
		/// MessageStore; here ChangeDisplayName only adds a DisplayName.txt entry to the ZIP.
		/// </summary>
		public PersonalStorage Store
		{
			get { return this; }
		}

		public FolderInfo RootFolder
		{
			get { return this.oRoot; }
		}

		public void ChangeDisplayName(string strName)
		{
			FolderInfo.WriteEntry(this.oArchive, "DisplayName.txt", Encoding.UTF8.GetBytes(strName));
		}

		public void Dispose()
		{
			this.oArchive.Dispose();
		}
	}

	public class FolderInfo
	{
		private ZipArchive oArchive;
		private string strPrefix;
		private int iMessages = 0;

		internal FolderInfo(ZipArchive oArchive, string strPrefix)
		{
			this.oArchive = oArchive;
			this.strPrefix = strPrefix;
		}

		public FolderInfo AddSubFolder(string strName)
		{
			string strFolder = this.strPrefix + strName + "/";
			this.oArchive.CreateEntry(strFolder);
			return new FolderInfo(this.oArchive, strFolder);
		}

		// Stores the message as an .eml in this folder; gives its entry name as the id.
		public string AddMessage(MapiMessage oMapi)
		{
			this.iMessages++;
			// The id given back is the ZIP entry name, numbered from 1 within each folder, such as
			// a.mbox/3.eml, and not a PST entry id.
			string strEntry = this.strPrefix + this.iMessages.ToString() + ".eml";
			MemoryStream oEml = new MemoryStream();
			oMapi.Mail.Message.WriteTo(oEml);
			WriteEntry(this.oArchive, strEntry, oEml.ToArray());
			return strEntry;
		}

		internal static void WriteEntry(ZipArchive oArchive, string strEntry, byte[] abData)
		{
			using(Stream oOut = oArchive.CreateEntry(strEntry).Open())
				oOut.Write(abData, 0, abData.Length);
		}
	}
}
