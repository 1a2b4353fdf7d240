/*
 * Drives the main window end to end through the Window helper: each test builds fresh MBOX folders
 * with Data, sets private fields, calls click handlers by name and waits for the conversion
 * thread. It then checks the files written and the dialog texts the watcher kept in Messages.
 * These tests use cbFileFormat indexes 1 MSG, 2 EML, 3 EMLX, 4 PDF, 5 MBOX, 6 HTML and 7 MHTML,
 * and the naming rule is an index into cbFormat.
 */
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MimeKit;
using Xunit;

namespace Mbox2Pst.Tests
{
	// One test for each job of the main window.
	public class JobTests
	{
		/// <summary>
		/// The names are sorted, so the comparisons do not depend on the order in which the file
		/// system lists files.
		/// </summary>
		private static string[] Files(string strFolder, string strPattern)
		{
			return Directory.GetFiles(strFolder, strPattern).OrderBy(s => s).ToArray();
		}

		private static string Run(string strProgram, string strArguments)
		{
			// Runs an external tool such as pdftotext and gives back its standard output, which is
			// read to the end, so the call returns once the tool closes it.
			using(Process oProcess = Process.Start(new ProcessStartInfo(strProgram, strArguments) { UseShellExecute = false, RedirectStandardOutput = true }))
				return oProcess.StandardOutput.ReadToEnd();
		}

		[Fact]
		public void StartOpensTheTrial()
		{
			using(Window oWindow = new Window())
			{
				// The window's own Load leaves it in trial mode, as its title, the isTrailVersion
				// flag and the register button show.
				Assert.Equal("Limited Users", oWindow.Form.Text);
				Assert.True(oWindow.Field<bool>("isTrailVersion"));
				Assert.True(oWindow.Field<Button>("btnSave1").Visible);
			}
		}

		[Fact]
		public void FolderScanListsTheFilesAndCountsThem()
		{
			using(Window oWindow = new Window())
			{
				string strInput = Data.Input();
				oWindow.AddFolder(strInput);
				Assert.Equal(new[] { Path.Combine(strInput, "a.mbox"), Path.Combine(strInput, "b.mbox") }, oWindow.Field<System.Collections.ArrayList>("arrFilNames").Cast<string>().OrderBy(s => s));
				Assert.Equal("2 MBOX documents found for conversion.", oWindow.Field<Label>("lblFilesFound").Text);
			}
		}

		[Fact]
		public void ChosenKindAndNamingRuleReachTheConversionToEml()
		{
			using(Window oWindow = new Window())
			{
				// The naming-rule box starts disabled; Convert sets its index anyway, and rule 9
				// names each message by its number, counted from 0.
				Assert.False(oWindow.Field<ComboBox>("cbFormat").Enabled);
				Thread oResetBy = null;
				// The handler is attached before the run, so it sees the clearing of txtOut that
				// follows the conversion.
				oWindow.Field<TextBox>("txtOut").TextChanged += (oSender, oArgs) => oResetBy = Thread.CurrentThread;
				string strOutput = oWindow.Convert(Data.Input(), 2, 9);
				Assert.Equal(new[] { "0.eml", "1.eml", "2.eml" }, Files(Path.Combine(strOutput, "a.mbox"), "*").Select(Path.GetFileName));
				MimeMessage oFirst = MimeMessage.Load(Path.Combine(strOutput, "a.mbox", "0.eml"));
				Assert.Equal("Message 0", oFirst.Subject);
				// Message 0's body line was stored as ">From the start" in the MBOX, and the EML
				// holds it unquoted.
				Assert.Contains("\nFrom the start", oFirst.TextBody);
				Assert.Equal(2, Files(Path.Combine(strOutput, "b.mbox"), "*.eml").Length);
				// the window is reset after the conversion by its own thread, not the conversion's
				Assert.Equal("", oWindow.Field<TextBox>("txtOut").Text);
				Assert.Same(Thread.CurrentThread, oResetBy);
			}
		}

		[Fact]
		public void OutputLocationIsANewConversionFolder()
		{
			using(Window oWindow = new Window())
			{
				string strOutput = Data.NewFolder();
				// Kind 6 names the new folder Mbox2Mixed_Conversion, and the window joins it to
				// the picked folder with a backslash whatever the platform.
				oWindow.Field<ComboBox>("cbFileFormat").SelectedIndex = 6;
				oWindow.FolderToPick = strOutput;
				oWindow.Click("btnSaveOutput_Click");
				string strFolder = Directory.GetDirectories(strOutput).Single();
				Assert.StartsWith("Mbox2Mixed_Conversion", Path.GetFileName(strFolder));
				Assert.Equal(strOutput + "\\" + Path.GetFileName(strFolder), oWindow.Field<TextBox>("txtOut").Text);
			}
		}

