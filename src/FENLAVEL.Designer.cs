namespace FENLAVEL
{
    partial class FENLAVEL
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
            components = new System.ComponentModel.Container();
            pictureBoxVELRIVIA = new System.Windows.Forms.PictureBox();
            pictureBoxLogoVELLAVO = new System.Windows.Forms.PictureBox();
            pictureBoxZalveMex = new System.Windows.Forms.PictureBox();
            panelCabecalho = new System.Windows.Forms.Panel();
            buttonConectar = new System.Windows.Forms.Button();
            buttonDesconectar = new System.Windows.Forms.Button();
            labelDadosVELLAVO = new System.Windows.Forms.Label();
            groupBoxVELLAVO = new System.Windows.Forms.GroupBox();
            buttonDescarregarVibracao = new System.Windows.Forms.Button();
            buttonDescarregarConvergencia = new System.Windows.Forms.Button();
            checkBoxNaoApagarDados = new System.Windows.Forms.CheckBox();
            groupBoxDescarregar = new System.Windows.Forms.GroupBox();
            buttonAbrirVibracao = new System.Windows.Forms.Button();
            checkBoxExibirDigitos = new System.Windows.Forms.CheckBox();
            checkBoxNaoRemoverDC = new System.Windows.Forms.CheckBox();
            checkBoxMesmaEscala = new System.Windows.Forms.CheckBox();
            labelArquivoVibracao = new System.Windows.Forms.Label();
            labelInicioFFT = new System.Windows.Forms.Label();
            numericUpDownInicioFFT = new System.Windows.Forms.NumericUpDown();
            labelFimFFT = new System.Windows.Forms.Label();
            numericUpDownFimFFT = new System.Windows.Forms.NumericUpDown();
            checkBoxUsarTodoSinal = new System.Windows.Forms.CheckBox();
            buttonAtualizarFFT = new System.Windows.Forms.Button();
            checkedListBoxNormas = new System.Windows.Forms.CheckedListBox();
            comboBoxUnidade = new System.Windows.Forms.ComboBox();
            buttonSalvarVibracaoTexto = new System.Windows.Forms.Button();
            buttonSalvarGraficos = new System.Windows.Forms.Button();
            groupBoxVibracao = new System.Windows.Forms.GroupBox();
            buttonAbrirConvergencia = new System.Windows.Forms.Button();
            labelJanelaFiltro = new System.Windows.Forms.Label();
            numericUpDownJanelaFiltro = new System.Windows.Forms.NumericUpDown();
            checkBoxRemoverDC = new System.Windows.Forms.CheckBox();
            buttonFiltrar = new System.Windows.Forms.Button();
            buttonPontosVibracao = new System.Windows.Forms.Button();
            groupBoxConvergencia = new System.Windows.Forms.GroupBox();
            checkBoxModoCalibracao = new System.Windows.Forms.CheckBox();
            panelComandos = new System.Windows.Forms.Panel();
            zedGraphAceleracaoTempo = new ZedGraph.ZedGraphControl();
            labelPicosAceleracao = new System.Windows.Forms.Label();
            tabPageAceleracaoTempo = new System.Windows.Forms.TabPage();
            zedGraphAceleracaoFrequencia = new ZedGraph.ZedGraphControl();
            labelPicoAceleracaoLongitudinal = new System.Windows.Forms.Label();
            labelPicoAceleracaoTransversal = new System.Windows.Forms.Label();
            labelPicoAceleracaoVertical = new System.Windows.Forms.Label();
            flowLayoutPanelPicosAceleracao = new System.Windows.Forms.FlowLayoutPanel();
            tabPageAceleracaoFrequencia = new System.Windows.Forms.TabPage();
            zedGraphVelocidadeTempo = new ZedGraph.ZedGraphControl();
            labelPicosVelocidade = new System.Windows.Forms.Label();
            tabPageVelocidadeTempo = new System.Windows.Forms.TabPage();
            zedGraphVelocidadeFrequencia = new ZedGraph.ZedGraphControl();
            labelPicoVelocidadeLongitudinal = new System.Windows.Forms.Label();
            labelPicoVelocidadeTransversal = new System.Windows.Forms.Label();
            labelPicoVelocidadeVertical = new System.Windows.Forms.Label();
            flowLayoutPanelPicosVelocidade = new System.Windows.Forms.FlowLayoutPanel();
            tabPageVelocidadeFrequencia = new System.Windows.Forms.TabPage();
            zedGraphDeslocamentoTempo = new ZedGraph.ZedGraphControl();
            labelPicosDeslocamento = new System.Windows.Forms.Label();
            tabPageDeslocamentoTempo = new System.Windows.Forms.TabPage();
            zedGraphDeslocamentoFrequencia = new ZedGraph.ZedGraphControl();
            labelPicoDeslocamentoLongitudinal = new System.Windows.Forms.Label();
            labelPicoDeslocamentoTransversal = new System.Windows.Forms.Label();
            labelPicoDeslocamentoVertical = new System.Windows.Forms.Label();
            flowLayoutPanelPicosDeslocamento = new System.Windows.Forms.FlowLayoutPanel();
            tabPageDeslocamentoFrequencia = new System.Windows.Forms.TabPage();
            zedGraphVibracaoResultante = new ZedGraph.ZedGraphControl();
            labelPicosResultante = new System.Windows.Forms.Label();
            tabPageVibracaoResultante = new System.Windows.Forms.TabPage();
            zedGraphSelfTest = new ZedGraph.ZedGraphControl();
            tabPageSelfTest = new System.Windows.Forms.TabPage();
            zedGraphNorma = new ZedGraph.ZedGraphControl();
            tabPageNorma = new System.Windows.Forms.TabPage();
            zedGraphConvergencia = new ZedGraph.ZedGraphControl();
            tabPageConvergencia = new System.Windows.Forms.TabPage();
            zedGraphAmbiente = new ZedGraph.ZedGraphControl();
            tabPageAmbiente = new System.Windows.Forms.TabPage();
            colunaDigitos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaValorAtual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaReferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaObservacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaAjustado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaErro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            comboBoxCanalCalibracao = new System.Windows.Forms.ComboBox();
            labelGrau = new System.Windows.Forms.Label();
            numericUpDownGrau = new System.Windows.Forms.NumericUpDown();
            buttonAdicionarLinha = new System.Windows.Forms.Button();
            buttonRemoverLinha = new System.Windows.Forms.Button();
            buttonCalcularConvergencia = new System.Windows.Forms.Button();
            buttonGravarConvergencia = new System.Windows.Forms.Button();
            panelCalibracaoConvergencia = new System.Windows.Forms.Panel();
            dataGridViewCalibracaoConvergencia = new System.Windows.Forms.DataGridView();
            tabPageCalibracaoConvergencia = new System.Windows.Forms.TabPage();
            colunaHora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaFrequencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaMeanToPeak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaReferenciaVibracao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaErroAntes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaDesvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaMeanToPeakNovo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colunaErroDepois = new System.Windows.Forms.DataGridViewTextBoxColumn();
            comboBoxEixoCalibracao = new System.Windows.Forms.ComboBox();
            buttonAdicionarAquisicao = new System.Windows.Forms.Button();
            buttonCalcularVibracao = new System.Windows.Forms.Button();
            buttonGravarVibracao = new System.Windows.Forms.Button();
            buttonLimparVibracao = new System.Windows.Forms.Button();
            labelErroMedioAntes = new System.Windows.Forms.Label();
            textBoxErroMedioAntes = new System.Windows.Forms.TextBox();
            labelErroMaximoAntes = new System.Windows.Forms.Label();
            textBoxErroMaximoAntes = new System.Windows.Forms.TextBox();
            labelErroMedioDepois = new System.Windows.Forms.Label();
            textBoxErroMedioDepois = new System.Windows.Forms.TextBox();
            labelErroMaximoDepois = new System.Windows.Forms.Label();
            textBoxErroMaximoDepois = new System.Windows.Forms.TextBox();
            panelCalibracaoVibracao = new System.Windows.Forms.Panel();
            dataGridViewCalibracaoVibracao = new System.Windows.Forms.DataGridView();
            tabPageCalibracaoVibracao = new System.Windows.Forms.TabPage();
            tabControlGraficos = new System.Windows.Forms.TabControl();
            serialPortVELLAVO = new System.IO.Ports.SerialPort(components);
            timerLink = new System.Windows.Forms.Timer(components);
            panelCabecalho.SuspendLayout();
            groupBoxVELLAVO.SuspendLayout();
            groupBoxDescarregar.SuspendLayout();
            groupBoxVibracao.SuspendLayout();
            groupBoxConvergencia.SuspendLayout();
            panelComandos.SuspendLayout();
            tabPageAceleracaoTempo.SuspendLayout();
            flowLayoutPanelPicosAceleracao.SuspendLayout();
            tabPageAceleracaoFrequencia.SuspendLayout();
            tabPageVelocidadeTempo.SuspendLayout();
            flowLayoutPanelPicosVelocidade.SuspendLayout();
            tabPageVelocidadeFrequencia.SuspendLayout();
            tabPageDeslocamentoTempo.SuspendLayout();
            flowLayoutPanelPicosDeslocamento.SuspendLayout();
            tabPageDeslocamentoFrequencia.SuspendLayout();
            tabPageVibracaoResultante.SuspendLayout();
            tabPageSelfTest.SuspendLayout();
            tabPageNorma.SuspendLayout();
            tabPageConvergencia.SuspendLayout();
            tabPageAmbiente.SuspendLayout();
            panelCalibracaoConvergencia.SuspendLayout();
            tabPageCalibracaoConvergencia.SuspendLayout();
            panelCalibracaoVibracao.SuspendLayout();
            tabPageCalibracaoVibracao.SuspendLayout();
            tabControlGraficos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownInicioFFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownFimFFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownJanelaFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownGrau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewCalibracaoConvergencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewCalibracaoVibracao)).BeginInit();
            SuspendLayout();
            // 
            // pictureBoxVELRIVIA
            // 
            pictureBoxVELRIVIA.Image = global::FENLAVEL.Properties.Resources.VELRIVIA;
            pictureBoxVELRIVIA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxVELRIVIA.TabStop = false;
            pictureBoxVELRIVIA.Location = new System.Drawing.Point(8, 4);
            pictureBoxVELRIVIA.Name = "pictureBoxVELRIVIA";
            pictureBoxVELRIVIA.Size = new System.Drawing.Size(160, 48);
            pictureBoxVELRIVIA.TabIndex = 0;
            // 
            // pictureBoxLogoVELLAVO
            // 
            pictureBoxLogoVELLAVO.Image = global::FENLAVEL.Properties.Resources.Logo_VELLAVO_Powered_by_Velrivia_Preto;
            pictureBoxLogoVELLAVO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxLogoVELLAVO.TabStop = false;
            pictureBoxLogoVELLAVO.Location = new System.Drawing.Point(176, 4);
            pictureBoxLogoVELLAVO.Name = "pictureBoxLogoVELLAVO";
            pictureBoxLogoVELLAVO.Size = new System.Drawing.Size(160, 48);
            pictureBoxLogoVELLAVO.TabIndex = 1;
            // 
            // pictureBoxZalveMex
            // 
            pictureBoxZalveMex.Image = global::FENLAVEL.Properties.Resources.ZalveMex;
            pictureBoxZalveMex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxZalveMex.TabStop = false;
            pictureBoxZalveMex.Location = new System.Drawing.Point(344, 4);
            pictureBoxZalveMex.Name = "pictureBoxZalveMex";
            pictureBoxZalveMex.Size = new System.Drawing.Size(160, 48);
            pictureBoxZalveMex.TabIndex = 2;
            // 
            // panelCabecalho
            // 
            panelCabecalho.Controls.Add(pictureBoxVELRIVIA);
            panelCabecalho.Controls.Add(pictureBoxLogoVELLAVO);
            panelCabecalho.Controls.Add(pictureBoxZalveMex);
            panelCabecalho.BackColor = System.Drawing.Color.White;
            panelCabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            panelCabecalho.Name = "panelCabecalho";
            panelCabecalho.Size = new System.Drawing.Size(1280, 56);
            panelCabecalho.TabIndex = 3;
            // 
            // buttonConectar
            // 
            buttonConectar.Location = new System.Drawing.Point(8, 20);
            buttonConectar.Name = "buttonConectar";
            buttonConectar.Size = new System.Drawing.Size(120, 27);
            buttonConectar.TabIndex = 4;
            buttonConectar.Text = "Conectar";
            buttonConectar.UseVisualStyleBackColor = true;
            buttonConectar.Click += new System.EventHandler(buttonConectar_Click);
            // 
            // buttonDesconectar
            // 
            buttonDesconectar.Location = new System.Drawing.Point(136, 20);
            buttonDesconectar.Name = "buttonDesconectar";
            buttonDesconectar.Size = new System.Drawing.Size(120, 27);
            buttonDesconectar.TabIndex = 5;
            buttonDesconectar.Text = "Desconectar";
            buttonDesconectar.UseVisualStyleBackColor = true;
            buttonDesconectar.Click += new System.EventHandler(buttonDesconectar_Click);
            // 
            // labelDadosVELLAVO
            // 
            labelDadosVELLAVO.Location = new System.Drawing.Point(8, 52);
            labelDadosVELLAVO.Name = "labelDadosVELLAVO";
            labelDadosVELLAVO.Size = new System.Drawing.Size(256, 170);
            labelDadosVELLAVO.TabIndex = 6;
            labelDadosVELLAVO.Text = "";
            // 
            // groupBoxVELLAVO
            // 
            groupBoxVELLAVO.Controls.Add(buttonConectar);
            groupBoxVELLAVO.Controls.Add(buttonDesconectar);
            groupBoxVELLAVO.Controls.Add(labelDadosVELLAVO);
            groupBoxVELLAVO.Location = new System.Drawing.Point(3, 3);
            groupBoxVELLAVO.Name = "groupBoxVELLAVO";
            groupBoxVELLAVO.Size = new System.Drawing.Size(270, 230);
            groupBoxVELLAVO.TabIndex = 7;
            groupBoxVELLAVO.Text = "VELLAVO";
            // 
            // buttonDescarregarVibracao
            // 
            buttonDescarregarVibracao.Location = new System.Drawing.Point(8, 20);
            buttonDescarregarVibracao.Name = "buttonDescarregarVibracao";
            buttonDescarregarVibracao.Size = new System.Drawing.Size(254, 27);
            buttonDescarregarVibracao.TabIndex = 8;
            buttonDescarregarVibracao.Text = "Descarregar vibração";
            buttonDescarregarVibracao.UseVisualStyleBackColor = true;
            buttonDescarregarVibracao.Click += new System.EventHandler(buttonDescarregarVibracao_Click);
            // 
            // buttonDescarregarConvergencia
            // 
            buttonDescarregarConvergencia.Location = new System.Drawing.Point(8, 50);
            buttonDescarregarConvergencia.Name = "buttonDescarregarConvergencia";
            buttonDescarregarConvergencia.Size = new System.Drawing.Size(254, 27);
            buttonDescarregarConvergencia.TabIndex = 9;
            buttonDescarregarConvergencia.Text = "Descarregar convergência/ambiente";
            buttonDescarregarConvergencia.UseVisualStyleBackColor = true;
            buttonDescarregarConvergencia.Click += new System.EventHandler(buttonDescarregarConvergencia_Click);
            // 
            // checkBoxNaoApagarDados
            // 
            checkBoxNaoApagarDados.AutoSize = true;
            checkBoxNaoApagarDados.Location = new System.Drawing.Point(8, 82);
            checkBoxNaoApagarDados.Name = "checkBoxNaoApagarDados";
            checkBoxNaoApagarDados.TabIndex = 10;
            checkBoxNaoApagarDados.Text = "Não apagar dados";
            // 
            // groupBoxDescarregar
            // 
            groupBoxDescarregar.Controls.Add(buttonDescarregarVibracao);
            groupBoxDescarregar.Controls.Add(buttonDescarregarConvergencia);
            groupBoxDescarregar.Controls.Add(checkBoxNaoApagarDados);
            groupBoxDescarregar.Location = new System.Drawing.Point(3, 236);
            groupBoxDescarregar.Name = "groupBoxDescarregar";
            groupBoxDescarregar.Size = new System.Drawing.Size(270, 110);
            groupBoxDescarregar.TabIndex = 11;
            groupBoxDescarregar.Text = "Descarregar dados";
            // 
            // buttonAbrirVibracao
            // 
            buttonAbrirVibracao.Location = new System.Drawing.Point(8, 20);
            buttonAbrirVibracao.Name = "buttonAbrirVibracao";
            buttonAbrirVibracao.Size = new System.Drawing.Size(254, 27);
            buttonAbrirVibracao.TabIndex = 12;
            buttonAbrirVibracao.Text = "Abrir vibração";
            buttonAbrirVibracao.UseVisualStyleBackColor = true;
            buttonAbrirVibracao.Click += new System.EventHandler(buttonAbrirVibracao_Click);
            // 
            // checkBoxExibirDigitos
            // 
            checkBoxExibirDigitos.AutoSize = true;
            checkBoxExibirDigitos.Location = new System.Drawing.Point(8, 52);
            checkBoxExibirDigitos.Name = "checkBoxExibirDigitos";
            checkBoxExibirDigitos.TabIndex = 13;
            checkBoxExibirDigitos.Text = "Exibir dígitos";
            // 
            // checkBoxNaoRemoverDC
            // 
            checkBoxNaoRemoverDC.AutoSize = true;
            checkBoxNaoRemoverDC.Location = new System.Drawing.Point(136, 52);
            checkBoxNaoRemoverDC.Name = "checkBoxNaoRemoverDC";
            checkBoxNaoRemoverDC.TabIndex = 14;
            checkBoxNaoRemoverDC.Text = "Não remover DC";
            // 
            // checkBoxMesmaEscala
            // 
            checkBoxMesmaEscala.AutoSize = true;
            checkBoxMesmaEscala.Location = new System.Drawing.Point(8, 74);
            checkBoxMesmaEscala.Name = "checkBoxMesmaEscala";
            checkBoxMesmaEscala.TabIndex = 15;
            checkBoxMesmaEscala.Text = "Mesma escala";
            // 
            // labelArquivoVibracao
            // 
            labelArquivoVibracao.Location = new System.Drawing.Point(8, 96);
            labelArquivoVibracao.Name = "labelArquivoVibracao";
            labelArquivoVibracao.Size = new System.Drawing.Size(254, 32);
            labelArquivoVibracao.TabIndex = 16;
            labelArquivoVibracao.Text = "";
            // 
            // labelInicioFFT
            // 
            labelInicioFFT.AutoSize = true;
            labelInicioFFT.Location = new System.Drawing.Point(8, 134);
            labelInicioFFT.Name = "labelInicioFFT";
            labelInicioFFT.TabIndex = 17;
            labelInicioFFT.Text = "Início [s]";
            // 
            // numericUpDownInicioFFT
            // 
            numericUpDownInicioFFT.DecimalPlaces = 3;
            numericUpDownInicioFFT.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numericUpDownInicioFFT.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numericUpDownInicioFFT.Location = new System.Drawing.Point(70, 131);
            numericUpDownInicioFFT.Name = "numericUpDownInicioFFT";
            numericUpDownInicioFFT.Size = new System.Drawing.Size(60, 20);
            numericUpDownInicioFFT.TabIndex = 18;
            // 
            // labelFimFFT
            // 
            labelFimFFT.AutoSize = true;
            labelFimFFT.Location = new System.Drawing.Point(136, 134);
            labelFimFFT.Name = "labelFimFFT";
            labelFimFFT.TabIndex = 19;
            labelFimFFT.Text = "Fim [s]";
            // 
            // numericUpDownFimFFT
            // 
            numericUpDownFimFFT.DecimalPlaces = 3;
            numericUpDownFimFFT.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numericUpDownFimFFT.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numericUpDownFimFFT.Location = new System.Drawing.Point(190, 131);
            numericUpDownFimFFT.Name = "numericUpDownFimFFT";
            numericUpDownFimFFT.Size = new System.Drawing.Size(72, 20);
            numericUpDownFimFFT.TabIndex = 20;
            // 
            // checkBoxUsarTodoSinal
            // 
            checkBoxUsarTodoSinal.AutoSize = true;
            checkBoxUsarTodoSinal.Location = new System.Drawing.Point(8, 158);
            checkBoxUsarTodoSinal.Name = "checkBoxUsarTodoSinal";
            checkBoxUsarTodoSinal.TabIndex = 21;
            checkBoxUsarTodoSinal.Text = "Usar todo o sinal para remover DC";
            // 
            // buttonAtualizarFFT
            // 
            buttonAtualizarFFT.Enabled = false;
            buttonAtualizarFFT.Location = new System.Drawing.Point(8, 180);
            buttonAtualizarFFT.Name = "buttonAtualizarFFT";
            buttonAtualizarFFT.Size = new System.Drawing.Size(254, 27);
            buttonAtualizarFFT.TabIndex = 22;
            buttonAtualizarFFT.Text = "Atualizar FFT";
            buttonAtualizarFFT.UseVisualStyleBackColor = true;
            buttonAtualizarFFT.Click += new System.EventHandler(buttonAtualizarFFT_Click);
            // 
            // checkedListBoxNormas
            // 
            checkedListBoxNormas.CheckOnClick = true;
            checkedListBoxNormas.FormattingEnabled = true;
            checkedListBoxNormas.Items.AddRange(new object[] {
            "USBM RI8507",
            "OSMRE",
            "NBR 9653/2005 (Norma Brasileira)",
            "DIN 4150 (Norma Alemã) Industrial",
            "DIN 4150 (Norma Alemã) Habitações",
            "DIN 4150 (Norma Alemã) Edifícios delicados"});
            checkedListBoxNormas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(checkedListBoxNormas_ItemCheck);
            checkedListBoxNormas.Location = new System.Drawing.Point(8, 212);
            checkedListBoxNormas.Name = "checkedListBoxNormas";
            checkedListBoxNormas.Size = new System.Drawing.Size(254, 100);
            checkedListBoxNormas.TabIndex = 23;
            // 
            // comboBoxUnidade
            // 
            comboBoxUnidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxUnidade.FormattingEnabled = true;
            comboBoxUnidade.Items.AddRange(new object[] {
            "Digitos",
            "m/s²",
            "mm/s"});
            comboBoxUnidade.Location = new System.Drawing.Point(8, 318);
            comboBoxUnidade.Name = "comboBoxUnidade";
            comboBoxUnidade.Size = new System.Drawing.Size(90, 21);
            comboBoxUnidade.TabIndex = 24;
            // 
            // buttonSalvarVibracaoTexto
            // 
            buttonSalvarVibracaoTexto.Location = new System.Drawing.Point(104, 316);
            buttonSalvarVibracaoTexto.Name = "buttonSalvarVibracaoTexto";
            buttonSalvarVibracaoTexto.Size = new System.Drawing.Size(158, 27);
            buttonSalvarVibracaoTexto.TabIndex = 25;
            buttonSalvarVibracaoTexto.Text = "Salvar vibração (texto)";
            buttonSalvarVibracaoTexto.UseVisualStyleBackColor = true;
            buttonSalvarVibracaoTexto.Click += new System.EventHandler(buttonSalvarVibracaoTexto_Click);
            // 
            // buttonSalvarGraficos
            // 
            buttonSalvarGraficos.Location = new System.Drawing.Point(8, 350);
            buttonSalvarGraficos.Name = "buttonSalvarGraficos";
            buttonSalvarGraficos.Size = new System.Drawing.Size(254, 27);
            buttonSalvarGraficos.TabIndex = 26;
            buttonSalvarGraficos.Text = "Salvar gráficos";
            buttonSalvarGraficos.UseVisualStyleBackColor = true;
            buttonSalvarGraficos.Click += new System.EventHandler(buttonSalvarGraficos_Click);
            // 
            // groupBoxVibracao
            // 
            groupBoxVibracao.Controls.Add(buttonAbrirVibracao);
            groupBoxVibracao.Controls.Add(checkBoxExibirDigitos);
            groupBoxVibracao.Controls.Add(checkBoxNaoRemoverDC);
            groupBoxVibracao.Controls.Add(checkBoxMesmaEscala);
            groupBoxVibracao.Controls.Add(labelArquivoVibracao);
            groupBoxVibracao.Controls.Add(labelInicioFFT);
            groupBoxVibracao.Controls.Add(numericUpDownInicioFFT);
            groupBoxVibracao.Controls.Add(labelFimFFT);
            groupBoxVibracao.Controls.Add(numericUpDownFimFFT);
            groupBoxVibracao.Controls.Add(checkBoxUsarTodoSinal);
            groupBoxVibracao.Controls.Add(buttonAtualizarFFT);
            groupBoxVibracao.Controls.Add(checkedListBoxNormas);
            groupBoxVibracao.Controls.Add(comboBoxUnidade);
            groupBoxVibracao.Controls.Add(buttonSalvarVibracaoTexto);
            groupBoxVibracao.Controls.Add(buttonSalvarGraficos);
            groupBoxVibracao.Location = new System.Drawing.Point(3, 349);
            groupBoxVibracao.Name = "groupBoxVibracao";
            groupBoxVibracao.Size = new System.Drawing.Size(270, 386);
            groupBoxVibracao.TabIndex = 27;
            groupBoxVibracao.Text = "Vibração";
            // 
            // buttonAbrirConvergencia
            // 
            buttonAbrirConvergencia.Location = new System.Drawing.Point(8, 20);
            buttonAbrirConvergencia.Name = "buttonAbrirConvergencia";
            buttonAbrirConvergencia.Size = new System.Drawing.Size(254, 27);
            buttonAbrirConvergencia.TabIndex = 28;
            buttonAbrirConvergencia.Text = "Abrir convergência";
            buttonAbrirConvergencia.UseVisualStyleBackColor = true;
            buttonAbrirConvergencia.Click += new System.EventHandler(buttonAbrirConvergencia_Click);
            // 
            // labelJanelaFiltro
            // 
            labelJanelaFiltro.AutoSize = true;
            labelJanelaFiltro.Location = new System.Drawing.Point(8, 54);
            labelJanelaFiltro.Name = "labelJanelaFiltro";
            labelJanelaFiltro.TabIndex = 29;
            labelJanelaFiltro.Text = "Janela do filtro";
            // 
            // numericUpDownJanelaFiltro
            // 
            numericUpDownJanelaFiltro.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            numericUpDownJanelaFiltro.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownJanelaFiltro.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownJanelaFiltro.Location = new System.Drawing.Point(110, 51);
            numericUpDownJanelaFiltro.Name = "numericUpDownJanelaFiltro";
            numericUpDownJanelaFiltro.Size = new System.Drawing.Size(60, 20);
            numericUpDownJanelaFiltro.TabIndex = 30;
            // 
            // checkBoxRemoverDC
            // 
            checkBoxRemoverDC.AutoSize = true;
            checkBoxRemoverDC.Location = new System.Drawing.Point(8, 80);
            checkBoxRemoverDC.Name = "checkBoxRemoverDC";
            checkBoxRemoverDC.TabIndex = 31;
            checkBoxRemoverDC.Text = "Remover DC";
            // 
            // buttonFiltrar
            // 
            buttonFiltrar.Location = new System.Drawing.Point(136, 76);
            buttonFiltrar.Name = "buttonFiltrar";
            buttonFiltrar.Size = new System.Drawing.Size(126, 27);
            buttonFiltrar.TabIndex = 32;
            buttonFiltrar.Text = "Filtrar";
            buttonFiltrar.UseVisualStyleBackColor = true;
            buttonFiltrar.Click += new System.EventHandler(buttonFiltrar_Click);
            // 
            // buttonPontosVibracao
            // 
            buttonPontosVibracao.Location = new System.Drawing.Point(8, 110);
            buttonPontosVibracao.Name = "buttonPontosVibracao";
            buttonPontosVibracao.Size = new System.Drawing.Size(254, 27);
            buttonPontosVibracao.TabIndex = 33;
            buttonPontosVibracao.Text = "Pontos de vibração";
            buttonPontosVibracao.UseVisualStyleBackColor = true;
            buttonPontosVibracao.Click += new System.EventHandler(buttonPontosVibracao_Click);
            // 
            // groupBoxConvergencia
            // 
            groupBoxConvergencia.Controls.Add(buttonAbrirConvergencia);
            groupBoxConvergencia.Controls.Add(labelJanelaFiltro);
            groupBoxConvergencia.Controls.Add(numericUpDownJanelaFiltro);
            groupBoxConvergencia.Controls.Add(checkBoxRemoverDC);
            groupBoxConvergencia.Controls.Add(buttonFiltrar);
            groupBoxConvergencia.Controls.Add(buttonPontosVibracao);
            groupBoxConvergencia.Location = new System.Drawing.Point(3, 738);
            groupBoxConvergencia.Name = "groupBoxConvergencia";
            groupBoxConvergencia.Size = new System.Drawing.Size(270, 145);
            groupBoxConvergencia.TabIndex = 34;
            groupBoxConvergencia.Text = "Convergência e ambiente";
            // 
            // checkBoxModoCalibracao
            // 
            checkBoxModoCalibracao.AutoSize = true;
            checkBoxModoCalibracao.CheckedChanged += new System.EventHandler(checkBoxModoCalibracao_CheckedChanged);
            checkBoxModoCalibracao.Location = new System.Drawing.Point(11, 890);
            checkBoxModoCalibracao.Name = "checkBoxModoCalibracao";
            checkBoxModoCalibracao.TabIndex = 35;
            checkBoxModoCalibracao.Text = "Modo calibração";
            // 
            // panelComandos
            // 
            panelComandos.Controls.Add(groupBoxVELLAVO);
            panelComandos.Controls.Add(groupBoxDescarregar);
            panelComandos.Controls.Add(groupBoxVibracao);
            panelComandos.Controls.Add(groupBoxConvergencia);
            panelComandos.Controls.Add(checkBoxModoCalibracao);
            panelComandos.AutoScroll = true;
            panelComandos.Dock = System.Windows.Forms.DockStyle.Left;
            panelComandos.Name = "panelComandos";
            panelComandos.Size = new System.Drawing.Size(296, 744);
            panelComandos.TabIndex = 36;
            // 
            // zedGraphAceleracaoTempo
            // 
            zedGraphAceleracaoTempo.ScrollGrace = 0D;
            zedGraphAceleracaoTempo.ScrollMaxX = 0D;
            zedGraphAceleracaoTempo.ScrollMaxY = 0D;
            zedGraphAceleracaoTempo.ScrollMaxY2 = 0D;
            zedGraphAceleracaoTempo.ScrollMinX = 0D;
            zedGraphAceleracaoTempo.ScrollMinY = 0D;
            zedGraphAceleracaoTempo.ScrollMinY2 = 0D;
            zedGraphAceleracaoTempo.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphAceleracaoTempo.Name = "zedGraphAceleracaoTempo";
            zedGraphAceleracaoTempo.TabIndex = 37;
            // 
            // labelPicosAceleracao
            // 
            labelPicosAceleracao.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelPicosAceleracao.Name = "labelPicosAceleracao";
            labelPicosAceleracao.Size = new System.Drawing.Size(992, 36);
            labelPicosAceleracao.TabIndex = 38;
            labelPicosAceleracao.Text = "";
            // 
            // tabPageAceleracaoTempo
            // 
            tabPageAceleracaoTempo.Controls.Add(zedGraphAceleracaoTempo);
            tabPageAceleracaoTempo.Controls.Add(labelPicosAceleracao);
            tabPageAceleracaoTempo.UseVisualStyleBackColor = true;
            tabPageAceleracaoTempo.Location = new System.Drawing.Point(4, 22);
            tabPageAceleracaoTempo.Name = "tabPageAceleracaoTempo";
            tabPageAceleracaoTempo.Size = new System.Drawing.Size(992, 718);
            tabPageAceleracaoTempo.TabIndex = 39;
            tabPageAceleracaoTempo.Text = "Aceleração x Tempo";
            // 
            // zedGraphAceleracaoFrequencia
            // 
            zedGraphAceleracaoFrequencia.ScrollGrace = 0D;
            zedGraphAceleracaoFrequencia.ScrollMaxX = 0D;
            zedGraphAceleracaoFrequencia.ScrollMaxY = 0D;
            zedGraphAceleracaoFrequencia.ScrollMaxY2 = 0D;
            zedGraphAceleracaoFrequencia.ScrollMinX = 0D;
            zedGraphAceleracaoFrequencia.ScrollMinY = 0D;
            zedGraphAceleracaoFrequencia.ScrollMinY2 = 0D;
            zedGraphAceleracaoFrequencia.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphAceleracaoFrequencia.Name = "zedGraphAceleracaoFrequencia";
            zedGraphAceleracaoFrequencia.TabIndex = 40;
            // 
            // labelPicoAceleracaoLongitudinal
            // 
            labelPicoAceleracaoLongitudinal.AutoSize = true;
            labelPicoAceleracaoLongitudinal.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoAceleracaoLongitudinal.Name = "labelPicoAceleracaoLongitudinal";
            labelPicoAceleracaoLongitudinal.TabIndex = 41;
            labelPicoAceleracaoLongitudinal.Text = "";
            // 
            // labelPicoAceleracaoTransversal
            // 
            labelPicoAceleracaoTransversal.AutoSize = true;
            labelPicoAceleracaoTransversal.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoAceleracaoTransversal.Name = "labelPicoAceleracaoTransversal";
            labelPicoAceleracaoTransversal.TabIndex = 42;
            labelPicoAceleracaoTransversal.Text = "";
            // 
            // labelPicoAceleracaoVertical
            // 
            labelPicoAceleracaoVertical.AutoSize = true;
            labelPicoAceleracaoVertical.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoAceleracaoVertical.Name = "labelPicoAceleracaoVertical";
            labelPicoAceleracaoVertical.TabIndex = 43;
            labelPicoAceleracaoVertical.Text = "";
            // 
            // flowLayoutPanelPicosAceleracao
            // 
            flowLayoutPanelPicosAceleracao.Controls.Add(labelPicoAceleracaoLongitudinal);
            flowLayoutPanelPicosAceleracao.Controls.Add(labelPicoAceleracaoTransversal);
            flowLayoutPanelPicosAceleracao.Controls.Add(labelPicoAceleracaoVertical);
            flowLayoutPanelPicosAceleracao.Dock = System.Windows.Forms.DockStyle.Bottom;
            flowLayoutPanelPicosAceleracao.Name = "flowLayoutPanelPicosAceleracao";
            flowLayoutPanelPicosAceleracao.Size = new System.Drawing.Size(992, 28);
            flowLayoutPanelPicosAceleracao.TabIndex = 44;
            // 
            // tabPageAceleracaoFrequencia
            // 
            tabPageAceleracaoFrequencia.Controls.Add(zedGraphAceleracaoFrequencia);
            tabPageAceleracaoFrequencia.Controls.Add(flowLayoutPanelPicosAceleracao);
            tabPageAceleracaoFrequencia.UseVisualStyleBackColor = true;
            tabPageAceleracaoFrequencia.Location = new System.Drawing.Point(4, 22);
            tabPageAceleracaoFrequencia.Name = "tabPageAceleracaoFrequencia";
            tabPageAceleracaoFrequencia.Size = new System.Drawing.Size(992, 718);
            tabPageAceleracaoFrequencia.TabIndex = 45;
            tabPageAceleracaoFrequencia.Text = "Aceleração x Frequência";
            // 
            // zedGraphVelocidadeTempo
            // 
            zedGraphVelocidadeTempo.ScrollGrace = 0D;
            zedGraphVelocidadeTempo.ScrollMaxX = 0D;
            zedGraphVelocidadeTempo.ScrollMaxY = 0D;
            zedGraphVelocidadeTempo.ScrollMaxY2 = 0D;
            zedGraphVelocidadeTempo.ScrollMinX = 0D;
            zedGraphVelocidadeTempo.ScrollMinY = 0D;
            zedGraphVelocidadeTempo.ScrollMinY2 = 0D;
            zedGraphVelocidadeTempo.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphVelocidadeTempo.Name = "zedGraphVelocidadeTempo";
            zedGraphVelocidadeTempo.TabIndex = 46;
            // 
            // labelPicosVelocidade
            // 
            labelPicosVelocidade.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelPicosVelocidade.Name = "labelPicosVelocidade";
            labelPicosVelocidade.Size = new System.Drawing.Size(992, 36);
            labelPicosVelocidade.TabIndex = 47;
            labelPicosVelocidade.Text = "";
            // 
            // tabPageVelocidadeTempo
            // 
            tabPageVelocidadeTempo.Controls.Add(zedGraphVelocidadeTempo);
            tabPageVelocidadeTempo.Controls.Add(labelPicosVelocidade);
            tabPageVelocidadeTempo.UseVisualStyleBackColor = true;
            tabPageVelocidadeTempo.Location = new System.Drawing.Point(4, 22);
            tabPageVelocidadeTempo.Name = "tabPageVelocidadeTempo";
            tabPageVelocidadeTempo.Size = new System.Drawing.Size(992, 718);
            tabPageVelocidadeTempo.TabIndex = 48;
            tabPageVelocidadeTempo.Text = "Velocidade x Tempo";
            // 
            // zedGraphVelocidadeFrequencia
            // 
            zedGraphVelocidadeFrequencia.ScrollGrace = 0D;
            zedGraphVelocidadeFrequencia.ScrollMaxX = 0D;
            zedGraphVelocidadeFrequencia.ScrollMaxY = 0D;
            zedGraphVelocidadeFrequencia.ScrollMaxY2 = 0D;
            zedGraphVelocidadeFrequencia.ScrollMinX = 0D;
            zedGraphVelocidadeFrequencia.ScrollMinY = 0D;
            zedGraphVelocidadeFrequencia.ScrollMinY2 = 0D;
            zedGraphVelocidadeFrequencia.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphVelocidadeFrequencia.Name = "zedGraphVelocidadeFrequencia";
            zedGraphVelocidadeFrequencia.TabIndex = 49;
            // 
            // labelPicoVelocidadeLongitudinal
            // 
            labelPicoVelocidadeLongitudinal.AutoSize = true;
            labelPicoVelocidadeLongitudinal.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoVelocidadeLongitudinal.Name = "labelPicoVelocidadeLongitudinal";
            labelPicoVelocidadeLongitudinal.TabIndex = 50;
            labelPicoVelocidadeLongitudinal.Text = "";
            // 
            // labelPicoVelocidadeTransversal
            // 
            labelPicoVelocidadeTransversal.AutoSize = true;
            labelPicoVelocidadeTransversal.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoVelocidadeTransversal.Name = "labelPicoVelocidadeTransversal";
            labelPicoVelocidadeTransversal.TabIndex = 51;
            labelPicoVelocidadeTransversal.Text = "";
            // 
            // labelPicoVelocidadeVertical
            // 
            labelPicoVelocidadeVertical.AutoSize = true;
            labelPicoVelocidadeVertical.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoVelocidadeVertical.Name = "labelPicoVelocidadeVertical";
            labelPicoVelocidadeVertical.TabIndex = 52;
            labelPicoVelocidadeVertical.Text = "";
            // 
            // flowLayoutPanelPicosVelocidade
            // 
            flowLayoutPanelPicosVelocidade.Controls.Add(labelPicoVelocidadeLongitudinal);
            flowLayoutPanelPicosVelocidade.Controls.Add(labelPicoVelocidadeTransversal);
            flowLayoutPanelPicosVelocidade.Controls.Add(labelPicoVelocidadeVertical);
            flowLayoutPanelPicosVelocidade.Dock = System.Windows.Forms.DockStyle.Bottom;
            flowLayoutPanelPicosVelocidade.Name = "flowLayoutPanelPicosVelocidade";
            flowLayoutPanelPicosVelocidade.Size = new System.Drawing.Size(992, 28);
            flowLayoutPanelPicosVelocidade.TabIndex = 53;
            // 
            // tabPageVelocidadeFrequencia
            // 
            tabPageVelocidadeFrequencia.Controls.Add(zedGraphVelocidadeFrequencia);
            tabPageVelocidadeFrequencia.Controls.Add(flowLayoutPanelPicosVelocidade);
            tabPageVelocidadeFrequencia.UseVisualStyleBackColor = true;
            tabPageVelocidadeFrequencia.Location = new System.Drawing.Point(4, 22);
            tabPageVelocidadeFrequencia.Name = "tabPageVelocidadeFrequencia";
            tabPageVelocidadeFrequencia.Size = new System.Drawing.Size(992, 718);
            tabPageVelocidadeFrequencia.TabIndex = 54;
            tabPageVelocidadeFrequencia.Text = "Velocidade x Frequência";
            // 
            // zedGraphDeslocamentoTempo
            // 
            zedGraphDeslocamentoTempo.ScrollGrace = 0D;
            zedGraphDeslocamentoTempo.ScrollMaxX = 0D;
            zedGraphDeslocamentoTempo.ScrollMaxY = 0D;
            zedGraphDeslocamentoTempo.ScrollMaxY2 = 0D;
            zedGraphDeslocamentoTempo.ScrollMinX = 0D;
            zedGraphDeslocamentoTempo.ScrollMinY = 0D;
            zedGraphDeslocamentoTempo.ScrollMinY2 = 0D;
            zedGraphDeslocamentoTempo.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphDeslocamentoTempo.Name = "zedGraphDeslocamentoTempo";
            zedGraphDeslocamentoTempo.TabIndex = 55;
            // 
            // labelPicosDeslocamento
            // 
            labelPicosDeslocamento.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelPicosDeslocamento.Name = "labelPicosDeslocamento";
            labelPicosDeslocamento.Size = new System.Drawing.Size(992, 36);
            labelPicosDeslocamento.TabIndex = 56;
            labelPicosDeslocamento.Text = "";
            // 
            // tabPageDeslocamentoTempo
            // 
            tabPageDeslocamentoTempo.Controls.Add(zedGraphDeslocamentoTempo);
            tabPageDeslocamentoTempo.Controls.Add(labelPicosDeslocamento);
            tabPageDeslocamentoTempo.UseVisualStyleBackColor = true;
            tabPageDeslocamentoTempo.Location = new System.Drawing.Point(4, 22);
            tabPageDeslocamentoTempo.Name = "tabPageDeslocamentoTempo";
            tabPageDeslocamentoTempo.Size = new System.Drawing.Size(992, 718);
            tabPageDeslocamentoTempo.TabIndex = 57;
            tabPageDeslocamentoTempo.Text = "Deslocamento x Tempo";
            // 
            // zedGraphDeslocamentoFrequencia
            // 
            zedGraphDeslocamentoFrequencia.ScrollGrace = 0D;
            zedGraphDeslocamentoFrequencia.ScrollMaxX = 0D;
            zedGraphDeslocamentoFrequencia.ScrollMaxY = 0D;
            zedGraphDeslocamentoFrequencia.ScrollMaxY2 = 0D;
            zedGraphDeslocamentoFrequencia.ScrollMinX = 0D;
            zedGraphDeslocamentoFrequencia.ScrollMinY = 0D;
            zedGraphDeslocamentoFrequencia.ScrollMinY2 = 0D;
            zedGraphDeslocamentoFrequencia.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphDeslocamentoFrequencia.Name = "zedGraphDeslocamentoFrequencia";
            zedGraphDeslocamentoFrequencia.TabIndex = 58;
            // 
            // labelPicoDeslocamentoLongitudinal
            // 
            labelPicoDeslocamentoLongitudinal.AutoSize = true;
            labelPicoDeslocamentoLongitudinal.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoDeslocamentoLongitudinal.Name = "labelPicoDeslocamentoLongitudinal";
            labelPicoDeslocamentoLongitudinal.TabIndex = 59;
            labelPicoDeslocamentoLongitudinal.Text = "";
            // 
            // labelPicoDeslocamentoTransversal
            // 
            labelPicoDeslocamentoTransversal.AutoSize = true;
            labelPicoDeslocamentoTransversal.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoDeslocamentoTransversal.Name = "labelPicoDeslocamentoTransversal";
            labelPicoDeslocamentoTransversal.TabIndex = 60;
            labelPicoDeslocamentoTransversal.Text = "";
            // 
            // labelPicoDeslocamentoVertical
            // 
            labelPicoDeslocamentoVertical.AutoSize = true;
            labelPicoDeslocamentoVertical.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            labelPicoDeslocamentoVertical.Name = "labelPicoDeslocamentoVertical";
            labelPicoDeslocamentoVertical.TabIndex = 61;
            labelPicoDeslocamentoVertical.Text = "";
            // 
            // flowLayoutPanelPicosDeslocamento
            // 
            flowLayoutPanelPicosDeslocamento.Controls.Add(labelPicoDeslocamentoLongitudinal);
            flowLayoutPanelPicosDeslocamento.Controls.Add(labelPicoDeslocamentoTransversal);
            flowLayoutPanelPicosDeslocamento.Controls.Add(labelPicoDeslocamentoVertical);
            flowLayoutPanelPicosDeslocamento.Dock = System.Windows.Forms.DockStyle.Bottom;
            flowLayoutPanelPicosDeslocamento.Name = "flowLayoutPanelPicosDeslocamento";
            flowLayoutPanelPicosDeslocamento.Size = new System.Drawing.Size(992, 28);
            flowLayoutPanelPicosDeslocamento.TabIndex = 62;
            // 
            // tabPageDeslocamentoFrequencia
            // 
            tabPageDeslocamentoFrequencia.Controls.Add(zedGraphDeslocamentoFrequencia);
            tabPageDeslocamentoFrequencia.Controls.Add(flowLayoutPanelPicosDeslocamento);
            tabPageDeslocamentoFrequencia.UseVisualStyleBackColor = true;
            tabPageDeslocamentoFrequencia.Location = new System.Drawing.Point(4, 22);
            tabPageDeslocamentoFrequencia.Name = "tabPageDeslocamentoFrequencia";
            tabPageDeslocamentoFrequencia.Size = new System.Drawing.Size(992, 718);
            tabPageDeslocamentoFrequencia.TabIndex = 63;
            tabPageDeslocamentoFrequencia.Text = "Deslocamento x Frequência";
            // 
            // zedGraphVibracaoResultante
            // 
            zedGraphVibracaoResultante.ScrollGrace = 0D;
            zedGraphVibracaoResultante.ScrollMaxX = 0D;
            zedGraphVibracaoResultante.ScrollMaxY = 0D;
            zedGraphVibracaoResultante.ScrollMaxY2 = 0D;
            zedGraphVibracaoResultante.ScrollMinX = 0D;
            zedGraphVibracaoResultante.ScrollMinY = 0D;
            zedGraphVibracaoResultante.ScrollMinY2 = 0D;
            zedGraphVibracaoResultante.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphVibracaoResultante.Name = "zedGraphVibracaoResultante";
            zedGraphVibracaoResultante.TabIndex = 64;
            // 
            // labelPicosResultante
            // 
            labelPicosResultante.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelPicosResultante.Name = "labelPicosResultante";
            labelPicosResultante.Size = new System.Drawing.Size(992, 36);
            labelPicosResultante.TabIndex = 65;
            labelPicosResultante.Text = "";
            // 
            // tabPageVibracaoResultante
            // 
            tabPageVibracaoResultante.Controls.Add(zedGraphVibracaoResultante);
            tabPageVibracaoResultante.Controls.Add(labelPicosResultante);
            tabPageVibracaoResultante.UseVisualStyleBackColor = true;
            tabPageVibracaoResultante.Location = new System.Drawing.Point(4, 22);
            tabPageVibracaoResultante.Name = "tabPageVibracaoResultante";
            tabPageVibracaoResultante.Size = new System.Drawing.Size(992, 718);
            tabPageVibracaoResultante.TabIndex = 66;
            tabPageVibracaoResultante.Text = "Resultante";
            // 
            // zedGraphSelfTest
            // 
            zedGraphSelfTest.ScrollGrace = 0D;
            zedGraphSelfTest.ScrollMaxX = 0D;
            zedGraphSelfTest.ScrollMaxY = 0D;
            zedGraphSelfTest.ScrollMaxY2 = 0D;
            zedGraphSelfTest.ScrollMinX = 0D;
            zedGraphSelfTest.ScrollMinY = 0D;
            zedGraphSelfTest.ScrollMinY2 = 0D;
            zedGraphSelfTest.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphSelfTest.Name = "zedGraphSelfTest";
            zedGraphSelfTest.TabIndex = 67;
            // 
            // tabPageSelfTest
            // 
            tabPageSelfTest.Controls.Add(zedGraphSelfTest);
            tabPageSelfTest.UseVisualStyleBackColor = true;
            tabPageSelfTest.Location = new System.Drawing.Point(4, 22);
            tabPageSelfTest.Name = "tabPageSelfTest";
            tabPageSelfTest.Size = new System.Drawing.Size(992, 718);
            tabPageSelfTest.TabIndex = 68;
            tabPageSelfTest.Text = "Self Test";
            // 
            // zedGraphNorma
            // 
            zedGraphNorma.ScrollGrace = 0D;
            zedGraphNorma.ScrollMaxX = 0D;
            zedGraphNorma.ScrollMaxY = 0D;
            zedGraphNorma.ScrollMaxY2 = 0D;
            zedGraphNorma.ScrollMinX = 0D;
            zedGraphNorma.ScrollMinY = 0D;
            zedGraphNorma.ScrollMinY2 = 0D;
            zedGraphNorma.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphNorma.Name = "zedGraphNorma";
            zedGraphNorma.TabIndex = 69;
            // 
            // tabPageNorma
            // 
            tabPageNorma.Controls.Add(zedGraphNorma);
            tabPageNorma.UseVisualStyleBackColor = true;
            tabPageNorma.Location = new System.Drawing.Point(4, 22);
            tabPageNorma.Name = "tabPageNorma";
            tabPageNorma.Size = new System.Drawing.Size(992, 718);
            tabPageNorma.TabIndex = 70;
            tabPageNorma.Text = "Norma";
            // 
            // zedGraphConvergencia
            // 
            zedGraphConvergencia.ScrollGrace = 0D;
            zedGraphConvergencia.ScrollMaxX = 0D;
            zedGraphConvergencia.ScrollMaxY = 0D;
            zedGraphConvergencia.ScrollMaxY2 = 0D;
            zedGraphConvergencia.ScrollMinX = 0D;
            zedGraphConvergencia.ScrollMinY = 0D;
            zedGraphConvergencia.ScrollMinY2 = 0D;
            zedGraphConvergencia.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphConvergencia.Name = "zedGraphConvergencia";
            zedGraphConvergencia.TabIndex = 71;
            // 
            // tabPageConvergencia
            // 
            tabPageConvergencia.Controls.Add(zedGraphConvergencia);
            tabPageConvergencia.UseVisualStyleBackColor = true;
            tabPageConvergencia.Location = new System.Drawing.Point(4, 22);
            tabPageConvergencia.Name = "tabPageConvergencia";
            tabPageConvergencia.Size = new System.Drawing.Size(992, 718);
            tabPageConvergencia.TabIndex = 72;
            tabPageConvergencia.Text = "Convergência";
            // 
            // zedGraphAmbiente
            // 
            zedGraphAmbiente.ScrollGrace = 0D;
            zedGraphAmbiente.ScrollMaxX = 0D;
            zedGraphAmbiente.ScrollMaxY = 0D;
            zedGraphAmbiente.ScrollMaxY2 = 0D;
            zedGraphAmbiente.ScrollMinX = 0D;
            zedGraphAmbiente.ScrollMinY = 0D;
            zedGraphAmbiente.ScrollMinY2 = 0D;
            zedGraphAmbiente.Dock = System.Windows.Forms.DockStyle.Fill;
            zedGraphAmbiente.Name = "zedGraphAmbiente";
            zedGraphAmbiente.TabIndex = 73;
            // 
            // tabPageAmbiente
            // 
            tabPageAmbiente.Controls.Add(zedGraphAmbiente);
            tabPageAmbiente.UseVisualStyleBackColor = true;
            tabPageAmbiente.Location = new System.Drawing.Point(4, 22);
            tabPageAmbiente.Name = "tabPageAmbiente";
            tabPageAmbiente.Size = new System.Drawing.Size(992, 718);
            tabPageAmbiente.TabIndex = 74;
            tabPageAmbiente.Text = "Ambiente";
            // 
            // colunaDigitos
            // 
            colunaDigitos.HeaderText = "Dígitos";
            colunaDigitos.Name = "colunaDigitos";
            // 
            // colunaValorAtual
            // 
            colunaValorAtual.HeaderText = "Valor atual";
            colunaValorAtual.Name = "colunaValorAtual";
            // 
            // colunaReferencia
            // 
            colunaReferencia.HeaderText = "Referência";
            colunaReferencia.Name = "colunaReferencia";
            // 
            // colunaObservacao
            // 
            colunaObservacao.HeaderText = "Observação";
            colunaObservacao.Name = "colunaObservacao";
            // 
            // colunaAjustado
            // 
            colunaAjustado.HeaderText = "Ajustado";
            colunaAjustado.ReadOnly = true;
            colunaAjustado.Name = "colunaAjustado";
            // 
            // colunaErro
            // 
            colunaErro.HeaderText = "Erro [%]";
            colunaErro.ReadOnly = true;
            colunaErro.Name = "colunaErro";
            // 
            // comboBoxCanalCalibracao
            // 
            comboBoxCanalCalibracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxCanalCalibracao.FormattingEnabled = true;
            comboBoxCanalCalibracao.Items.AddRange(new object[] {
            "Convergência 1",
            "Convergência 2",
            "Convergência 3",
            "Temperatura",
            "Umidade",
            "Tensão"});
            comboBoxCanalCalibracao.Location = new System.Drawing.Point(6, 8);
            comboBoxCanalCalibracao.Name = "comboBoxCanalCalibracao";
            comboBoxCanalCalibracao.Size = new System.Drawing.Size(160, 21);
            comboBoxCanalCalibracao.TabIndex = 75;
            // 
            // labelGrau
            // 
            labelGrau.AutoSize = true;
            labelGrau.Location = new System.Drawing.Point(172, 11);
            labelGrau.Name = "labelGrau";
            labelGrau.TabIndex = 76;
            labelGrau.Text = "Grau";
            // 
            // numericUpDownGrau
            // 
            numericUpDownGrau.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDownGrau.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownGrau.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownGrau.Location = new System.Drawing.Point(208, 8);
            numericUpDownGrau.Name = "numericUpDownGrau";
            numericUpDownGrau.Size = new System.Drawing.Size(40, 20);
            numericUpDownGrau.TabIndex = 77;
            // 
            // buttonAdicionarLinha
            // 
            buttonAdicionarLinha.Location = new System.Drawing.Point(256, 6);
            buttonAdicionarLinha.Name = "buttonAdicionarLinha";
            buttonAdicionarLinha.Size = new System.Drawing.Size(100, 27);
            buttonAdicionarLinha.TabIndex = 78;
            buttonAdicionarLinha.Text = "Adicionar linha";
            buttonAdicionarLinha.UseVisualStyleBackColor = true;
            buttonAdicionarLinha.Click += new System.EventHandler(buttonAdicionarLinha_Click);
            // 
            // buttonRemoverLinha
            // 
            buttonRemoverLinha.Location = new System.Drawing.Point(360, 6);
            buttonRemoverLinha.Name = "buttonRemoverLinha";
            buttonRemoverLinha.Size = new System.Drawing.Size(100, 27);
            buttonRemoverLinha.TabIndex = 79;
            buttonRemoverLinha.Text = "Remover linha";
            buttonRemoverLinha.UseVisualStyleBackColor = true;
            buttonRemoverLinha.Click += new System.EventHandler(buttonRemoverLinha_Click);
            // 
            // buttonCalcularConvergencia
            // 
            buttonCalcularConvergencia.Location = new System.Drawing.Point(464, 6);
            buttonCalcularConvergencia.Name = "buttonCalcularConvergencia";
            buttonCalcularConvergencia.Size = new System.Drawing.Size(100, 27);
            buttonCalcularConvergencia.TabIndex = 80;
            buttonCalcularConvergencia.Text = "Calcular";
            buttonCalcularConvergencia.UseVisualStyleBackColor = true;
            buttonCalcularConvergencia.Click += new System.EventHandler(buttonCalcularConvergencia_Click);
            // 
            // buttonGravarConvergencia
            // 
            buttonGravarConvergencia.Enabled = false;
            buttonGravarConvergencia.Location = new System.Drawing.Point(568, 6);
            buttonGravarConvergencia.Name = "buttonGravarConvergencia";
            buttonGravarConvergencia.Size = new System.Drawing.Size(100, 27);
            buttonGravarConvergencia.TabIndex = 81;
            buttonGravarConvergencia.Text = "Gravar";
            buttonGravarConvergencia.UseVisualStyleBackColor = true;
            buttonGravarConvergencia.Click += new System.EventHandler(buttonGravarConvergencia_Click);
            // 
            // panelCalibracaoConvergencia
            // 
            panelCalibracaoConvergencia.Controls.Add(comboBoxCanalCalibracao);
            panelCalibracaoConvergencia.Controls.Add(labelGrau);
            panelCalibracaoConvergencia.Controls.Add(numericUpDownGrau);
            panelCalibracaoConvergencia.Controls.Add(buttonAdicionarLinha);
            panelCalibracaoConvergencia.Controls.Add(buttonRemoverLinha);
            panelCalibracaoConvergencia.Controls.Add(buttonCalcularConvergencia);
            panelCalibracaoConvergencia.Controls.Add(buttonGravarConvergencia);
            panelCalibracaoConvergencia.Dock = System.Windows.Forms.DockStyle.Top;
            panelCalibracaoConvergencia.Name = "panelCalibracaoConvergencia";
            panelCalibracaoConvergencia.Size = new System.Drawing.Size(992, 40);
            panelCalibracaoConvergencia.TabIndex = 82;
            // 
            // dataGridViewCalibracaoConvergencia
            // 
            dataGridViewCalibracaoConvergencia.AllowUserToAddRows = false;
            dataGridViewCalibracaoConvergencia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCalibracaoConvergencia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            colunaDigitos,
            colunaValorAtual,
            colunaReferencia,
            colunaObservacao,
            colunaAjustado,
            colunaErro});
            dataGridViewCalibracaoConvergencia.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridViewCalibracaoConvergencia.Name = "dataGridViewCalibracaoConvergencia";
            dataGridViewCalibracaoConvergencia.TabIndex = 83;
            // 
            // tabPageCalibracaoConvergencia
            // 
            tabPageCalibracaoConvergencia.Controls.Add(dataGridViewCalibracaoConvergencia);
            tabPageCalibracaoConvergencia.Controls.Add(panelCalibracaoConvergencia);
            tabPageCalibracaoConvergencia.UseVisualStyleBackColor = true;
            tabPageCalibracaoConvergencia.Location = new System.Drawing.Point(4, 22);
            tabPageCalibracaoConvergencia.Name = "tabPageCalibracaoConvergencia";
            tabPageCalibracaoConvergencia.Size = new System.Drawing.Size(992, 718);
            tabPageCalibracaoConvergencia.TabIndex = 84;
            tabPageCalibracaoConvergencia.Text = "Calibração convergência/ambiente";
            // 
            // colunaHora
            // 
            colunaHora.HeaderText = "Hora";
            colunaHora.ReadOnly = true;
            colunaHora.Name = "colunaHora";
            // 
            // colunaFrequencia
            // 
            colunaFrequencia.HeaderText = "Frequência [Hz]";
            colunaFrequencia.ReadOnly = true;
            colunaFrequencia.Name = "colunaFrequencia";
            // 
            // colunaMeanToPeak
            // 
            colunaMeanToPeak.HeaderText = "Mean to peak";
            colunaMeanToPeak.ReadOnly = true;
            colunaMeanToPeak.Name = "colunaMeanToPeak";
            // 
            // colunaReferenciaVibracao
            // 
            colunaReferenciaVibracao.HeaderText = "Referência";
            colunaReferenciaVibracao.Name = "colunaReferenciaVibracao";
            // 
            // colunaErroAntes
            // 
            colunaErroAntes.HeaderText = "Erro antes [%]";
            colunaErroAntes.ReadOnly = true;
            colunaErroAntes.Name = "colunaErroAntes";
            // 
            // colunaDesvio
            // 
            colunaDesvio.HeaderText = "Desvio padrão [%]";
            colunaDesvio.ReadOnly = true;
            colunaDesvio.Name = "colunaDesvio";
            // 
            // colunaMeanToPeakNovo
            // 
            colunaMeanToPeakNovo.HeaderText = "Mean to peak novo";
            colunaMeanToPeakNovo.ReadOnly = true;
            colunaMeanToPeakNovo.Name = "colunaMeanToPeakNovo";
            // 
            // colunaErroDepois
            // 
            colunaErroDepois.HeaderText = "Erro depois [%]";
            colunaErroDepois.ReadOnly = true;
            colunaErroDepois.Name = "colunaErroDepois";
            // 
            // comboBoxEixoCalibracao
            // 
            comboBoxEixoCalibracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxEixoCalibracao.FormattingEnabled = true;
            comboBoxEixoCalibracao.Items.AddRange(new object[] {
            "Longitudinal",
            "Transversal",
            "Vertical"});
            comboBoxEixoCalibracao.SelectedIndexChanged += new System.EventHandler(comboBoxEixoCalibracao_SelectedIndexChanged);
            comboBoxEixoCalibracao.Location = new System.Drawing.Point(6, 8);
            comboBoxEixoCalibracao.Name = "comboBoxEixoCalibracao";
            comboBoxEixoCalibracao.Size = new System.Drawing.Size(120, 21);
            comboBoxEixoCalibracao.TabIndex = 85;
            // 
            // buttonAdicionarAquisicao
            // 
            buttonAdicionarAquisicao.Location = new System.Drawing.Point(132, 6);
            buttonAdicionarAquisicao.Name = "buttonAdicionarAquisicao";
            buttonAdicionarAquisicao.Size = new System.Drawing.Size(140, 27);
            buttonAdicionarAquisicao.TabIndex = 86;
            buttonAdicionarAquisicao.Text = "Adicionar aquisição";
            buttonAdicionarAquisicao.UseVisualStyleBackColor = true;
            buttonAdicionarAquisicao.Click += new System.EventHandler(buttonAdicionarAquisicao_Click);
            // 
            // buttonCalcularVibracao
            // 
            buttonCalcularVibracao.Location = new System.Drawing.Point(276, 6);
            buttonCalcularVibracao.Name = "buttonCalcularVibracao";
            buttonCalcularVibracao.Size = new System.Drawing.Size(100, 27);
            buttonCalcularVibracao.TabIndex = 87;
            buttonCalcularVibracao.Text = "Calcular";
            buttonCalcularVibracao.UseVisualStyleBackColor = true;
            buttonCalcularVibracao.Click += new System.EventHandler(buttonCalcularVibracao_Click);
            // 
            // buttonGravarVibracao
            // 
            buttonGravarVibracao.Enabled = false;
            buttonGravarVibracao.Location = new System.Drawing.Point(380, 6);
            buttonGravarVibracao.Name = "buttonGravarVibracao";
            buttonGravarVibracao.Size = new System.Drawing.Size(100, 27);
            buttonGravarVibracao.TabIndex = 88;
            buttonGravarVibracao.Text = "Gravar";
            buttonGravarVibracao.UseVisualStyleBackColor = true;
            buttonGravarVibracao.Click += new System.EventHandler(buttonGravarVibracao_Click);
            // 
            // buttonLimparVibracao
            // 
            buttonLimparVibracao.Location = new System.Drawing.Point(484, 6);
            buttonLimparVibracao.Name = "buttonLimparVibracao";
            buttonLimparVibracao.Size = new System.Drawing.Size(100, 27);
            buttonLimparVibracao.TabIndex = 89;
            buttonLimparVibracao.Text = "Limpar";
            buttonLimparVibracao.UseVisualStyleBackColor = true;
            buttonLimparVibracao.Click += new System.EventHandler(buttonLimparVibracao_Click);
            // 
            // labelErroMedioAntes
            // 
            labelErroMedioAntes.AutoSize = true;
            labelErroMedioAntes.Location = new System.Drawing.Point(6, 41);
            labelErroMedioAntes.Name = "labelErroMedioAntes";
            labelErroMedioAntes.TabIndex = 90;
            labelErroMedioAntes.Text = "Erro médio antes [%]";
            // 
            // textBoxErroMedioAntes
            // 
            textBoxErroMedioAntes.ReadOnly = true;
            textBoxErroMedioAntes.Location = new System.Drawing.Point(176, 38);
            textBoxErroMedioAntes.Name = "textBoxErroMedioAntes";
            textBoxErroMedioAntes.Size = new System.Drawing.Size(60, 20);
            textBoxErroMedioAntes.TabIndex = 91;
            // 
            // labelErroMaximoAntes
            // 
            labelErroMaximoAntes.AutoSize = true;
            labelErroMaximoAntes.Location = new System.Drawing.Point(251, 41);
            labelErroMaximoAntes.Name = "labelErroMaximoAntes";
            labelErroMaximoAntes.TabIndex = 92;
            labelErroMaximoAntes.Text = "Erro máximo antes [%]";
            // 
            // textBoxErroMaximoAntes
            // 
            textBoxErroMaximoAntes.ReadOnly = true;
            textBoxErroMaximoAntes.Location = new System.Drawing.Point(421, 38);
            textBoxErroMaximoAntes.Name = "textBoxErroMaximoAntes";
            textBoxErroMaximoAntes.Size = new System.Drawing.Size(60, 20);
            textBoxErroMaximoAntes.TabIndex = 93;
            // 
            // labelErroMedioDepois
            // 
            labelErroMedioDepois.AutoSize = true;
            labelErroMedioDepois.Location = new System.Drawing.Point(496, 41);
            labelErroMedioDepois.Name = "labelErroMedioDepois";
            labelErroMedioDepois.TabIndex = 94;
            labelErroMedioDepois.Text = "Erro médio depois [%]";
            // 
            // textBoxErroMedioDepois
            // 
            textBoxErroMedioDepois.ReadOnly = true;
            textBoxErroMedioDepois.Location = new System.Drawing.Point(666, 38);
            textBoxErroMedioDepois.Name = "textBoxErroMedioDepois";
            textBoxErroMedioDepois.Size = new System.Drawing.Size(60, 20);
            textBoxErroMedioDepois.TabIndex = 95;
            // 
            // labelErroMaximoDepois
            // 
            labelErroMaximoDepois.AutoSize = true;
            labelErroMaximoDepois.Location = new System.Drawing.Point(741, 41);
            labelErroMaximoDepois.Name = "labelErroMaximoDepois";
            labelErroMaximoDepois.TabIndex = 96;
            labelErroMaximoDepois.Text = "Erro máximo depois [%]";
            // 
            // textBoxErroMaximoDepois
            // 
            textBoxErroMaximoDepois.ReadOnly = true;
            textBoxErroMaximoDepois.Location = new System.Drawing.Point(911, 38);
            textBoxErroMaximoDepois.Name = "textBoxErroMaximoDepois";
            textBoxErroMaximoDepois.Size = new System.Drawing.Size(60, 20);
            textBoxErroMaximoDepois.TabIndex = 97;
            // 
            // panelCalibracaoVibracao
            // 
            panelCalibracaoVibracao.Controls.Add(comboBoxEixoCalibracao);
            panelCalibracaoVibracao.Controls.Add(buttonAdicionarAquisicao);
            panelCalibracaoVibracao.Controls.Add(buttonCalcularVibracao);
            panelCalibracaoVibracao.Controls.Add(buttonGravarVibracao);
            panelCalibracaoVibracao.Controls.Add(buttonLimparVibracao);
            panelCalibracaoVibracao.Controls.Add(labelErroMedioAntes);
            panelCalibracaoVibracao.Controls.Add(textBoxErroMedioAntes);
            panelCalibracaoVibracao.Controls.Add(labelErroMaximoAntes);
            panelCalibracaoVibracao.Controls.Add(textBoxErroMaximoAntes);
            panelCalibracaoVibracao.Controls.Add(labelErroMedioDepois);
            panelCalibracaoVibracao.Controls.Add(textBoxErroMedioDepois);
            panelCalibracaoVibracao.Controls.Add(labelErroMaximoDepois);
            panelCalibracaoVibracao.Controls.Add(textBoxErroMaximoDepois);
            panelCalibracaoVibracao.Dock = System.Windows.Forms.DockStyle.Top;
            panelCalibracaoVibracao.Name = "panelCalibracaoVibracao";
            panelCalibracaoVibracao.Size = new System.Drawing.Size(992, 64);
            panelCalibracaoVibracao.TabIndex = 98;
            // 
            // dataGridViewCalibracaoVibracao
            // 
            dataGridViewCalibracaoVibracao.AllowUserToAddRows = false;
            dataGridViewCalibracaoVibracao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCalibracaoVibracao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            colunaHora,
            colunaFrequencia,
            colunaMeanToPeak,
            colunaReferenciaVibracao,
            colunaErroAntes,
            colunaDesvio,
            colunaMeanToPeakNovo,
            colunaErroDepois});
            dataGridViewCalibracaoVibracao.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridViewCalibracaoVibracao.Name = "dataGridViewCalibracaoVibracao";
            dataGridViewCalibracaoVibracao.TabIndex = 99;
            // 
            // tabPageCalibracaoVibracao
            // 
            tabPageCalibracaoVibracao.Controls.Add(dataGridViewCalibracaoVibracao);
            tabPageCalibracaoVibracao.Controls.Add(panelCalibracaoVibracao);
            tabPageCalibracaoVibracao.UseVisualStyleBackColor = true;
            tabPageCalibracaoVibracao.Location = new System.Drawing.Point(4, 22);
            tabPageCalibracaoVibracao.Name = "tabPageCalibracaoVibracao";
            tabPageCalibracaoVibracao.Size = new System.Drawing.Size(992, 718);
            tabPageCalibracaoVibracao.TabIndex = 100;
            tabPageCalibracaoVibracao.Text = "Calibração vibração";
            // 
            // tabControlGraficos
            // 
            tabControlGraficos.Controls.Add(tabPageAceleracaoTempo);
            tabControlGraficos.Controls.Add(tabPageAceleracaoFrequencia);
            tabControlGraficos.Controls.Add(tabPageVelocidadeTempo);
            tabControlGraficos.Controls.Add(tabPageVelocidadeFrequencia);
            tabControlGraficos.Controls.Add(tabPageDeslocamentoTempo);
            tabControlGraficos.Controls.Add(tabPageDeslocamentoFrequencia);
            tabControlGraficos.Controls.Add(tabPageVibracaoResultante);
            tabControlGraficos.Controls.Add(tabPageSelfTest);
            tabControlGraficos.Controls.Add(tabPageNorma);
            tabControlGraficos.Controls.Add(tabPageConvergencia);
            tabControlGraficos.Controls.Add(tabPageAmbiente);
            tabControlGraficos.Controls.Add(tabPageCalibracaoConvergencia);
            tabControlGraficos.Controls.Add(tabPageCalibracaoVibracao);
            tabControlGraficos.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlGraficos.Name = "tabControlGraficos";
            tabControlGraficos.TabIndex = 101;
            // 
            // timerLink
            // 
            timerLink.Interval = 1000;
            timerLink.Tick += new System.EventHandler(timerLink_Tick);
            // 
            // FENLAVEL
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1280, 800);
            Controls.Add(tabControlGraficos);
            Controls.Add(panelComandos);
            Controls.Add(panelCabecalho);
            Name = "FENLAVEL";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FENLAVEL";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(numericUpDownInicioFFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownFimFFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownJanelaFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownGrau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewCalibracaoConvergencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewCalibracaoVibracao)).EndInit();
            tabControlGraficos.ResumeLayout(false);
            tabPageCalibracaoVibracao.ResumeLayout(false);
            panelCalibracaoVibracao.ResumeLayout(false);
            tabPageCalibracaoConvergencia.ResumeLayout(false);
            panelCalibracaoConvergencia.ResumeLayout(false);
            tabPageAmbiente.ResumeLayout(false);
            tabPageConvergencia.ResumeLayout(false);
            tabPageNorma.ResumeLayout(false);
            tabPageSelfTest.ResumeLayout(false);
            tabPageVibracaoResultante.ResumeLayout(false);
            tabPageDeslocamentoFrequencia.ResumeLayout(false);
            flowLayoutPanelPicosDeslocamento.ResumeLayout(false);
            tabPageDeslocamentoTempo.ResumeLayout(false);
            tabPageVelocidadeFrequencia.ResumeLayout(false);
            flowLayoutPanelPicosVelocidade.ResumeLayout(false);
            tabPageVelocidadeTempo.ResumeLayout(false);
            tabPageAceleracaoFrequencia.ResumeLayout(false);
            flowLayoutPanelPicosAceleracao.ResumeLayout(false);
            tabPageAceleracaoTempo.ResumeLayout(false);
            panelComandos.ResumeLayout(false);
            groupBoxConvergencia.ResumeLayout(false);
            groupBoxVibracao.ResumeLayout(false);
            groupBoxDescarregar.ResumeLayout(false);
            groupBoxVELLAVO.ResumeLayout(false);
            panelCabecalho.ResumeLayout(false);
            groupBoxVELLAVO.PerformLayout();
            groupBoxDescarregar.PerformLayout();
            groupBoxVibracao.PerformLayout();
            groupBoxConvergencia.PerformLayout();
            panelComandos.PerformLayout();
            flowLayoutPanelPicosAceleracao.PerformLayout();
            flowLayoutPanelPicosVelocidade.PerformLayout();
            flowLayoutPanelPicosDeslocamento.PerformLayout();
            panelCalibracaoConvergencia.PerformLayout();
            panelCalibracaoVibracao.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxVELRIVIA;
        private System.Windows.Forms.PictureBox pictureBoxLogoVELLAVO;
        private System.Windows.Forms.PictureBox pictureBoxZalveMex;
        private System.Windows.Forms.Panel panelCabecalho;
        private System.Windows.Forms.Button buttonConectar;
        private System.Windows.Forms.Button buttonDesconectar;
        private System.Windows.Forms.Label labelDadosVELLAVO;
        private System.Windows.Forms.GroupBox groupBoxVELLAVO;
        private System.Windows.Forms.Button buttonDescarregarVibracao;
        private System.Windows.Forms.Button buttonDescarregarConvergencia;
        private System.Windows.Forms.CheckBox checkBoxNaoApagarDados;
        private System.Windows.Forms.GroupBox groupBoxDescarregar;
        private System.Windows.Forms.Button buttonAbrirVibracao;
        private System.Windows.Forms.CheckBox checkBoxExibirDigitos;
        private System.Windows.Forms.CheckBox checkBoxNaoRemoverDC;
        private System.Windows.Forms.CheckBox checkBoxMesmaEscala;
        private System.Windows.Forms.Label labelArquivoVibracao;
        private System.Windows.Forms.Label labelInicioFFT;
        private System.Windows.Forms.NumericUpDown numericUpDownInicioFFT;
        private System.Windows.Forms.Label labelFimFFT;
        private System.Windows.Forms.NumericUpDown numericUpDownFimFFT;
        private System.Windows.Forms.CheckBox checkBoxUsarTodoSinal;
        private System.Windows.Forms.Button buttonAtualizarFFT;
        private System.Windows.Forms.CheckedListBox checkedListBoxNormas;
        private System.Windows.Forms.ComboBox comboBoxUnidade;
        private System.Windows.Forms.Button buttonSalvarVibracaoTexto;
        private System.Windows.Forms.Button buttonSalvarGraficos;
        private System.Windows.Forms.GroupBox groupBoxVibracao;
        private System.Windows.Forms.Button buttonAbrirConvergencia;
        private System.Windows.Forms.Label labelJanelaFiltro;
        private System.Windows.Forms.NumericUpDown numericUpDownJanelaFiltro;
        private System.Windows.Forms.CheckBox checkBoxRemoverDC;
        private System.Windows.Forms.Button buttonFiltrar;
        private System.Windows.Forms.Button buttonPontosVibracao;
        private System.Windows.Forms.GroupBox groupBoxConvergencia;
        private System.Windows.Forms.CheckBox checkBoxModoCalibracao;
        private System.Windows.Forms.Panel panelComandos;
        private ZedGraph.ZedGraphControl zedGraphAceleracaoTempo;
        private System.Windows.Forms.Label labelPicosAceleracao;
        private System.Windows.Forms.TabPage tabPageAceleracaoTempo;
        private ZedGraph.ZedGraphControl zedGraphAceleracaoFrequencia;
        private System.Windows.Forms.Label labelPicoAceleracaoLongitudinal;
        private System.Windows.Forms.Label labelPicoAceleracaoTransversal;
        private System.Windows.Forms.Label labelPicoAceleracaoVertical;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPicosAceleracao;
        private System.Windows.Forms.TabPage tabPageAceleracaoFrequencia;
        private ZedGraph.ZedGraphControl zedGraphVelocidadeTempo;
        private System.Windows.Forms.Label labelPicosVelocidade;
        private System.Windows.Forms.TabPage tabPageVelocidadeTempo;
        private ZedGraph.ZedGraphControl zedGraphVelocidadeFrequencia;
        private System.Windows.Forms.Label labelPicoVelocidadeLongitudinal;
        private System.Windows.Forms.Label labelPicoVelocidadeTransversal;
        private System.Windows.Forms.Label labelPicoVelocidadeVertical;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPicosVelocidade;
        private System.Windows.Forms.TabPage tabPageVelocidadeFrequencia;
        private ZedGraph.ZedGraphControl zedGraphDeslocamentoTempo;
        private System.Windows.Forms.Label labelPicosDeslocamento;
        private System.Windows.Forms.TabPage tabPageDeslocamentoTempo;
        private ZedGraph.ZedGraphControl zedGraphDeslocamentoFrequencia;
        private System.Windows.Forms.Label labelPicoDeslocamentoLongitudinal;
        private System.Windows.Forms.Label labelPicoDeslocamentoTransversal;
        private System.Windows.Forms.Label labelPicoDeslocamentoVertical;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPicosDeslocamento;
        private System.Windows.Forms.TabPage tabPageDeslocamentoFrequencia;
        private ZedGraph.ZedGraphControl zedGraphVibracaoResultante;
        private System.Windows.Forms.Label labelPicosResultante;
        private System.Windows.Forms.TabPage tabPageVibracaoResultante;
        private ZedGraph.ZedGraphControl zedGraphSelfTest;
        private System.Windows.Forms.TabPage tabPageSelfTest;
        private ZedGraph.ZedGraphControl zedGraphNorma;
        private System.Windows.Forms.TabPage tabPageNorma;
        private ZedGraph.ZedGraphControl zedGraphConvergencia;
        private System.Windows.Forms.TabPage tabPageConvergencia;
        private ZedGraph.ZedGraphControl zedGraphAmbiente;
        private System.Windows.Forms.TabPage tabPageAmbiente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaDigitos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaValorAtual;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaReferencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaAjustado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaErro;
        private System.Windows.Forms.ComboBox comboBoxCanalCalibracao;
        private System.Windows.Forms.Label labelGrau;
        private System.Windows.Forms.NumericUpDown numericUpDownGrau;
        private System.Windows.Forms.Button buttonAdicionarLinha;
        private System.Windows.Forms.Button buttonRemoverLinha;
        private System.Windows.Forms.Button buttonCalcularConvergencia;
        private System.Windows.Forms.Button buttonGravarConvergencia;
        private System.Windows.Forms.Panel panelCalibracaoConvergencia;
        private System.Windows.Forms.DataGridView dataGridViewCalibracaoConvergencia;
        private System.Windows.Forms.TabPage tabPageCalibracaoConvergencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaHora;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaFrequencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaMeanToPeak;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaReferenciaVibracao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaErroAntes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaDesvio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaMeanToPeakNovo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunaErroDepois;
        private System.Windows.Forms.ComboBox comboBoxEixoCalibracao;
        private System.Windows.Forms.Button buttonAdicionarAquisicao;
        private System.Windows.Forms.Button buttonCalcularVibracao;
        private System.Windows.Forms.Button buttonGravarVibracao;
        private System.Windows.Forms.Button buttonLimparVibracao;
        private System.Windows.Forms.Label labelErroMedioAntes;
        private System.Windows.Forms.TextBox textBoxErroMedioAntes;
        private System.Windows.Forms.Label labelErroMaximoAntes;
        private System.Windows.Forms.TextBox textBoxErroMaximoAntes;
        private System.Windows.Forms.Label labelErroMedioDepois;
        private System.Windows.Forms.TextBox textBoxErroMedioDepois;
        private System.Windows.Forms.Label labelErroMaximoDepois;
        private System.Windows.Forms.TextBox textBoxErroMaximoDepois;
        private System.Windows.Forms.Panel panelCalibracaoVibracao;
        private System.Windows.Forms.DataGridView dataGridViewCalibracaoVibracao;
        private System.Windows.Forms.TabPage tabPageCalibracaoVibracao;
        private System.Windows.Forms.TabControl tabControlGraficos;
        private System.IO.Ports.SerialPort serialPortVELLAVO;
        private System.Windows.Forms.Timer timerLink;
    }
}
