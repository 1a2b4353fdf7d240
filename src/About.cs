/*
 * Builds the About dialog in code: a fixed-size form, centred on its owner, whose label and title
 * come from the running assembly's name and version, with one OK button that closes it.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Mbox2Pst
{
	// The About dialog: the program's name and version, closed by OK.
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Button btnOK;

		public About()
		{
			AssemblyName oName = Assembly.GetExecutingAssembly().GetName();
			this.lblProduct = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblProduct.Location = new System.Drawing.Point(20, 20);
			this.lblProduct.Size = new System.Drawing.Size(250, 40);
			this.lblProduct.Text = oName.Name + "\nVersion " + oName.Version.ToString();
			// With DialogResult set, a click closes the form when it is shown by ShowDialog and
			// returns OK, so no Click handler is needed; AcceptButton makes Enter do the same.
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(105, 70);
			this.btnOK.Text = "OK";
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(290, 110);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About " + oName.Name;
		}
	}
}
