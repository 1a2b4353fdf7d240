/*
 * Splits an MBOX file into messages in two passes: ReadTotalMessages scans every byte once and
 * keeps the offset of each line starting with "From " plus the file length, and ReadMessage cuts
 * one message out by those offsets. ReadTotalMessages must run first on the same instance, since
 * ReadMessage uses the path and offsets it stored.
 */
using System.Collections.Generic;
using System.IO;

namespace Support
{
	// Reads an MBOX file: each message begins at a line that starts with "From ".
	public class MessageSource
	{
		private static readonly byte[] abFromLine = { (byte)'F', (byte)'r', (byte)'o', (byte)'m', (byte)' ' };
		private string strPath = string.Empty;
		private long lLength = 0;
		private List<long> lstStarts = new List<long>();

		// Counts the messages of the file and keeps where each begins.
		public int ReadTotalMessages(string strMboxPath)
		{
			this.strPath = strMboxPath;
			this.lstStarts.Clear();
			using(FileStream oIn = new FileStream(strMboxPath, FileMode.Open, FileAccess.Read, FileShare.Read, 65536))
			{
				long lLineStart = 0;
				int iMatched = 0;
				int iByte;
				while((iByte = oIn.ReadByte()) != -1)
				{
					if(iMatched >= 0 && iMatched < abFromLine.Length)
					{
						// iMatched counts the bytes of "From " matched so far on the current line,
						// and -1 marks a line that has already failed, so only a line's first five
						// bytes are compared; "Fromage" matches four, then 'a' sets -1.
						iMatched = iByte == abFromLine[iMatched] ? iMatched + 1 : -1;
						if(iMatched == abFromLine.Length)
							this.lstStarts.Add(lLineStart);
					}
					if(iByte == '\n')
					{
						lLineStart = oIn.Position;
						iMatched = 0;
					}
				}
				this.lLength = oIn.Length;
			}
			return this.lstStarts.Count;
		}

		// Writes message iIndex (0-based) without its "From " line, taking one '>' off each ">From " line.
		public void ReadMessage(int iIndex, string strEmlPath)
		{
			long lStart = this.lstStarts[iIndex];
			// A message runs up to the next start, and the last one to the end of the file, so the
			// blank line before the next separator stays with the message.
			long lEnd = iIndex + 1 < this.lstStarts.Count ? this.lstStarts[iIndex + 1] : this.lLength;
			byte[] abData = new byte[lEnd - lStart];
			using(FileStream oIn = new FileStream(this.strPath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				oIn.Seek(lStart, SeekOrigin.Begin);
				int iRead = 0;
				while(iRead < abData.Length)
					iRead += oIn.Read(abData, iRead, abData.Length - iRead);
			}
			using(FileStream oOut = File.Create(strEmlPath))
			{
				// Starting after the first line drops the "From " separator.
				int iPos = NextLine(abData, 0);
				while(iPos < abData.Length)
				{
					int iLineEnd = NextLine(abData, iPos);
					int iQuotes = 0;
					while(iPos + iQuotes < iLineEnd && abData[iPos + iQuotes] == '>')
						iQuotes++;
					if(iQuotes > 0 && StartsWithFrom(abData, iPos + iQuotes))
						iPos++;
					oOut.Write(abData, iPos, iLineEnd - iPos);
					iPos = iLineEnd;
				}
			}
		}

		private static int NextLine(byte[] abData, int iPos)
		{
			int iEnd = System.Array.IndexOf(abData, (byte)'\n', iPos);
			return iEnd < 0 ? abData.Length : iEnd + 1;
		}

		private static bool StartsWithFrom(byte[] abData, int iPos)
		{
			if(iPos + abFromLine.Length > abData.Length)
				return false;
			for(int ii = 0; ii < abFromLine.Length; ii++)
				if(abData[iPos + ii] != abFromLine[ii])
					return false;
			return true;
		}
	}
}
