/*
 * Licence activation dialog. A caller hands a Lisense in through lc and may fill the product,
 * machine id and status labels through the three setters before showing the form. OnLoad fills the
 * product and machine labels from lc when no setter has filled them. Activate writes the trimmed
 * e-mail, serial and signature into lc and closes the form. Offline hands the same lc to an
 * OffLineActivation dialog. The form only writes into lc, so the caller decides what to do with
 * the values after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NSFtoPSTConverter
{
	/// <summary>
	/// Shows the product, this machine's id and the licence status, and takes the e-mail, serial
	/// and signature into lc. Its Offline button opens OffLineActivation for an offline key.
	/// </summary>
	public class ActivationForm : Form
	{
		/// <summary>
		/// The caller must set this before the form is shown. Activate_Click uses it without a null
		/// check.
		/// </summary>
		public Lisense lc;

		private readonly Label productLabel = new Label();
		private readonly Label machineLabel = new Label();
		private readonly Label statusLabel = new Label();
		private readonly TextBox emailBox = new TextBox();
		private readonly TextBox serialBox = new TextBox();
		private readonly TextBox signatureBox = new TextBox();

		public ActivationForm()
		{
			Text = "Activation";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(460, 250);
			emailBox.Name = "EmailBox";
			serialBox.Name = "SerialBox";
			signatureBox.Name = "SignatureBox";
			statusLabel.Name = "StatusLabel";

			// The caption column is fixed at 110 pixels and the value column takes the rest of the
			// width. Because the panel has two columns, each AddRow call adds a caption and a
			// value that together fill one row.
			TableLayoutPanel table = new TableLayoutPanel();
			table.Dock = DockStyle.Fill;
			table.Padding = new Padding(10);
			table.ColumnCount = 2;
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			AddRow(table, "Product:", productLabel);
			AddRow(table, "Machine ID:", machineLabel);
			AddRow(table, "Status:", statusLabel);
			AddRow(table, "E-mail:", emailBox);
			AddRow(table, "Serial:", serialBox);
			AddRow(table, "Signature:", signatureBox);

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			// With RightToLeft, the first button added (Close) sits at the right edge, with
			// Activate and then Offline to its left.
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 40;
			Button closeButton = new Button();
			closeButton.Text = "Close";
			closeButton.Click += delegate { Close(); };
			Button activateButton = new Button();
			activateButton.Name = "ActivateButton";
			activateButton.Text = "Activate";
			activateButton.Click += Activate_Click;
			Button offlineButton = new Button();
			offlineButton.Name = "OfflineButton";
			offlineButton.Text = "Offline...";
			offlineButton.Click += Offline_Click;
			buttons.Controls.Add(closeButton);
			buttons.Controls.Add(activateButton);
			buttons.Controls.Add(offlineButton);

			// The fill-docked table is added before the bottom-docked button strip. The strip is
			// therefore laid out first, and the table fills only the space left above it.
			Controls.Add(table);
			Controls.Add(buttons);
			// Escape presses Close.
			CancelButton = closeButton;
		}

		private static void AddRow(TableLayoutPanel table, string caption, Control value)
		{
			Label label = new Label();
			label.Text = caption;
			label.AutoSize = true;
			value.Dock = DockStyle.Fill;
			table.Controls.Add(label);
			table.Controls.Add(value);
		}

		/// <summary>Shows the product name.</summary>
		public void MZb4Z6TG7F(string product)
		{
			productLabel.Text = product;
		}

		/// <summary>Shows this machine's id.</summary>
		public void rbx4XtHE2P(string machineId)
		{
			machineLabel.Text = machineId;
		}

		/// <summary>Shows the licence status.</summary>
		public void fNv4ThDC68(string status)
		{
			statusLabel.Text = status;
		}

		protected override void OnLoad(EventArgs e)
		{
			// Opened from About, only lc is handed in; it holds the product and machine id.
			if (lc != null && productLabel.Text == "")
			{
				productLabel.Text = lc.Product;
			}
			if (lc != null && machineLabel.Text == "")
			{
				machineLabel.Text = lc.machine_id;
			}
			base.OnLoad(e);
		}

		private void Activate_Click(object sender, EventArgs e)
		{
			// Each box is trimmed and always assigned. An empty box writes an empty string and
			// replaces what lc held before.
			lc.email_id = emailBox.Text.Trim();
			lc.serial_no = serialBox.Text.Trim();
			lc.signature = signatureBox.Text.Trim();
			Close();
		}

		private void Offline_Click(object sender, EventArgs e)
		{
			// The offline dialog is shown modally over this form, and the using block disposes it
			// after it closes.
			using (OffLineActivation offline = new OffLineActivation())
			{
				offline.lc = lc;
				offline.StartPosition = FormStartPosition.CenterParent;
				offline.ShowDialog(this);
			}
		}
	}
}
