using System;
using System.Windows.Forms;
namespace SystemClass
{
    /// <summary>
    /// Dialog through which GlobalError.ErrorHandling shows an error: the main text on top, the
    /// whole log block in a read-only details pane, and an OK button that closes it.
    /// </summary>
    public class BrironexDetailMsgBox : Form
    {

        #region Declaration
        /// <summary>
        /// Milliseconds an AutoClose box stays open before it closes itself.
        /// </summary>
        private const int intAutoCloseInterval = 5000;
        /// <summary>
        /// When true, the box closes itself intAutoCloseInterval after it is shown. Closing a
        /// modeless box disposes it.
        /// </summary>
        public bool AutoClose;
        #endregion

        /// <summary>
        /// Caption is the window's title, Message the main text and Details the log block.
        /// </summary>
        public BrironexDetailMsgBox(string Caption, string Message, string Details)
        {
            Label lblMessage = new Label();
            lblMessage.Text = Message;
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Height = 60;

            TextBox txtDetails = new TextBox();
            txtDetails.Multiline = true;
            txtDetails.ReadOnly = true;
            txtDetails.ScrollBars = ScrollBars.Both;
            txtDetails.Text = Details;
            txtDetails.Dock = DockStyle.Fill;

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Click += delegate { Close(); };

            // Fill goes first, so the docked label and button keep their room.
            Controls.Add(txtDetails);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            Text = Caption;
            Width = 500;
            Height = 350;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (AutoClose)
            {
                Timer tmrAutoClose = new Timer();
                tmrAutoClose.Interval = intAutoCloseInterval;
                tmrAutoClose.Tick += delegate { tmrAutoClose.Dispose(); Close(); };
                tmrAutoClose.Start();
            }
        }
    }
}