		[Fact]
		public void ConvertToMsg()
		{
			using(Window oWindow = new Window())
			{
				string strOutput = oWindow.Convert(Data.Twice(Data.Input()), 1, 0);
				string[] astrMsg = Files(Path.Combine(strOutput, "a.mbox"), "*.msg");
				// a.mbox has three messages; in name order astrMsg[1] is message 1, which carries
				// an attachment.
				Assert.Equal(3, astrMsg.Length);
				// c.mbox holds message 0 twice. Under rule 0 the first copy gets its
				// subject-and-date name, and the clashing copy is written as 2.msg.
				Assert.Equal(new[] { "2.msg", "Message 0 7_12_2026.msg" }, Files(Path.Combine(strOutput, "c.mbox"), "*").Select(Path.GetFileName));
				string strEml = Path.Combine(Data.NewFolder(), "back.eml");
				MsgKit.Converter.ConvertMsgToEml(astrMsg[1], strEml);
				MimeMessage oBack = MimeMessage.Load(strEml);
				Assert.Equal("Message 1", oBack.Subject);
				Assert.Equal("notes-1.txt", oBack.Attachments.OfType<MimePart>().Single().FileName);
				// The completion notice is the first dialog recorded, and its path is the output's
				// parent and folder name joined by a backslash.
				Assert.Equal("Conversion Completed \nPlease find the output files at following location : " + Path.GetDirectoryName(strOutput) + "\\" + Path.GetFileName(strOutput), oWindow.Messages[0]);
			}
		}

		[Fact]
		public void ConvertToEmlx()
		{
			using(Window oWindow = new Window())
			{
				string strOutput = oWindow.Convert(Data.Twice(Data.Input()), 3, 0);
				string[] astrEmlx = Files(Path.Combine(strOutput, "b.mbox"), "*");
				Assert.Equal(new[] { "Message 0 7_12_2026", "Message 1 7_12_2026" }, astrEmlx.Select(Path.GetFileName));
				Assert.Equal(new[] { "2", "Message 0 7_12_2026" }, Files(Path.Combine(strOutput, "c.mbox"), "*").Select(Path.GetFileName));
				Assert.Equal("Message 1", MimeMessage.Load(astrEmlx[1]).Subject);
			}
		}

		[Fact]
		public void ConvertToPdf()
		{
			using(Window oWindow = new Window())
			{
				string strInput = Data.NewFolder();
				Data.Mbox(strInput, "a.mbox", 2);
				string strOutput = oWindow.Convert(Data.Twice(strInput), 4, 0);
				string strFolder = Path.Combine(strOutput, "a.mbox");
				Assert.Equal(new[] { "Message 0 7_12_2026.pdf", "Message 1 7_12_2026.pdf" }, Files(strFolder, "*").Select(Path.GetFileName));
				Assert.Equal(new[] { "2.pdf", "Message 0 7_12_2026.pdf" }, Files(Path.Combine(strOutput, "c.mbox"), "*").Select(Path.GetFileName));
				string strText = Run("pdftotext", "\"" + Path.Combine(strFolder, "Message 1 7_12_2026.pdf") + "\" -");
				Assert.Contains("Message 1", strText);
				Assert.Contains("Body of message 1.", strText);
				Assert.Contains("To: \"Zo\u00eb Receiver\" <to@example.com>", strText);
				// Spaces and line breaks are stripped first, so the check holds however pdftotext
				// spaces or wraps the word.
				Assert.Contains("MBOXTOPSTCONVERTER", strText.Replace(" ", "").Replace("\n", ""));
				// pdfdetach lists the files embedded in the PDF, so the attachment must be inside
				// it.
				Assert.Contains("notes-1.txt", Run("pdfdetach", "-list \"" + Path.Combine(strFolder, "Message 1 7_12_2026.pdf") + "\""));
			}
		}

		[Fact]
		public void ConvertToMbox()
		{
			using(Window oWindow = new Window())
			{
				string strOutput = oWindow.Convert(Data.Input(), 5, 0);
				string strMbox = Path.Combine(strOutput, "a.mbox", "a.mbox");
				// Counting the "From " lines of the written MBOX checks its three separators, and
				// the body line must be quoted again as ">From".
				Assert.Equal(3, new Support.MessageSource().ReadTotalMessages(strMbox));
				Assert.Contains("\n>From the start\n", File.ReadAllText(strMbox));
			}
		}

		[Fact]
		public void ConvertToHtml()
		{
			using(Window oWindow = new Window())
			{
				string strOutput = oWindow.Convert(Data.Twice(Data.Input()), 6, 0);
				string[] astrHtml = Files(Path.Combine(strOutput, "a.mbox"), "*");
				Assert.Equal(new[] { "Message 0 7_12_2026.html", "Message 1 7_12_2026.html", "Message 2 7_12_2026.html" }, astrHtml.Select(Path.GetFileName));
				Assert.Equal(new[] { "2.html", "Message 0 7_12_2026.html" }, Files(Path.Combine(strOutput, "c.mbox"), "*").Select(Path.GetFileName));
				string strHtml = File.ReadAllText(astrHtml[1]);
				Assert.Contains("<b>From: </b>&quot;Sender 1&quot; &lt;sender1@example.com&gt;", strHtml);
				Assert.Contains("<p> <b>Subject: </b>Message 1</p>", strHtml);
				Assert.Contains("<p> <b>Attachments: </b>notes-1.txt;</p>", strHtml);
				Assert.Contains("charset=utf-8", strHtml);
				Assert.Contains("Body of message 1.", strHtml);
			}
		}

