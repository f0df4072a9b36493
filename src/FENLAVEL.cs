/*
 * Connects the designer's ZedGraph controls and labels to the static Graficos and FiltrosOperacoes
 * holders, then sends each button's work to static helpers: the serial link and device data
 * (ConexaoSerial, ComunicacaoVELLAVO), downloads, opening vibration logs with their FFT window,
 * filtering of convergence and ambient data, and calibration. State lives in static members of
 * those classes, so LOG must have loaded a file before the FFT or calibration steps read
 * LOG.Vibracao. timerLink sends a keep-alive read while connected. Every longer serial operation
 * disables it first and re-enables it afterwards only if ComunicacaoVELLAVO.VELLAVOConectado is
 * still true. Calibration coefficients are computed into form fields and later written to a
 * register position on the device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExtensionMethods;
using ZedGraph;

namespace FENLAVEL
{
    public partial class FENLAVEL : Form
    {
        /// <summary>
        /// Versões de firmware do VELLAVO aceitas por esta interface; ConexaoSerial recusa as demais.
        /// </summary>
        public static string[] firmwareVELLAVOPermitido = { "VLV 3.0", "VLV 3.1" };
        /// <summary>
        /// Versão desta interface, gravada no resumo .smdrapur.
        /// </summary>
        public static string firmwareIDE = "FENLAVEL 1.0";

        //contadores de depuração da leitura da vibração
        public static int posicao_byte_atual = 0;
        public static int posicao_byte_anterior = 0;
        public static int contador_frase_corrompida = 0;
        public static int contator_ponto_zero_na_onda = 0;
        public static int checksum_debug = 0;
        public static bool buffer_estourado = false;

        /// <summary>
        /// Result of the last buttonCalcularConvergencia_Click and null before that.
        /// buttonGravarConvergencia is enabled only after a computation that returned at least one
        /// nonzero coefficient while the device was connected.
        /// </summary>
        private double[] coeficientesConvergencia;
        /// <summary>
        /// Filled as the out argument of CalculaCoeficienteInterpolacao for the axis selected at
        /// that moment. Changing the axis disables buttonGravarVibracao, so these coefficients are
        /// never written to a different axis position.
        /// </summary>
        private double[] coeficientesVibracao;

        public FENLAVEL()
        {
            // Must run first because it creates every control that the lines below read.
            InitializeComponent();

            // Graficos keeps these as static references, so its static helpers draw on this form's
            // controls. A second instance of the form would overwrite them.
            Graficos.GraficoAceleracaoTempo = zedGraphAceleracaoTempo;
            Graficos.GraficoAceleracaoFrequencia = zedGraphAceleracaoFrequencia;
            Graficos.GraficoVelocidadeTempo = zedGraphVelocidadeTempo;
            Graficos.GraficoVelocidadeFrequencia = zedGraphVelocidadeFrequencia;
            Graficos.GraficoDeslocamentoTempo = zedGraphDeslocamentoTempo;
            Graficos.GraficoDeslocamentoFrequencia = zedGraphDeslocamentoFrequencia;
            Graficos.GraficoVibracaoResultante = zedGraphVibracaoResultante;
            Graficos.GraficoSelfTest = zedGraphSelfTest;
            Graficos.GraficoNorma = zedGraphNorma;
            Graficos.GraficoConvergencia = zedGraphConvergencia;
            Graficos.GraficoAmbiente = zedGraphAmbiente;

            // The multi-pane charts hand over their MasterPane. The norm chart hands over only its
            // single GraphPane, which ConfiguraGraficoNormaZc sets up on its own.
            Graficos.masterpane_AceleracaoTempo = zedGraphAceleracaoTempo.MasterPane;
            Graficos.masterpane_AceleracaoFrequencia = zedGraphAceleracaoFrequencia.MasterPane;
            Graficos.masterpane_VelocidadeTempo = zedGraphVelocidadeTempo.MasterPane;
            Graficos.masterpane_VelocidadeFrequencia = zedGraphVelocidadeFrequencia.MasterPane;
            Graficos.masterpane_DeslocamentoTempo = zedGraphDeslocamentoTempo.MasterPane;
            Graficos.masterpane_DeslocamentoFrequencia = zedGraphDeslocamentoFrequencia.MasterPane;
            Graficos.masterpane_VibracaoResultante = zedGraphVibracaoResultante.MasterPane;
            Graficos.masterpane_SelfTest = zedGraphSelfTest.MasterPane;
            Graficos.masterpane_Convergencia = zedGraphConvergencia.MasterPane;
            Graficos.masterpane_Ambiente = zedGraphAmbiente.MasterPane;
            Graficos.pane_NormaZc = zedGraphNorma.GraphPane;

            // Each array gives one title per stacked pane, in the order longitudinal, transversal,
            // vertical.
            string[] eixosAceleracao = { "Longitudinal [m/s²]", "Transversal [m/s²]", "Vertical [m/s²]" };
            string[] eixosVelocidade = { "Longitudinal [mm/s]", "Transversal [mm/s]", "Vertical [mm/s]" };
            string[] eixosDeslocamento = { "Longitudinal [mm]", "Transversal [mm]", "Vertical [mm]" };
            // The four charts configured here with true (acceleration, velocity and displacement
            // in time, plus the resultant) are exactly the four whose YAxisList[1] and [2]
            // atualizaFFT later moves as window bars.
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_AceleracaoTempo, Graficos.pane_AceleracaoTempo, Graficos.curve_AceleracaoTempo, zedGraphAceleracaoTempo, eixosAceleracao, true, "tempo", 12, true);
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_VelocidadeTempo, Graficos.pane_VelocidadeTempo, Graficos.curve_VelocidadeTempo, zedGraphVelocidadeTempo, eixosVelocidade, true, "tempo", 12, true);
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_DeslocamentoTempo, Graficos.pane_DeslocamentoTempo, Graficos.curve_DeslocamentoTempo, zedGraphDeslocamentoTempo, eixosDeslocamento, true, "tempo", 12, true);
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_AceleracaoFrequencia, Graficos.pane_AceleracaoFrequencia, Graficos.curve_AceleracaoFrequencia, zedGraphAceleracaoFrequencia, eixosAceleracao, false, "frequencia", 12, true);
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_VelocidadeFrequencia, Graficos.pane_VelocidadeFrequencia, Graficos.curve_VelocidadeFrequencia, zedGraphVelocidadeFrequencia, eixosVelocidade, false, "frequencia", 12, true);
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_DeslocamentoFrequencia, Graficos.pane_DeslocamentoFrequencia, Graficos.curve_DeslocamentoFrequencia, zedGraphDeslocamentoFrequencia, eixosDeslocamento, false, "frequencia", 12, true);
            // The resultant chart has one pane per quantity (acceleration, velocity, displacement)
            // instead of one pane per axis.
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_VibracaoResultante, Graficos.pane_VibracaoResultante, Graficos.curve_VibracaoResultante, zedGraphVibracaoResultante, new string[] { "Aceleração [m/s²]", "Velocidade [mm/s]", "Deslocamento [mm]" }, true, "tempo", 12, true);
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_SelfTest, Graficos.pane_SelfTest, Graficos.curve_SelfTest, zedGraphSelfTest, new string[] { "Longitudinal [dígitos]", "Transversal [dígitos]", "Vertical [dígitos]" }, false, "tempo", 12, true);
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_Convergencia, Graficos.pane_Convergencia, Graficos.curve_Convergencia, zedGraphConvergencia, new string[] { "Convergência 1 [mm]", "Convergência 2 [mm]", "Convergência 3 [mm]" }, false, "data", 12, true);
            Graficos.ConfiguraGraficosPadrao(Graficos.masterpane_Ambiente, Graficos.pane_Ambiente, Graficos.curve_Ambiente, zedGraphAmbiente, new string[] { "Temperatura [°C]", "Umidade [%]", "Tensão [V]" }, false, "data", 12, true);
            // The norm chart takes a title and a y-axis label instead of a per-pane title array.
            Graficos.ConfiguraGraficoNormaZc(Graficos.pane_NormaZc, Graficos.curve_NormaZc, zedGraphNorma, "Norma de vibração (cruzamento por zero)", "Velocidade [mm/s]");

            // Na ordem do comentário do campo: aceleração, velocidade e deslocamento, cada um
            // com longitudinal, transversal e vertical.
            FiltrosOperacoes.caixasTextosPicos = new List<System.Windows.Forms.Label> {
                labelPicoAceleracaoLongitudinal, labelPicoAceleracaoTransversal, labelPicoAceleracaoVertical,
                labelPicoVelocidadeLongitudinal, labelPicoVelocidadeTransversal, labelPicoVelocidadeVertical,
                labelPicoDeslocamentoLongitudinal, labelPicoDeslocamentoTransversal, labelPicoDeslocamentoVertical };

            // Starting the combo boxes at 0 keeps SelectedIndex from being -1 when it is read
            // later. With -1, comboBoxCanalCalibracao would give position -1 + 3 = 2, which is the
            // vertical vibration position, and comboBoxEixoCalibracao would give position -1.
            comboBoxUnidade.SelectedIndex = 0;
            comboBoxCanalCalibracao.SelectedIndex = 0;
            comboBoxEixoCalibracao.SelectedIndex = 0;

            // As abas de calibração só aparecem no modo calibração.
            tabPageCalibracaoConvergencia.HidePage();
            // checkBoxModoCalibracao_CheckedChanged shows these pages again in tabControlGraficos.
            tabPageCalibracaoVibracao.HidePage();
        }

        #region VELLAVO

        /// <summary>
        /// The limits are read and the timer started only when inicia_conexao returns true. A
        /// failed connection leaves the limits and the label unchanged.
        /// </summary>
        private void buttonConectar_Click(object sender, EventArgs e)
        {
            if (ConexaoSerial.inicia_conexao(serialPortVELLAVO))
            {
                // Os seis ajustes dos limites da convergência vêm na ordem do cabeçalho do .smdrconv.
                byte[] ajustes = ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LerAjustesLimitesConvergencia, serialPortVELLAVO);
                // Six limits of 8 bytes each need 48 bytes. A shorter reply skips the update and
                // keeps the limits already held in ComunicacaoVELLAVO.
                if (ajustes.Length >= 48)
                {
                    // Double arrays are references, so writing through this jagged array changes
                    // ComunicacaoVELLAVO's static limit arrays directly. Each of them must hold at
                    // least two elements.
                    double[][] limites = { ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1Limites, ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2Limites, ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3Limites };
                    for (int i = 0; i < 6; i++)
                    {
                        // i / 2 picks the channel and i % 2 picks the slot. For example, i = 3
                        // reads bytes 24 to 31 into Convergencia2Limites[1], and i = 4 reads bytes
                        // 32 to 39 into Convergencia3Limites[0]. BitConverter uses the machine's
                        // byte order.
                        limites[i / 2][i % 2] = BitConverter.ToDouble(ajustes, i * 8);
                    }
                }
                exibeDadosVELLAVO();
                // The keep-alive starts only after the first reads, so its ticks cannot run before
                // them.
                timerLink.Enabled = true;
            }
        }

        private void buttonDesconectar_Click(object sender, EventArgs e)
        {
            // The timer stops before the port closes, so no tick reads from a port being closed.
            timerLink.Enabled = false;
            ConexaoSerial.termina_conexao(serialPortVELLAVO);
            labelDadosVELLAVO.Text = "";
        }

        private void timerLink_Tick(object sender, EventArgs e)
        {
            // The reply is ignored. Each tick only keeps the link alive.
            ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.MantemLinkComVELLAVO, serialPortVELLAVO);
        }

        /// <summary>
        /// Builds the device summary from static fields of ComunicacaoVELLAVO. It is refreshed
        /// after connecting and after any successful register write, since the dates it shows may
        /// have changed.
        /// </summary>
        private void exibeDadosVELLAVO()
        {
            labelDadosVELLAVO.Text = "Nº de série: " + ComunicacaoVELLAVO.NumeroSerieVELLAVO
                + "\r\nFirmware: " + ComunicacaoVELLAVO.FirmwareVELLAVO
                + "\r\nSensor: " + (ComunicacaoVELLAVO.TipoSensor == 0 ? "Acelerômetro 1.5Gs" : "Geophone 4.5Hz") + " - " + ComunicacaoVELLAVO.NumeroSerieSensorVibracao
                + "\r\nFrequência de aquisição: " + ComunicacaoVELLAVO.frequenciaAquisicao + " Hz"
                + "\r\nCalibração vibração: " + ComunicacaoVELLAVO.dataCalibracaoSensorVibracao.ToString("dd/MMM/yyyy HH:mm")
                + "\r\nConvergência 1: " + ComunicacaoVELLAVO.NumeroSerieConvergencia1 + " - " + ComunicacaoVELLAVO.dataCalibracaoConvergencia1.ToString("dd/MMM/yyyy HH:mm")
                + "\r\nConvergência 2: " + ComunicacaoVELLAVO.NumeroSerieConvergencia2 + " - " + ComunicacaoVELLAVO.dataCalibracaoConvergencia2.ToString("dd/MMM/yyyy HH:mm")
                + "\r\nConvergência 3: " + ComunicacaoVELLAVO.NumeroSerieConvergencia3 + " - " + ComunicacaoVELLAVO.dataCalibracaoConvergencia3.ToString("dd/MMM/yyyy HH:mm")
                + "\r\nTermo-higrômetro: " + ComunicacaoVELLAVO.NumeroSerieTermoHigrometro + " - " + ComunicacaoVELLAVO.dataCalibracaoTermoHigrometro.ToString("dd/MMM/yyyy HH:mm")
                + "\r\nCalibração tensão: " + ComunicacaoVELLAVO.dataCalibracaoTensao.ToString("dd/MMM/yyyy HH:mm");
        }

        #endregion

        #region Descarregar

        private void buttonDescarregarVibracao_Click(object sender, EventArgs e)
        {
            timerLink.Enabled = false;
            // The && operator short-circuits. The self-test is requested only if the period
            // download succeeds, and the digits are downloaded only if both succeed.
            if (VibracoesAnalise.DescarregarPeriodoApuracao(serialPortVELLAVO) && VibracoesAnalise.DescarregarSelfTest(serialPortVELLAVO))
            {
                // timerLink is passed in, so the download routine can manage the link itself
                // during the transfer.
                VibracoesAnalise.DescarregarDigitosVibracao(serialPortVELLAVO, checkBoxNaoApagarDados.Checked, timerLink);
            }
            // Re-enabled only if the device is still connected. A transfer that dropped the link
            // leaves the timer off.
            timerLink.Enabled = ComunicacaoVELLAVO.VELLAVOConectado;
        }

        private void buttonDescarregarConvergencia_Click(object sender, EventArgs e)
        {
            timerLink.Enabled = false;
            // Same timer handling as the vibration download, with no preliminary steps.
            ConvergenciaAmbienteAnalise.DescarregarDigitosConvergenciaAmbiente(serialPortVELLAVO, checkBoxNaoApagarDados.Checked, timerLink);
            timerLink.Enabled = ComunicacaoVELLAVO.VELLAVOConectado;
        }

        #endregion

        #region Vibração

        private void buttonAbrirVibracao_Click(object sender, EventArgs e)
        {
            // The bool result of abreVibracao is only used by buttonAdicionarAquisicao_Click.
            abreVibracao();
        }

        /// <summary>
        /// Returns false when the loader declines, or when it throws InvalidDataException after the
        /// message is shown. Any other exception propagates to the caller. On success it refreshes
        /// the time charts, the peak labels, the FFT window and spectra, and the norm chart, in
        /// that order.
        /// </summary>
        private bool abreVibracao()
        {
            try
            {
                // Both check boxes go to the loader unchanged. They are read only at the moment a
                // file is opened.
                if (!LOG.carregar_dados_vibracao(checkBoxExibirDigitos.Checked, checkBoxNaoRemoverDC.Checked))
                {
                    return false;
                }
            }
            catch (InvalidDataException ex)
            {
                // Only InvalidDataException is turned into a message box.
                MessageBox.Show(ex.Message, "Arquivo inválido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The frequency charts are left out here because atualizaFFT refreshes them after the
            // spectra are computed.
            ZedGraphControl[] graficos = { zedGraphAceleracaoTempo, zedGraphVelocidadeTempo, zedGraphDeslocamentoTempo, zedGraphVibracaoResultante, zedGraphSelfTest };
            foreach (ZedGraphControl grafico in graficos)
            {
                // AxisChange recomputes the scales from the newly loaded curves before the shared
                // limits are reset.
                grafico.AxisChange();
            }
            // The pane list and the graficos array must stay in the same order, since they are
            // paired one to one.
            Graficos.ResetarGraficosLimitesEixos(new List<GraphPane[]> { Graficos.pane_AceleracaoTempo, Graficos.pane_VelocidadeTempo, Graficos.pane_DeslocamentoTempo, Graficos.pane_VibracaoResultante, Graficos.pane_SelfTest },
                graficos, checkBoxMesmaEscala.Checked, new double[] { 0, 0 });

            // Shows only the file name, without its folder, and the record time to the second.
            labelArquivoVibracao.Text = Path.GetFileName(LOG.Vibracao.nomeArquivoVibracaoAberto) + "\r\n" + LOG.Vibracao.TimeRegistroVibracao.ToString("dd/MMM/yyyy HH:mm:ss");
            // Each label joins the three textoPico strings into one line, and each string ends in
            // padding spaces.
            labelPicosAceleracao.Text = textoPico("Longitudinal", LOG.Vibracao.maxLongitudinalAcelValue, LOG.Vibracao.maxLongitudinalAcelTime, "m/s²")
                + textoPico("Transversal", LOG.Vibracao.maxTransversalAcelValue, LOG.Vibracao.maxTransversalAcelTime, "m/s²")
                + textoPico("Vertical", LOG.Vibracao.maxVerticalAcelValue, LOG.Vibracao.maxVerticalAcelTime, "m/s²");
            labelPicosVelocidade.Text = textoPico("Longitudinal", LOG.Vibracao.maxLongitudinalVelValue, LOG.Vibracao.maxLongitudinalVelTime, "mm/s")
                + textoPico("Transversal", LOG.Vibracao.maxTransversalVelValue, LOG.Vibracao.maxTransversalVelTime, "mm/s")
                + textoPico("Vertical", LOG.Vibracao.maxVerticalVelValue, LOG.Vibracao.maxVerticalVelTime, "mm/s");
            labelPicosDeslocamento.Text = textoPico("Longitudinal", LOG.Vibracao.maxLongitudinalDeslValue, LOG.Vibracao.maxLongitudinalDeslTime, "mm")
                + textoPico("Transversal", LOG.Vibracao.maxTransversalDeslValue, LOG.Vibracao.maxTransversalDeslTime, "mm")
                + textoPico("Vertical", LOG.Vibracao.maxVerticalDeslValue, LOG.Vibracao.maxVerticalDeslTime, "mm");
            labelPicosResultante.Text = textoPico("Aceleração", LOG.Vibracao.maxResultanteAcelValue, LOG.Vibracao.maxResultanteAcelTime, "m/s²")
                + textoPico("Velocidade", LOG.Vibracao.maxResultanteVelValue, LOG.Vibracao.maxResultanteVelTime, "mm/s")
                + textoPico("Deslocamento", LOG.Vibracao.maxResultanteDeslValue, LOG.Vibracao.maxResultanteDeslTime, "mm");

            // A janela da FFT começa nas barras que a abertura do arquivo posicionou.
            numericUpDownInicioFFT.Value = (decimal)Graficos.pane_AceleracaoTempo[0].YAxisList[1].Cross;
            // Assigning Value outside the control's Minimum..Maximum throws, so the control ranges
            // must cover the positions set when the file was opened.
            numericUpDownFimFFT.Value = (decimal)Graficos.pane_AceleracaoTempo[0].YAxisList[2].Cross;
            // The button is enabled only once a file is loaded, since atualizaFFT reads
            // LOG.Vibracao.tempoVetorVibracao.
            buttonAtualizarFFT.Enabled = true;
            atualizaFFT();
            desenhaNormas();
            return true;
        }

        /// <summary>
        /// Prints value and time with three decimals in the current culture. For example,
        /// ("Vertical", 1.23456, 0.5, "mm/s") gives "Vertical: 1.235 mm/s @ 0.500 s" followed by
        /// six spaces.
        /// </summary>
        private static string textoPico(string eixo, double valor, double tempo, string unidade)
        {
            return eixo + ": " + valor.ToString("0.000") + " " + unidade + " @ " + tempo.ToString("0.000") + " s      ";
        }

        private void buttonAtualizarFFT_Click(object sender, EventArgs e)
        {
            atualizaFFT();
        }

        /// <summary>
        /// Move as barras da janela nos gráficos no tempo e calcula a FFT dos pontos entre elas.
        /// </summary>
        private void atualizaFFT()
        {
            // Times come from the two controls, and nothing here checks that inicio is less than
            // fim.
            double inicio = (double)numericUpDownInicioFFT.Value;
            double fim = (double)numericUpDownFimFFT.Value;
            foreach (GraphPane[] panes in new[] { Graficos.pane_AceleracaoTempo, Graficos.pane_VelocidadeTempo, Graficos.pane_DeslocamentoTempo, Graficos.pane_VibracaoResultante })
            {
                foreach (GraphPane pane in panes)
                {
                    // Every pane of the four time charts gets the same two bars, so all of them
                    // show the same window.
                    pane.YAxisList[1].Cross = inicio;
                    pane.YAxisList[2].Cross = fim;
                }
            }
            // Set before AtualizaFFT because that call reads this static flag.
            FiltrosOperacoes.usarTodoSinalParaRemoverDC = checkBoxUsarTodoSinal.Checked;
            // The window becomes sample indices: the first time >= inicio and the last time <=
            // fim. With samples every 0.001 s from 0, inicio = 0.0015 and fim = 0.0045 give 2 and
            // 4. A start beyond the last sample, or an end before the first, gives -1, which is
            // passed on as is.
            FiltrosOperacoes.AtualizaFFT(LOG.Vibracao.tempoVetorVibracao.FindIndex(t => t >= inicio), LOG.Vibracao.tempoVetorVibracao.FindLastIndex(t => t <= fim));

            foreach (ZedGraphControl grafico in new[] { zedGraphAceleracaoTempo, zedGraphVelocidadeTempo, zedGraphDeslocamentoTempo, zedGraphVibracaoResultante,
                zedGraphAceleracaoFrequencia, zedGraphVelocidadeFrequencia, zedGraphDeslocamentoFrequencia })
            {
                // The time charts are redrawn for the moved bars and the frequency charts for the
                // new spectra.
                grafico.AxisChange();
                grafico.Invalidate();
            }
        }

        private void checkedListBoxNormas_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // PlotaCurvaNormaZc tem um estilo de linha para no máximo cinco normas.
            if (e.NewValue == CheckState.Checked && checkedListBoxNormas.CheckedItems.Count >= 5)
            {
                // Changing NewValue cancels the check, so the box stays unchecked.
                e.NewValue = CheckState.Unchecked;
            }
            // ItemCheck chega antes da mudança; o gráfico é refeito depois dela.
            BeginInvoke(new Action(desenhaNormas));
        }

        /// <summary>
        /// Sends the text of every checked item. Cast&lt;string&gt; throws if an item is not a
        /// string. It also runs after a file opens and after every ItemCheck, including refused
        /// ones.
        /// </summary>
        private void desenhaNormas()
        {
            Graficos.PlotaCurvaNormaZc(Graficos.pane_NormaZc, Graficos.curve_NormaZc, zedGraphNorma, checkedListBoxNormas.CheckedItems.Cast<string>().ToArray());
            zedGraphNorma.AxisChange();
            zedGraphNorma.Invalidate();
        }

        private void buttonSalvarVibracaoTexto_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialogo = new SaveFileDialog();
            dialogo.Filter = "Arquivo de texto|*.txt";
            dialogo.Title = "Salvar vibração como texto";
            // The start folder sits under the user's Documents folder.
            dialogo.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\VELLAVO\LOGs\Vibracao";
            if (dialogo.ShowDialog() == DialogResult.OK)
            {
                // The unit is passed as the combo box's display text, not its index.
                VibracoesAnalise.SalvarAquivoVibracao(comboBoxUnidade.Text, dialogo.FileName);
            }
        }

        private void buttonSalvarGraficos_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialogo = new FolderBrowserDialog();
            dialogo.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\VELLAVO\LOGs";
            dialogo.Description = "Selecione a pasta para salvar os gráficos";
            if (dialogo.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The trailing backslash lets each base name below be appended directly. The names are
            // passed without an extension.
            string pasta = dialogo.SelectedPath + "\\";
            string[] eixos = { "Longitudinal", "Transversal", "Vertical" };
            // Only the three time charts are saved with redimensionar set to true.
            salvaGrafico(zedGraphAceleracaoTempo, Graficos.masterpane_AceleracaoTempo, Graficos.pane_AceleracaoTempo, eixos, pasta + "AceleracaoTempo", true);
            salvaGrafico(zedGraphVelocidadeTempo, Graficos.masterpane_VelocidadeTempo, Graficos.pane_VelocidadeTempo, eixos, pasta + "VelocidadeTempo", true);
            salvaGrafico(zedGraphDeslocamentoTempo, Graficos.masterpane_DeslocamentoTempo, Graficos.pane_DeslocamentoTempo, eixos, pasta + "DeslocamentoTempo", true);
            salvaGrafico(zedGraphAceleracaoFrequencia, Graficos.masterpane_AceleracaoFrequencia, Graficos.pane_AceleracaoFrequencia, eixos, pasta + "AceleracaoFrequencia", false);
            salvaGrafico(zedGraphVelocidadeFrequencia, Graficos.masterpane_VelocidadeFrequencia, Graficos.pane_VelocidadeFrequencia, eixos, pasta + "VelocidadeFrequencia", false);
            salvaGrafico(zedGraphDeslocamentoFrequencia, Graficos.masterpane_DeslocamentoFrequencia, Graficos.pane_DeslocamentoFrequencia, eixos, pasta + "DeslocamentoFrequencia", false);
            salvaGrafico(zedGraphVibracaoResultante, Graficos.masterpane_VibracaoResultante, Graficos.pane_VibracaoResultante, new string[] { "Aceleração", "Velocidade", "Deslocamento" }, pasta + "Resultante", false);
            salvaGrafico(zedGraphSelfTest, Graficos.masterpane_SelfTest, Graficos.pane_SelfTest, eixos, pasta + "SelfTest", false);
            salvaGrafico(zedGraphConvergencia, Graficos.masterpane_Convergencia, Graficos.pane_Convergencia, new string[] { "Convergência 1", "Convergência 2", "Convergência 3" }, pasta + "Convergencia", false);
            salvaGrafico(zedGraphAmbiente, Graficos.masterpane_Ambiente, Graficos.pane_Ambiente, new string[] { "Temperatura", "Umidade", "Tensão" }, pasta + "Ambiente", false);
            // The norm chart has its own save routine with the same 160 by 120 size and font 12.
            Graficos.salvarGraficoVibracaoNorma(zedGraphNorma, Graficos.pane_NormaZc, 160, 120, 12, pasta + "Norma", 7, 2);
        }

        /// <summary>
        /// The last argument repeats the { 0, 0 } that abreVibracao passes to
        /// ResetarGraficosLimitesEixos.
        /// </summary>
        private static void salvaGrafico(ZedGraphControl grafico, MasterPane masterPane, GraphPane[] panes, string[] nomes, string arquivo, bool redimensionar)
        {
            // Figura de 160 x 120 mm, fonte 12, linhas e eixos com espessura 2.
            Graficos.salvarGraficos3Panes(grafico, masterPane, panes, 160, 120, 12, nomes, arquivo, 2, 2, redimensionar, new double[] { 0, 0 });
        }

        #endregion

        #region Convergência e ambiente

        private void buttonAbrirConvergencia_Click(object sender, EventArgs e)
        {
            // When loading returns false, the filter limit and the charts stay unchanged.
            if (LOG.carregar_dados_convergencia_ambiente())
            {
                // Lowering Maximum below the current Value makes NumericUpDown clamp Value, so the
                // window never exceeds what the file allows.
                numericUpDownJanelaFiltro.Maximum = LOG.ConvergenciaAmbiente.limitePontosJanelaFiltro;
                // O filtro é aplicado logo ao abrir para preencher as listas Plotado.
                filtraConvergenciaAmbiente();
            }
        }

        private void buttonFiltrar_Click(object sender, EventArgs e)
        {
            filtraConvergenciaAmbiente();
        }

        /// <summary>
        /// The same window size filters both data sets, but DC removal applies only to convergence.
        /// Both filters run before either chart is refreshed.
        /// </summary>
        private void filtraConvergenciaAmbiente()
        {
            FiltrosOperacoes.FiltrarConvergencia((int)numericUpDownJanelaFiltro.Value, checkBoxRemoverDC.Checked);
            FiltrosOperacoes.FiltrarAmbiente((int)numericUpDownJanelaFiltro.Value);
            foreach (ZedGraphControl grafico in new[] { zedGraphConvergencia, zedGraphAmbiente })
            {
                grafico.AxisChange();
                grafico.Invalidate();
            }
        }

        private void buttonPontosVibracao_Click(object sender, EventArgs e)
        {
            // The points must be separated before they are plotted on the convergence chart.
            LOG.separaPontosVibracaoParaConvergencia();
            Graficos.PlotarPontosVibracaoNaConvergencia(checkBoxRemoverDC.Checked, true);
            // Only Invalidate is called, so the convergence scale stays as last computed by
            // AxisChange.
            zedGraphConvergencia.Invalidate();
        }

        #endregion

        #region Calibração

        private void checkBoxModoCalibracao_CheckedChanged(object sender, EventArgs e)
        {
            // The static flag is set before the pages change, so other code that reads
            // Calibracao.modoCalibracao sees the new mode.
            Calibracao.modoCalibracao = checkBoxModoCalibracao.Checked;
            foreach (TabPage pagina in new[] { tabPageCalibracaoConvergencia, tabPageCalibracaoVibracao })
            {
                if (Calibracao.modoCalibracao)
                {
                    pagina.ShowPageInTabControl(tabControlGraficos);
                }
                else
                {
                    pagina.HidePage();
                }
            }
        }

        private void buttonAdicionarLinha_Click(object sender, EventArgs e)
        {
            dataGridViewCalibracaoConvergencia.Rows.Add();
        }

        private void buttonRemoverLinha_Click(object sender, EventArgs e)
        {
            // The guard avoids RemoveAt(-1) on an empty grid. Rows are always removed from the
            // end.
            if (dataGridViewCalibracaoConvergencia.RowCount > 0)
            {
                dataGridViewCalibracaoConvergencia.Rows.RemoveAt(dataGridViewCalibracaoConvergencia.RowCount - 1);
            }
        }

        private void buttonCalcularConvergencia_Click(object sender, EventArgs e)
        {
            // The whole convergence grid and the integer value of numericUpDownGrau are passed in.
            coeficientesConvergencia = Calibracao.CalibracaoOnlineConvergencia.CalculaCoeficienteInterpolacao(dataGridViewCalibracaoConvergencia, (int)numericUpDownGrau.Value);
            // Uma falha devolve só zeros, que não são gravados.
            buttonGravarConvergencia.Enabled = ComunicacaoVELLAVO.VELLAVOConectado && coeficientesConvergencia.Any(c => c != 0);
        }

        private void buttonGravarConvergencia_Click(object sender, EventArgs e)
        {
            // Convergência 1 a 3, temperatura, umidade e tensão são as posições 3 a 8 do registro.
            gravaCoeficientes(comboBoxCanalCalibracao.SelectedIndex + 3, coeficientesConvergencia);
        }

        /// <summary>
        /// Writes one register position with the timer paused. On success it refreshes the device
        /// summary, and the timer comes back only if the link is still up.
        /// </summary>
        private void gravaCoeficientes(int posicao, double[] coeficientes)
        {
            timerLink.Enabled = false;
            // Positions 0 to 2 are vibration axes and 3 to 8 come from comboBoxCanalCalibracao.
            // For example, channel index 2 gives position 5.
            if (ComunicacaoVELLAVO.AlterarRegistro(posicao, coeficientes, serialPortVELLAVO))
            {
                exibeDadosVELLAVO();
            }
            timerLink.Enabled = ComunicacaoVELLAVO.VELLAVOConectado;
        }

        private void buttonAdicionarAquisicao_Click(object sender, EventArgs e)
        {
            // Stops when opening fails or is declined, so nothing is appended and all the lists
            // keep equal lengths.
            if (!abreVibracao())
            {
                return;
            }
            // CalculaPicos altera o vetor que recebe, por isso cada eixo vai como cópia.
            adicionaPicos(LOG.Vibracao.LongitudinalDigitos, Calibracao.CalibracaoOnlineVibracao.FrequenciaMediaLogitudinal, Calibracao.CalibracaoOnlineVibracao.LongitudinalPicoSuperiorMediaDigitos,
                Calibracao.CalibracaoOnlineVibracao.LongitudinalPicoInferiorMediaDigitos, Calibracao.CalibracaoOnlineVibracao.LongitudinalMeanToPeakDigitos, Calibracao.CalibracaoOnlineVibracao.LongitudinalMeanToPeakDigitosStd);
            adicionaPicos(LOG.Vibracao.TransversalDigitos, Calibracao.CalibracaoOnlineVibracao.FrequenciaMediaTransversal, Calibracao.CalibracaoOnlineVibracao.TransversalPicoSuperiorMediaDigitos,
                Calibracao.CalibracaoOnlineVibracao.TransversalPicoInferiorMediaDigitos, Calibracao.CalibracaoOnlineVibracao.TransversalMeanToPeakDigitos, Calibracao.CalibracaoOnlineVibracao.TransversalMeanToPeakDigitosStd);
            adicionaPicos(LOG.Vibracao.VerticalDigitos, Calibracao.CalibracaoOnlineVibracao.FrequenciaMediaVertical, Calibracao.CalibracaoOnlineVibracao.VerticalPicoSuperiorMediaDigitos,
                Calibracao.CalibracaoOnlineVibracao.VerticalPicoInferiorMediaDigitos, Calibracao.CalibracaoOnlineVibracao.VerticalMeanToPeakDigitos, Calibracao.CalibracaoOnlineVibracao.VerticalMeanToPeakDigitosStd);
            // Appended after the three axes, so index k in every list describes the same
            // acquisition.
            Calibracao.CalibracaoOnlineVibracao.TimeAquisicao.Add(LOG.Vibracao.TimeRegistroVibracao);
            // Only the selected axis is shown, but all three axes were appended.
            Calibracao.CalibracaoOnlineVibracao.atualizaTabelaVibracao(dataGridViewCalibracaoVibracao, comboBoxEixoCalibracao.SelectedIndex);
        }

        /// <summary>
        /// Appends the five results of CalculaPicos to five parallel lists of one axis. The time
        /// vector comes from LOG.Vibracao and must match the digit vector sample for sample.
        /// </summary>
        private static void adicionaPicos(List<double> digitos, List<double> frequencia, List<double> picoSuperior, List<double> picoInferior, List<double> meanToPeak, List<double> meanToPeakStd)
        {
            double frequenciaMedia, mediaPicosSuperior, mediaPicosInferior, meanToPeakMedio, meanToPeakDesvio;
            FiltrosOperacoes.CalculaPicos(digitos.ToArray(), LOG.Vibracao.tempoVetorVibracao.ToArray(), out frequenciaMedia, out mediaPicosSuperior, out mediaPicosInferior, out meanToPeakMedio, out meanToPeakDesvio);
            frequencia.Add(frequenciaMedia);
            picoSuperior.Add(mediaPicosSuperior);
            picoInferior.Add(mediaPicosInferior);
            meanToPeak.Add(meanToPeakMedio);
            meanToPeakStd.Add(meanToPeakDesvio);
        }

        private void comboBoxEixoCalibracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            Calibracao.CalibracaoOnlineVibracao.atualizaTabelaVibracao(dataGridViewCalibracaoVibracao, comboBoxEixoCalibracao.SelectedIndex);
            // The table now shows another axis, so coefficients computed for the previous one must
            // not be written.
            buttonGravarVibracao.Enabled = false;
        }

        private void buttonCalcularVibracao_Click(object sender, EventArgs e)
        {
            // CalculaCoeficienteInterpolacao runs first in the && expression, so the error text
            // boxes update even when the device is disconnected. Only the Gravar button depends on
            // the connection.
            buttonGravarVibracao.Enabled = Calibracao.CalibracaoOnlineVibracao.CalculaCoeficienteInterpolacao(dataGridViewCalibracaoVibracao, textBoxErroMedioAntes, textBoxErroMaximoAntes,
                textBoxErroMedioDepois, textBoxErroMaximoDepois, comboBoxEixoCalibracao.SelectedIndex, out coeficientesVibracao) && ComunicacaoVELLAVO.VELLAVOConectado;
        }

        private void buttonGravarVibracao_Click(object sender, EventArgs e)
        {
            // Longitudinal, transversal e vertical são as posições 0 a 2 do registro.
            gravaCoeficientes(comboBoxEixoCalibracao.SelectedIndex, coeficientesVibracao);
        }

        private void buttonLimparVibracao_Click(object sender, EventArgs e)
        {
            // Clears the accumulated acquisitions and the grid. coeficientesVibracao keeps its old
            // value, but buttonGravarVibracao stays disabled until the next computation.
            Calibracao.CalibracaoOnlineVibracao.clearDados();
            dataGridViewCalibracaoVibracao.Rows.Clear();
            buttonGravarVibracao.Enabled = false;
        }

        #endregion
    }
}
