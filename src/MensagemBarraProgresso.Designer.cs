namespace FENLAVEL
{
    partial class MensagemBarraProgresso
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MensagemBarraProgresso));
            progressBar_message = new System.Windows.Forms.ProgressBar();
            label_wait_messagem = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // progressBar_message
            // 
            progressBar_message.Location = new System.Drawing.Point(12, 95);
            progressBar_message.Name = "progressBar_message";
            progressBar_message.Size = new System.Drawing.Size(447, 23);
            progressBar_message.TabIndex = 1;
            // 
            // label_wait_messagem
            // 
            label_wait_messagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_wait_messagem.Location = new System.Drawing.Point(12, 9);
            label_wait_messagem.Name = "label_wait_messagem";
            label_wait_messagem.Size = new System.Drawing.Size(447, 64);
            label_wait_messagem.TabIndex = 0;
            label_wait_messagem.Text = "Mensagem Exibida";
            label_wait_messagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MensagemBarraProgresso
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Orange;
            ClientSize = new System.Drawing.Size(471, 131);
            Controls.Add(label_wait_messagem);
            Controls.Add(progressBar_message);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "MensagemBarraProgresso";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Descarregando dados";
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar_message;
        private System.Windows.Forms.Label label_wait_messagem;
    }
}
