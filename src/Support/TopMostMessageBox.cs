using System;
using System.Windows.Forms;

namespace Support
{
	// A message box that stands above all other windows. Called from another thread (the conversion),
	// it is shown by the thread of the program's window, where Mono's windows take their input.
	public class TopMostMessageBox
	{
		public static DialogResult Show(string strText, string strCaption)
		{
			Form oWindow = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
			if(oWindow != null && oWindow.InvokeRequired)
				return (DialogResult)oWindow.Invoke(new Func<string, string, DialogResult>(Show), strText, strCaption);
			using(Form oTopForm = new Form())
			{
				oTopForm.TopMost = true;
				oTopForm.ShowInTaskbar = false;
				return MessageBox.Show(oTopForm, strText, strCaption);
			}
		}
	}
}
