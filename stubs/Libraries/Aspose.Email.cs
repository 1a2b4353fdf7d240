// Stand-in for the Aspose.Email library (paid licence, not to be had here): only the members that
// Mbox2Pst calls, written from those calls. MIME work is handed on to MimeKit, Outlook .msg to MsgKit.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MimeKit;

namespace Aspose.Email
{
	// The stand-in has no licensed mode: SetLicense takes the stream and changes nothing.
	public class License
	{
		public void SetLicense(Stream oStream)
		{
		}
	}

	public enum MailMessageLoadOptions
	{
		DefaultEml
	}

	/// <summary>
	/// This stub makes SaveOptions an enum; in Aspose.Email SaveOptions is a class, and DefaultEml,
	/// DefaultMsgUnicode, DefaultHtml and DefaultMhtml are its static instances.
	/// </summary>
	public enum SaveOptions
	{
		DefaultEml,
		DefaultMsgUnicode,
		DefaultHtml,
		DefaultMhtml
	}
}

namespace Aspose.Email.Mail
{
	public class MailMessage
	{
		internal MimeMessage Message;

		internal MailMessage(MimeMessage oMessage)
		{
			this.Message = oMessage;
		}

		public static MailMessage Load(string strPath, MailMessageLoadOptions oOptions)
		{
			return new MailMessage(MimeMessage.Load(strPath));
		}

		public string Subject
		{
			get { return this.Message.Subject; }
		}

		public MailAddress From
		{
			get
			{
				MailboxAddress oSender = this.Message.From.Mailboxes.FirstOrDefault();
				return oSender == null ? null : new MailAddress(oSender);
			}
		}

		public MailAddressCollection To
		{
			get { return new MailAddressCollection(this.Message.To); }
		}

		public MailAddressCollection CC
		{
			get { return new MailAddressCollection(this.Message.Cc); }
		}

		public MailAddressCollection Bcc
		{
			get { return new MailAddressCollection(this.Message.Bcc); }
		}

		public DateTime Date
		{
			get { return this.Message.Date.DateTime; }
		}

		public Encoding BodyEncoding
		{
			get
			{
				TextPart oBody = this.Message.BodyParts.OfType<TextPart>().FirstOrDefault();
				return oBody == null ? null : oBody.ContentType.CharsetEncoding;
			}
		}

		// The HTML body, else the text body HTML-encoded.
		internal string HtmlBody
		{
			get { return this.Message.HtmlBody ?? WebUtility.HtmlEncode(this.Message.TextBody ?? string.Empty); }
		}

		public void Save(string strPath, SaveOptions oOptions)
		{
			using(FileStream oOut = File.Create(strPath))
			{
				if(oOptions == SaveOptions.DefaultEml)
					this.Message.WriteTo(oOut);
				else if(oOptions == SaveOptions.DefaultMsgUnicode)
				{
					MemoryStream oEml = new MemoryStream();
					this.Message.WriteTo(oEml);
					oEml.Position = 0;
					MsgKit.Converter.ConvertEmlToMsg(oEml, oOut);
				}
				else if(oOptions == SaveOptions.DefaultHtml)
				{
					byte[] abHtml = Encoding.UTF8.GetBytes(this.HtmlBody);
					oOut.Write(abHtml, 0, abHtml.Length);
				}
				else
				{
					MimeMessage oMhtml = new MimeMessage(this.Message.Headers.Where(oHeader => !oHeader.Field.StartsWith("Content-", StringComparison.OrdinalIgnoreCase) && oHeader.Id != HeaderId.MimeVersion));
					oMhtml.Body = new TextPart("html") { Text = this.HtmlBody };
					oMhtml.WriteTo(oOut);
				}
			}
		}
	}

	public class MailAddress
	{
		private MailboxAddress oAddress;

		internal MailAddress(MailboxAddress oAddress)
		{
			this.oAddress = oAddress;
		}

		public override string ToString()
		{
			return this.oAddress.ToString();
		}
	}

	public class MailAddressCollection
	{
		private InternetAddressList oList;

		internal MailAddressCollection(InternetAddressList oList)
		{
			this.oList = oList;
		}

		public int Count
		{
			get { return this.oList.Count; }
		}

		public override string ToString()
		{
			return this.oList.ToString();
		}
	}
}
