/*
 * Shows only a Close button along the bottom of a 300 by 200 client area; as both accept button
 * and DialogResult.OK, a click or Enter ends a ShowDialog call.
 */
using System;
using System.Windows.Forms;

namespace JalveVan
{
    // The attachments dialog that the case panel opens.
    public class AttachmentsForm : Form
    {
        public AttachmentsForm()
        {
            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Dock = DockStyle.Bottom;

            this.Text = "Attachments";
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(btnClose);
            this.AcceptButton = btnClose;
        }
    }
}