		[Fact]
		public void ConvertToMhtml()
		{
			using(Window oWindow = new Window())
			{
				string strOutput = oWindow.Convert(Data.Twice(Data.Input()), 7, 0);
				string[] astrMhtml = Files(Path.Combine(strOutput, "a.mbox"), "*");
				Assert.Equal(new[] { "Message 0 7_12_2026", "Message 1 7_12_2026", "Message 2 7_12_2026" }, astrMhtml.Select(Path.GetFileName));
				Assert.Equal(new[] { "2", "Message 0 7_12_2026" }, Files(Path.Combine(strOutput, "c.mbox"), "*").Select(Path.GetFileName));
				MimeMessage oMhtml = MimeMessage.Load(astrMhtml[2]);
				Assert.Equal("Message 2", oMhtml.Subject);
				Assert.Contains("Body of message 2.", oMhtml.HtmlBody);
			}
		}

		[Fact]
		public void ConvertToPstStoresAFolderPerFile()
		{
			using(Window oWindow = new Window())
			{
				// PST conversion is called by its method name, with txtOut naming the store file
				// itself rather than a folder.
				oWindow.AddFolder(Data.Input());
				string strPst = Path.Combine(Data.NewFolder(), "out.pst");
				oWindow.Field<TextBox>("txtOut").Text = strPst;
				oWindow.Call("ConvertToPST");
				using(ZipArchive oStore = ZipFile.OpenRead(strPst))
				{
					string[] astrEntries = oStore.Entries.Select(oEntry => oEntry.FullName).ToArray();
					Assert.Equal(new[] { "DisplayName.txt", "a.mbox/", "a.mbox/1.eml", "a.mbox/2.eml", "a.mbox/3.eml", "b.mbox/", "b.mbox/1.eml", "b.mbox/2.eml" }, astrEntries.OrderBy(s => s, System.StringComparer.Ordinal));
					Assert.Equal("Message 2", MimeMessage.Load(oStore.GetEntry("a.mbox/3.eml").Open()).Subject);
				}
				Assert.StartsWith("Conversion Completed ", oWindow.Messages[0]);
			}
		}

		[Fact]
		public void CancelStopsARunningConversion()
		{
			using(Window oWindow = new Window())
			{
				string strInput = Data.NewFolder();
				// Four files of 25 messages make 100 in all, which is the most the trial would
				// convert if the run finished.
				for(int i = 0; i < 4; i++)
					Data.Mbox(strInput, i + ".mbox", 25);
				oWindow.AddFolder(strInput);
				oWindow.Field<ComboBox>("cbFileFormat").SelectedIndex = 1;
				string strOutput = Data.NewFolder();
				oWindow.FolderToPick = strOutput;
				oWindow.Click("btnSaveOutput_Click");
				oWindow.Click("btrn_Click");
				// Cancel is clicked while the conversion thread runs, and the watcher answers the
				// stop question with the default Yes.
				oWindow.Click("btnCancelSaving_Click");
				oWindow.WaitForConversion();
				Assert.Equal("Do you want to stop conversion ?", oWindow.Messages[0]);
				Assert.StartsWith("Conversion Aborted ", oWindow.Messages[1]);
				Assert.True(Directory.GetFiles(strOutput, "*.msg", SearchOption.AllDirectories).Length < 100);
			}
		}

		[Fact]
		public void RegisterWithTheRefusingProgramLeavesTheTrial()
		{
			using(Window oWindow = new Window())
			{
				Assert.True(File.Exists("osk.exe"));
				oWindow.Click("btnSave1_Click");
				Assert.Equal("Limited Users", oWindow.Form.Text);
				Assert.True(oWindow.Field<bool>("isTrailVersion"));
			}
		}

		[Fact]
		public void AboutOpens()
		{
			using(Window oWindow = new Window())
			{
				oWindow.Click("btAbout_Click");
				Assert.Equal(new[] { "About Mbox2Pst" }, oWindow.Messages);
			}
		}

		[Fact]
		public void ExitAnsweredNoKeepsTheWindowOpen()
		{
			using(Window oWindow = new Window())
			{
				// No is the answer to each Yes/No box, so both the Exit click and Form.Close ask
				// once and neither closes the window.
				oWindow.Answer = DialogResult.No;
				oWindow.Click("picExit_Click");
				oWindow.Form.Close();
				Assert.Equal(new[] { "Do you want to close this application ?", "Do you want to close this application ?" }, oWindow.Messages);
				Assert.True(oWindow.Form.Visible);
			}
		}
	}
}
