/*
 * Checks the rules the jobs rest on: how MessageSource splits and unquotes an MBOX, the file name
 * each naming rule makes, the trial's 25 messages per file, and the order of the window's prompts
 * for input and output.
 */
using System.IO;
using System.Linq;
using System.Text;
using Support;
using Xunit;

namespace Mbox2Pst.Tests
{
	// The rules that the jobs rest on.
	public class RuleTests
	{
		/// <summary>
		/// Latin-1 stores é as one byte, so the test shows that non-ASCII bytes pass through
		/// unchanged.
		/// </summary>
		private static readonly Encoding oLatin1 = Encoding.GetEncoding("iso-8859-1");

		[Fact]
		public void MessageSourceSplitsAtFromLinesAndUnquotesThem()
		{
			string strMbox = Path.Combine(Data.NewFolder(), "box");
			File.WriteAllBytes(strMbox, oLatin1.GetBytes("From a@x Mon\nSubject: one\n\n>From the start\n>>From deeper\n> quoted\nmid From x\ncaf\u00e9\n\nFrom b@x Tue\nSubject: two\n\nbody\n"));
			MessageSource oSource = new MessageSource();
			Assert.Equal(2, oSource.ReadTotalMessages(strMbox));
			string strEml = strMbox + ".eml";
			oSource.ReadMessage(0, strEml);
			// One '>' is taken from each quoted From line, "> quoted" and "mid From x" stay as
			// they are, and the blank line before the next separator ends message 0.
			Assert.Equal(oLatin1.GetBytes("Subject: one\n\nFrom the start\n>From deeper\n> quoted\nmid From x\ncaf\u00e9\n\n"), File.ReadAllBytes(strEml));
			oSource.ReadMessage(1, strEml);
			Assert.Equal("Subject: two\n\nbody\n", File.ReadAllText(strEml));
		}

		[Fact]
		public void MessageSourceCountsNoMessageInAFileThatIsNoMbox()
		{
			string strFile = Path.Combine(Data.NewFolder(), "notes.txt");
			// No line starts exactly with "From ": "Fromage" fails at its fifth byte and " From
			// here" at its first.
			File.WriteAllText(strFile, "Hello\nFromage\n From here\n");
			Assert.Equal(0, new MessageSource().ReadTotalMessages(strFile));
		}

		[Fact]
		public void CreateFileNameFollowsTheTenNamingRules()
		{
			string strEml = Path.Combine(Data.NewFolder(), "m.eml");
			File.WriteAllText(strEml, "From: Sender <s@example.com>\nSubject: Re: a/b\nDate: Mon, 7 Dec 2026 10:01:05 +0000\n\nBody\n");
			Aspose.Email.Mail.MailMessage oMessage = Aspose.Email.Mail.MailMessage.Load(strEml, Aspose.Email.MailMessageLoadOptions.DefaultEml);
			// The sender's quotes and angle brackets and the subject's ':' and '/' become
			// underscores, and time parts are unpadded, as 10 1 5.
			string strFrom = "_Sender_ _s@example.com_";
			string[] astrExpected = {
				"Re_ a_b 7_12_2026", strFrom + " Re_ a_b 2026_12_7", strFrom + " Re_ a_b 7_12_2026", "7_12_2026 " + strFrom + " Re_ a_b",
				"2026_12_7 10 1 5 " + strFrom + " Re_ a_b", "2026_12_7_101", strFrom + " 2026_12_7_101", "12_7_2026 Re_ a_b " + strFrom,
				"2026_12_7 " + strFrom + " Re_ a_b", "4" };
			using(Window oWindow = new Window())
			{
				for(int iRule = 0; iRule < 10; iRule++)
				{
					oWindow.Field<System.Windows.Forms.ComboBox>("cbFormat").SelectedIndex = iRule;
					// The second argument, 4, is the number that rule 9 uses as the whole name.
					Assert.Equal(astrExpected[iRule], oWindow.Call("CreateFileName", oMessage, 4));
				}
			}
		}

		[Fact]
		public void TrialConvertsTheFirst25MessagesOfEachFile()
		{
			using(Window oWindow = new Window())
			{
				string strInput = Data.NewFolder();
				Data.Mbox(strInput, "a.mbox", 27);
				Data.Mbox(strInput, "b.mbox", 26);
				string strOutput = oWindow.Convert(strInput, 5, 0);
				Assert.Equal(25, new MessageSource().ReadTotalMessages(Path.Combine(strOutput, "a.mbox", "a.mbox")));
				Assert.Equal(25, new MessageSource().ReadTotalMessages(Path.Combine(strOutput, "b.mbox", "b.mbox")));
				// The notice counts the 50 messages of both files together.
				Assert.Equal("First 50 messages are converted", oWindow.Messages[1]);
			}
		}

		[Fact]
		public void ConvertAsksForMissingInputThenForMissingOutput()
		{
			using(Window oWindow = new Window())
			{
				oWindow.Click("btrn_Click");
				oWindow.AddFolder(Data.Input());
				oWindow.Click("btrn_Click");
				Assert.Equal(new[] { "Please add the mbox file(s) for conversion", "Please mention the output path" }, oWindow.Messages);
			}
		}
	}
}
