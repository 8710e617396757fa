/*
 * Form event handlers that close the window, pass strings fetched by number from J9oaEFTGhk to the
 * shell through Process.Start, and release designer components on disposal.
 */
using Domino;
using System;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;

namespace NSFtoPSTConverter
{
    public partial class Form1 : Form
    {
        private void exitMenuItem_Click(object o, EventArgs e)
        {
            base.Close();
        }

        private void visitWebsiteMenuItem_Click(object o, EventArgs e)
        {
            Process.Start(Hsw37Pfxi8skIDwl7o.eESAOUZPq7wkSQeyYb.J9oaEFTGhk(8072));
        }

        /// <summary>
        /// Uses the same lookup number as the menu handler above, so both controls open one target.
        /// </summary>
        private void visitWebsiteButton_Click(object o, EventArgs e)
        {
            Process.Start(Hsw37Pfxi8skIDwl7o.eESAOUZPq7wkSQeyYb.J9oaEFTGhk(8072));
        }

        private void openSecondLink_Click(object o, EventArgs e)
        {
            Process.Start(Hsw37Pfxi8skIDwl7o.eESAOUZPq7wkSQeyYb.J9oaEFTGhk(19182));
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer, before
            // the base Form cleans up.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
