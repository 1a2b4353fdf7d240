using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mbox2Pst;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Mbox2Pst.Tests
{
	// Drives the program's main window as a user would: its own Load runs (the trial), handlers
	// are called by name, and a watcher thread answers each modal dialog and keeps its text.
	public class Window : IDisposable
	{
		public readonly frmMainControl Form;
		public readonly List<string> Messages = new List<string>();
		public DialogResult Answer = DialogResult.Yes;
		public string FolderToPick;
		private readonly Thread oWatcher;
		private volatile bool bStop;

		public Window()
		{
			this.Form = new frmMainControl();
			this.Form.Show();
			Application.DoEvents();
			this.oWatcher = new Thread(this.AnswerDialogs) { IsBackground = true };
			this.oWatcher.Start();
		}

		private void AnswerDialogs()
		{
			HashSet<Form> setSeen = new HashSet<Form>();
			while(!this.bStop)
			{
				Thread.Sleep(50);
				try
				{
					foreach(Form oDialog in Application.OpenForms.Cast<Form>().ToArray())
						this.AnswerDialog(oDialog, setSeen);
				}
				catch(Exception)
				{
					// a dialog closed while it was looked at: look again
				}
			}
		}

		// Keeps the text of each dialog once, and answers it until it is gone.
		private void AnswerDialog(Form oDialog, HashSet<Form> setSeen)
		{
			string strType = oDialog.GetType().Name;
			if(!oDialog.Visible || !(strType == "MessageBoxForm" || strType == "DialogForm" || oDialog is About))
				return;
			if(strType == "DialogForm")
				this.Field<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = this.FolderToPick;
			else if(setSeen.Add(oDialog))
				lock(this.Messages)
					this.Messages.Add(oDialog is About ? oDialog.Text : (string)oDialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oDialog));
			DialogResult oAnswer = strType == "MessageBoxForm" ? this.Answer : DialogResult.OK;
			oDialog.BeginInvoke((Action)(() => oDialog.DialogResult = oAnswer));
		}

		public T Field<T>(string strName)
		{
			return (T)typeof(frmMainControl).GetField(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(this.Form);
		}

		public object Call(string strName, params object[] aoArgs)
		{
			return typeof(frmMainControl).GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(this.Form, aoArgs);
		}

		public void Click(string strHandler)
		{
			this.Call(strHandler, this.Form, EventArgs.Empty);
		}

		// Picks the input folder through the window's own folder scan.
		public void AddFolder(string strFolder)
		{
			this.FolderToPick = strFolder;
			this.Field<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = strFolder;
			this.Click("btnOpen1_Click");
		}

		// Chooses the output kind and naming rule, the output folder, then starts and waits.
		public string Convert(string strInput, int iKind, int iRule)
		{
			string strOutput = Data.NewFolder();
			this.AddFolder(strInput);
			this.Field<ComboBox>("cbFileFormat").SelectedIndex = iKind;
			this.Field<ComboBox>("cbFormat").SelectedIndex = iRule;
			this.FolderToPick = strOutput;
			this.Click("btnSaveOutput_Click");
			this.Click("btrn_Click");
			this.WaitForConversion();
			return Directory.GetDirectories(strOutput).Single();
		}

		public void WaitForConversion()
		{
			DateTime dtLimit = DateTime.Now.AddMinutes(5);
			Thread oThread;
			while((oThread = this.Field<Thread>("oThread")) != null && oThread.IsAlive && DateTime.Now < dtLimit)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Application.DoEvents();
		}

		public void Dispose()
		{
			this.bStop = true;
			this.oWatcher.Join();
			this.Form.Dispose();
		}
	}

	// Test MBOX files, made for each test.
	public static class Data
	{
		public static string NewFolder()
		{
			string strPath = Path.Combine(Path.GetTempPath(), "mbox2pst-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strPath);
			return strPath;
		}

		// Message i: its subject is "Message i", it goes to a UTF-8 name; odd ones carry the attachment notes-i.txt;
		// the first has a body line "From the start", which the MBOX file quotes as ">From the start".
		public static string Message(int i)
		{
			string strHead = "From: Sender " + i + " <sender" + i + "@example.com>\nTo: Zo\u00eb Receiver <to@example.com>\n"
				+ "Subject: Message " + i + "\nDate: Mon, 7 Dec 2026 10:" + (i % 60).ToString("00") + ":05 +0000\nMIME-Version: 1.0\n";
			string strBody = "Body of message " + i + ".\n" + (i == 0 ? ">From the start\n" : "");
			if(i % 2 == 0)
				return strHead + "Content-Type: text/plain; charset=utf-8\n\n" + strBody;
			return strHead + "Content-Type: multipart/mixed; boundary=\"b\"\n\n--b\nContent-Type: text/plain; charset=utf-8\n\n" + strBody
				+ "--b\nContent-Type: text/plain; name=\"notes-" + i + ".txt\"\nContent-Disposition: attachment; filename=\"notes-" + i + ".txt\"\n"
				+ "Content-Transfer-Encoding: base64\n\n" + System.Convert.ToBase64String(Encoding.ASCII.GetBytes("Notes of message " + i)) + "\n--b--\n";
		}

		public static string Mbox(string strFolder, string strName, int iCount)
		{
			StringBuilder sbMbox = new StringBuilder();
			for(int i = 0; i < iCount; i++)
				sbMbox.Append("From sender" + i + "@example.com Mon Dec  7 10:00:05 2026\n").Append(Message(i)).Append("\n");
			string strPath = Path.Combine(strFolder, strName);
			File.WriteAllText(strPath, sbMbox.ToString());
			return strPath;
		}

		// A folder with a.mbox (3 messages) and b.mbox (2 messages).
		public static string Input()
		{
			string strFolder = NewFolder();
			Mbox(strFolder, "a.mbox", 3);
			Mbox(strFolder, "b.mbox", 2);
			return strFolder;
		}

		// Adds c.mbox, message 0 twice: each naming rule but the last gives both the same name.
		public static string Twice(string strFolder)
		{
			string strPath = Mbox(strFolder, "c.mbox", 1);
			File.AppendAllText(strPath, File.ReadAllText(strPath));
			return strFolder;
		}
	}
}
