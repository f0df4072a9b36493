/*
 * A status window with a message label and a progress bar, whose properties read and write those
 * controls and the form's title directly.
 */
using System.Windows.Forms;

namespace FENLAVEL
{
    public partial class MensagemBarraProgresso : Form
    {
        public MensagemBarraProgresso()
        {
            // The properties below use controls created here, so they work only after this call.
            InitializeComponent();
        }

        public string LabelText
        {
            get { return label_wait_messagem.Text; }
            set { label_wait_messagem.Text = value; }
        }

        public string TitleText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public int ProgressBarValue
        {
            get { return progressBar_message.Value; }
            // ProgressBar throws ArgumentOutOfRangeException outside Minimum..Maximum, which keep
            // their default 0..100 here.
            set { progressBar_message.Value = value; }
        }

        public bool ProgressBarValueVisible
        {
            get { return progressBar_message.Visible; }
            set { progressBar_message.Visible = value; }
        }

    }
}
