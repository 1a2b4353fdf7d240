using System.Windows.Forms;

namespace Support
{
	// A message box that stands above all other windows; it may be called from any thread.
	public class TopMostMessageBox
	{
		public static DialogResult Show(string strText, string strCaption)
		{
			using(Form oTopForm = new Form())
			{
				oTopForm.TopMost = true;
				oTopForm.ShowInTaskbar = false;
				return MessageBox.Show(oTopForm, strText, strCaption);
			}
		}
	}
}
