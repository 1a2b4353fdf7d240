// Stand-in for the MBOX writer of the Aspose.Email library (paid licence, not to be had here):
// only the members that Mbox2Pst calls. It writes mboxrd: a "From " line with the sender and date,
// then the message with each line that starts ">*From " quoted by one more '>'.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Aspose.Email.Mail;
using MimeKit;

namespace Aspose.Email.Formats.Mbox
{
	public class MboxrdStorageWriter : IDisposable
	{
		private Stream oOut;

		public MboxrdStorageWriter(string strPath, bool bLeaveOpen)
		{
			this.oOut = File.Create(strPath);
		}

		public void WriteMessage(MailMessage oMail)
		{
			MailboxAddress oSender = oMail.Message.From.Mailboxes.FirstOrDefault();
			DateTime dtDate = oMail.Message.Date.UtcDateTime;
			string strFromLine = string.Format(CultureInfo.InvariantCulture, "From {0} {1:ddd MMM} {2,2} {1:HH:mm:ss yyyy}\n",
				oSender == null ? "MAILER-DAEMON" : oSender.Address, dtDate, dtDate.Day);
			this.oOut.Write(System.Text.Encoding.ASCII.GetBytes(strFromLine), 0, strFromLine.Length);

			MemoryStream oMessage = new MemoryStream();
			oMail.Message.WriteTo(new FormatOptions { NewLineFormat = NewLineFormat.Unix }, oMessage);
			byte[] abData = oMessage.ToArray();
			int iPos = 0;
			while(iPos < abData.Length)
			{
				int iEnd = Array.IndexOf(abData, (byte)'\n', iPos);
				iEnd = iEnd < 0 ? abData.Length : iEnd + 1;
				int iQuotes = iPos;
				while(iQuotes < iEnd && abData[iQuotes] == '>')
					iQuotes++;
				if(iEnd - iQuotes >= 5 && System.Text.Encoding.ASCII.GetString(abData, iQuotes, 5) == "From ")
					this.oOut.WriteByte((byte)'>');
				this.oOut.Write(abData, iPos, iEnd - iPos);
				iPos = iEnd;
			}
			if(abData.Length > 0 && abData[abData.Length - 1] != '\n')
				this.oOut.WriteByte((byte)'\n');
			this.oOut.WriteByte((byte)'\n');
		}

		public void Dispose()
		{
			this.oOut.Dispose();
		}
	}
}
