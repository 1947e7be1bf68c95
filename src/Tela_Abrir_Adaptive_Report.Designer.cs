namespace Abrir_Adaptive_Report
{
    partial class Tela_Abrir_Adaptive_Report
    {
        /// <summary>
        ///  Variável de instanciação de todos os componentes necessário
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer Tempo;
        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Button btnAbrirPetros;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.ListView ListaServidores;
        private System.Windows.Forms.Label lblBasesDados;
        private System.Windows.Forms.TextBox txtPesquisa;
        private System.Windows.Forms.Label lblPesquisa;
        private System.Windows.Forms.Timer Tempo_Focus;
        private CheckBox cbxNaoFechar;

        /// <summary>
        ///  Método que executa a lipeza de recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">Recebe valor true se deve descartar os recursos gerenciados; caso contrário false caso contrário.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        ///  Method required for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tela_Abrir_Adaptive_Report));
            Tempo = new System.Windows.Forms.Timer(components);
            lblMensagem = new System.Windows.Forms.Label();
            btnAbrirPetros = new System.Windows.Forms.Button();
            btnFechar = new System.Windows.Forms.Button();
            ListaServidores = new System.Windows.Forms.ListView();
            lblBasesDados = new System.Windows.Forms.Label();
            txtPesquisa = new System.Windows.Forms.TextBox();
            lblPesquisa = new System.Windows.Forms.Label();
            Tempo_Focus = new System.Windows.Forms.Timer(components);
            cbxNaoFechar = new CheckBox();
            SuspendLayout();
            // 
            // Tempo
            // 
            Tempo.Interval = 1000;
            Tempo.Tick += Tempo_Tick;
            // 
            // lblMensagem
            // 
            lblMensagem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblMensagem.BackColor = Color.Transparent;
            lblMensagem.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblMensagem.ForeColor = Color.Gainsboro;
            lblMensagem.Location = new Point(12, 314);
            lblMensagem.Name = "lblMensagem";
            lblMensagem.Size = new Size(629, 41);
            lblMensagem.TabIndex = 2;
            lblMensagem.TextAlign = ContentAlignment.MiddleCenter;
            lblMensagem.MouseDown += mover_Janela_Windows;
            // 
            // btnAbrirPetros
            // 
            btnAbrirPetros.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAbrirPetros.Cursor = Cursors.Hand;
            btnAbrirPetros.FlatStyle = FlatStyle.Flat;
            btnAbrirPetros.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            btnAbrirPetros.ForeColor = Color.White;
            btnAbrirPetros.Location = new Point(12, 366);
            btnAbrirPetros.Name = "btnAbrirPetros";
            btnAbrirPetros.Size = new Size(138, 36);
            btnAbrirPetros.TabIndex = 3;
            btnAbrirPetros.Text = "Abrir";
            btnAbrirPetros.TextAlign = ContentAlignment.MiddleLeft;
            btnAbrirPetros.UseVisualStyleBackColor = true;
            btnAbrirPetros.Visible = false;
            btnAbrirPetros.Click += btnAbrirPetros_Click;
            // 
            // btnFechar
            // 
            btnFechar.BackColor = Color.Red;
            btnFechar.Cursor = Cursors.Hand;
            btnFechar.DialogResult = DialogResult.Cancel;
            btnFechar.FlatStyle = FlatStyle.Flat;
            btnFechar.Font = new Font("Arial Rounded MT Bold", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            btnFechar.Location = new Point(553, 9);
            btnFechar.Name = "btnFechar";
            btnFechar.Size = new Size(91, 23);
            btnFechar.TabIndex = 6;
            btnFechar.Text = "ESC - Sair";
            btnFechar.UseVisualStyleBackColor = false;
            btnFechar.Click += btnFechar_Click;
            // 
            // ListaServidores
            // 
            ListaServidores.BackColor = Color.FromArgb(224, 224, 224);
            ListaServidores.BorderStyle = BorderStyle.None;
            ListaServidores.Cursor = Cursors.Hand;
            ListaServidores.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            ListaServidores.ForeColor = Color.FromArgb(64, 64, 64);
            ListaServidores.FullRowSelect = true;
            ListaServidores.Location = new Point(12, 80);
            ListaServidores.MultiSelect = false;
            ListaServidores.Name = "ListaServidores";
            ListaServidores.Size = new Size(629, 229);
            ListaServidores.TabIndex = 1;
            ListaServidores.UseCompatibleStateImageBehavior = false;
            ListaServidores.View = View.List;
            ListaServidores.Visible = false;
            ListaServidores.ItemSelectionChanged += ListaServidores_ItemSelectionChanged;
            ListaServidores.KeyUp += ListaServidores_KeyUp;
            ListaServidores.MouseDoubleClick += ListaServidores_MouseDoubleClick;
            // 
            // lblBasesDados
            // 
            lblBasesDados.AutoSize = true;
            lblBasesDados.BackColor = Color.Transparent;
            lblBasesDados.Font = new Font("Arial Rounded MT Bold", 21.75F, FontStyle.Regular, GraphicsUnit.Point);
            lblBasesDados.ForeColor = Color.White;
            lblBasesDados.Location = new Point(11, 8);
            lblBasesDados.Name = "lblBasesDados";
            lblBasesDados.Size = new Size(277, 33);
            lblBasesDados.TabIndex = 6;
            lblBasesDados.Text = "Adaptive Relatório";
            lblBasesDados.TextAlign = ContentAlignment.MiddleCenter;
            lblBasesDados.Visible = false;
            lblBasesDados.Click += lblBasesDados_Click;
            lblBasesDados.MouseDown += mover_Janela_Windows;
            // 
            // txtPesquisa
            // 
            txtPesquisa.BackColor = Color.White;
            txtPesquisa.BorderStyle = BorderStyle.FixedSingle;
            txtPesquisa.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            txtPesquisa.ForeColor = Color.FromArgb(64, 64, 64);
            txtPesquisa.Location = new Point(113, 43);
            txtPesquisa.Name = "txtPesquisa";
            txtPesquisa.Size = new Size(303, 29);
            txtPesquisa.TabIndex = 0;
            txtPesquisa.Visible = false;
            txtPesquisa.TextChanged += txtPesquisa_TextChanged;
            txtPesquisa.KeyUp += txtPesquisa_KeyUp;
            // 
            // lblPesquisa
            // 
            lblPesquisa.AutoSize = true;
            lblPesquisa.BackColor = Color.Transparent;
            lblPesquisa.Font = new Font("Arial Rounded MT Bold", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblPesquisa.ForeColor = Color.White;
            lblPesquisa.Location = new Point(12, 45);
            lblPesquisa.Name = "lblPesquisa";
            lblPesquisa.Size = new Size(99, 22);
            lblPesquisa.TabIndex = 6;
            lblPesquisa.Text = "Pesquisa:";
            lblPesquisa.TextAlign = ContentAlignment.MiddleCenter;
            lblPesquisa.Visible = false;
            lblPesquisa.MouseDown += mover_Janela_Windows;
            // 
            // Tempo_Focus
            // 
            Tempo_Focus.Tick += Tempo_Focus_Tick;
            // 
            // cbxNaoFechar
            // 
            cbxNaoFechar.AutoSize = true;
            cbxNaoFechar.BackColor = Color.White;
            cbxNaoFechar.ForeColor = Color.FromArgb(64, 64, 64);
            cbxNaoFechar.Location = new Point(303, 46);
            cbxNaoFechar.Name = "cbxNaoFechar";
            cbxNaoFechar.Size = new Size(111, 24);
            cbxNaoFechar.TabIndex = 7;
            cbxNaoFechar.Text = "Não Fechar";
            cbxNaoFechar.UseVisualStyleBackColor = false;
            cbxNaoFechar.Visible = false;
            cbxNaoFechar.CheckedChanged += cbxNaoFechar_CheckedChanged;
            // 
            // Tela_Abrir_Adaptive_Report
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.LightGray;
            CancelButton = btnFechar;
            ClientSize = new Size(653, 417);
            ControlBox = false;
            Controls.Add(cbxNaoFechar);
            Controls.Add(txtPesquisa);
            Controls.Add(lblPesquisa);
            Controls.Add(lblBasesDados);
            Controls.Add(ListaServidores);
            Controls.Add(btnFechar);
            Controls.Add(btnAbrirPetros);
            Controls.Add(lblMensagem);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Tela_Abrir_Adaptive_Report";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Valdavia Petros";
            TopMost = true;
            FormClosing += Fechar_Janela_Closing;
            MouseDown += mover_Janela_Windows;
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
