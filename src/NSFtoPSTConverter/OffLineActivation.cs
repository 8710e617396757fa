using System;
using System.Drawing;
using System.Windows.Forms;

namespace NSFtoPSTConverter
{
	/// <summary>
	/// Shows this machine's id and takes the offline key into lc.
	/// </summary>
	public class OffLineActivation : Form
	{
		public Lisense lc;

		private readonly Label machineLabel = new Label();
		private readonly TextBox keyBox = new TextBox();

		public OffLineActivation()
		{
			Text = "Offline Activation";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(420, 130);
			keyBox.Name = "OfflineKeyBox";

			Label machineCaption = new Label();
			machineCaption.Text = "Machine ID:";
			machineCaption.SetBounds(10, 14, 100, 20);
			machineLabel.SetBounds(115, 14, 295, 20);
			Label keyCaption = new Label();
			keyCaption.Text = "Offline key:";
			keyCaption.SetBounds(10, 46, 100, 20);
			keyBox.SetBounds(115, 43, 295, 22);
			Button okButton = new Button();
			okButton.Name = "OkButton";
			okButton.Text = "OK";
			okButton.SetBounds(250, 90, 75, 26);
			okButton.Click += Ok_Click;
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.SetBounds(335, 90, 75, 26);
			cancelButton.Click += delegate { Close(); };
			Controls.AddRange(new Control[] { machineCaption, machineLabel, keyCaption, keyBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		protected override void OnLoad(EventArgs e)
		{
			if (lc != null)
			{
				machineLabel.Text = lc.machine_id;
			}
			base.OnLoad(e);
		}

		private void Ok_Click(object sender, EventArgs e)
		{
			lc.OffLineKey = keyBox.Text.Trim();
			Close();
		}
	}
}
