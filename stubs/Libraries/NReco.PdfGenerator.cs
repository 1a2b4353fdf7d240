// Stand-in for NReco.PdfGenerator (not served here): only the member that Mbox2Pst calls, handed on
// to Debian's wkhtmltopdf.
using System;
using System.Diagnostics;
using System.IO;

namespace NReco.PdfGenerator
{
	public class HtmlToPdfConverter
	{
		// Writes the HTML file as a PDF, after a cover page made of coverHtml when one is given.
		public void GeneratePdfFromFile(string strHtmlPath, string strCoverHtml, string strPdfPath)
		{
			string strCoverPath = null;
			string strArguments = "-q ";
			if(strCoverHtml != null)
			{
				strCoverPath = Path.GetTempFileName() + ".html";
				File.WriteAllText(strCoverPath, strCoverHtml);
				strArguments += "cover " + Quote(strCoverPath) + " ";
			}
			strArguments += Quote(strHtmlPath) + " " + Quote(strPdfPath);
			ProcessStartInfo oStart = new ProcessStartInfo("wkhtmltopdf", strArguments);
			oStart.UseShellExecute = false;
			oStart.RedirectStandardError = true;
			using(Process oProcess = Process.Start(oStart))
			{
				string strError = oProcess.StandardError.ReadToEnd();
				oProcess.WaitForExit();
				if(strCoverPath != null)
					File.Delete(strCoverPath);
				if(oProcess.ExitCode != 0)
					throw new Exception("wkhtmltopdf failed: " + strError);
			}
		}

		// The program joins paths with '\\'; wkhtmltopdf takes the platform's separator.
		private static string Quote(string strPath)
		{
			return "\"" + strPath.Replace('\\', Path.DirectorySeparatorChar) + "\"";
		}
	}
}
