/*
 * Part of the main form that wraps small operations on the FolderView tree and the MessageList
 * list view. It sets the window title and ActivationStatus from software_activation(). It also
 * holds small helper classes that carry a list item or form reference for parameterless methods
 * and FormClosed handlers. BeginTreeUpdate and EndTreeUpdate bracket bulk changes so the tree
 * redraws once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NSFtoPSTConverter
{
    public partial class Form1 : Form
    {
		private void BindImageList()
		{
			this.FolderView.ImageList = this.TreeIcons;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyActivationState()
		{
			// An activated copy gets the Activation0 status and Title1 caption, and any other copy
			// gets Trial and Title2. A failed resource lookup is shown in a message box instead of
			// being thrown.
			if (this.software_activation())
			{
				try
				{
					this.ActivationStatus = Strings.GetString("Activation0");
					this.Text = Strings.GetString("Title1");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				try
				{
					this.ActivationStatus = Strings.GetString("Trial");
					this.Text = Strings.GetString("Title2");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void BeginTreeUpdate()
		{
			// Suspends tree repainting until EndTreeUpdate is called, and each call needs a
			// matching EndTreeUpdate or the tree stays frozen.
			this.FolderView.BeginUpdate();
		}

		private void EndTreeUpdate()
		{
			this.FolderView.EndUpdate();
		}

		private void EnableTreeAfterLoad()
		{
			this.FolderView.Enabled = true;
		}

		private void EnableTreeAfterUpdate()
		{
			this.FolderView.Enabled = true;
		}

		private void RefreshListItems()
		{
			this.MessageList.Update();
		}

		private void RepaintListItems()
		{
			this.MessageList.Update();
		}

		private void RedrawListItems()
		{
			this.MessageList.Update();
		}

		private void UpdateListItems()
		{
			this.MessageList.Update();
		}

		private void ClearTreeNodes()
		{
			this.FolderView.Nodes.Clear();
		}

		private void EnableTree()
		{
			this.FolderView.Enabled = true;
		}

		private void ClearListItems()
		{
			this.MessageList.Items.Clear();
		}

		private void ExpandAllNodes()
		{
			this.FolderView.ExpandAll();
		}

		private void HideStatusLabel()
		{
			this.SummaryLabel.Visible = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnActivationFormClosed(object o, FormClosedEventArgs arg)
		{
		}

		private sealed class ActivationContext
		{
			public ActivationForm actFrm;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void HandleActivationClosed(object o, FormClosedEventArgs arg)
			{
				this.actFrm = (ActivationForm)null;
			}
		}

		/// <summary>
		/// Each adder class pairs a ListViewItem with the owning form so the add can run later as a
		/// parameterless method on MessageList.
		/// </summary>
		private sealed class TreeItemAdder
		{
			public ListViewItem listItem;
			public Form1 owner;

			public void AddTreeItem()
			{
				this.owner.MessageList.Items.Add(this.listItem);
			}
		}

		private sealed class ViewItemAdder
		{
			public ListViewItem listItem;
			public Form1 owner;

			public void AddViewItem()
			{
				this.owner.MessageList.Items.Add(this.listItem);
			}
		}

		private sealed class ListItemAdder
		{
			public ListViewItem listItem;
			public Form1 owner;

			public void AddListItem()
			{
				this.owner.MessageList.Items.Add(this.listItem);
			}
		}

		private sealed class ListItemAppender
		{
			public ListViewItem listItem;
			public Form1 owner;

			public void AppendListItem()
			{
				this.owner.MessageList.Items.Add(this.listItem);
			}
		}

		private sealed class ActivationEnableHandler
		{
			public ActivationForm abForm;
			public Form1 owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void HandleEnableClosed(object o, FormClosedEventArgs arg)
			{
				this.abForm = (ActivationForm)null;
				// Re-enables the main form when the activation window closes, so the form is
				// expected to be disabled while that window is open.
				this.owner.Enabled = true;
			}
		}

		private sealed class ActivationFormCloser
		{
			public OffLineActivation abForm;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void HandleFormCloserClosed(object o, FormClosedEventArgs arg)
			{
				this.abForm = (OffLineActivation)null;
			}
		}
    }
}
