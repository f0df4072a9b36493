/*
 * Loads encrypted vibration and convergence/ambient log files into static lists and draws them on
 * the shared ZedGraph curves held by Graficos. A load starts with a file dialog, then decrypts the
 * file through Criptografar and decodes the 5120-byte system register with AvaliaPacoteRegistro.
 * The register has to be decoded first, because the sensor type and acquisition frequency it
 * stores steer the later processing. The payload then goes to the analysis routines, and the
 * results are filtered, integrated or derived, and plotted. All state lives in static fields of
 * the nested Vibracao and ConvergenciaAmbiente classes and of ComunicacaoVELLAVO. Each load
 * empties its lists first and then refills them, so a later load replaces the results of an
 * earlier one.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Linq;

namespace FENLAVEL
{
    /// <summary>
    /// Every member is static and reports its results only through static fields, so the last load
    /// to run decides what the rest of the program sees.
    /// </summary>
    public class LOG
    {
        /// <summary>
        /// Empties every vibration list filled during a vibration load, so data from two files
        /// cannot mix. Clear keeps the same list objects. It does not reset the scalar peak fields,
        /// the Zc maximum fields, TimeRegistroVibracao, TensaoBateria or the FFT lists. Those keep
        /// their old values until something overwrites them.
        /// </summary>
        public static void ClearLogVibracao()
        {
            #region log de dados de vibração
            
            // dados após filtragem
            Vibracao.Longitudinal.Clear();//- dados do eixo longitudinal
            Vibracao.Transversal.Clear();//- dados do eixo transversal
            Vibracao.Vertical.Clear();//- dados do eixo vertical
            Vibracao.LongitudinalDigitos.Clear();//- dados dos digitos do eixo longitudinal
            Vibracao.TransversalDigitos.Clear();//- dados dos digitos do eixo transversal
            Vibracao.VerticalDigitos.Clear();//- dados dos digitos do eixo vertical

            Vibracao.LongitudinalAcel.Clear();//- dados de aceleração do eixo Longitudinal
            Vibracao.TransversalAcel.Clear();//- dados de aceleração do eixo Transversal
            Vibracao.VerticalAcel.Clear();//- dados de aceleração do eixo Vertical
            Vibracao.LongitudinalVel.Clear();//- dados de velocidade do eixo Longitudinal
            Vibracao.TransversalVel.Clear();//- dados de velocidade do eixo Transversal
            Vibracao.VerticalVel.Clear();//- dados de velocidade do eixo Vertical
            Vibracao.LongitudinalDesl.Clear();//- dados de deslocamento do eixo Longitudinal
            Vibracao.TransversalDesl.Clear();//- dados de deslocamento do eixo Transversal
            Vibracao.VerticalDesl.Clear();//- dados de deslocamento no eixo Vertical

            Vibracao.VibracaoResultanteAcel.Clear();//- aceleração resultante dos três eixos
            Vibracao.VibracaoResultanteVel.Clear();//- velocidade resultante dos três eixos
            Vibracao.VibracaoResultanteDesl.Clear();//- deslocamento resultante dos três eixos
            Vibracao.tempoVetorVibracao.Clear();//tempo em que são mensurados os dados

            //dados do selftest
            Vibracao.SelfTestLongitudinal.Clear(); //- dados do self test do eixo longitudinal
            Vibracao.SelfTestTransversal.Clear();  //- dados do self test do eixo transversal
            Vibracao.SelfTestVertical.Clear(); //- dados do self test do eixo vertical
            Vibracao.SelfTestLongitudinalDigitos.Clear(); //- dados dos digitos do self test do eixo longitudinal
            Vibracao.SelfTestTransversalDigitos.Clear();  //- dados dos digitos do self test do eixo transversal
            Vibracao.SelfTestVerticalDigitos.Clear(); //- dados dos digitos do self test do eixo vertical
            Vibracao.tempoVetorSelfTest.Clear();//- tempo que serão plotados o grafico do self test.

            //resultados de ZC
            Vibracao.frequenciaZcLongitudinal.Clear();
            Vibracao.magnitudeZcLongitudinal.Clear();
            Vibracao.frequenciaZcTransversal.Clear();
            Vibracao.magnitudeZcTransversal.Clear();
            Vibracao.frequenciaZcVertical.Clear();
            Vibracao.magnitudeZcVertical.Clear();

            Vibracao.integracaoLongitudinalZc.Clear();
            Vibracao.integracaoTransversalZc.Clear();
            Vibracao.integracaotoVerticalZc.Clear();

            #endregion
        }

        /// <summary>
        /// Runs once before the per-file loop in carregar_dados_convergencia_ambiente, so data from
        /// all the selected files builds up in the same lists. It also empties pontosVibracaoTime
        /// and XLDataPontosVibracao. Loading convergence files therefore discards any vibration
        /// points chosen earlier with separaPontosVibracaoParaConvergencia. To keep those points,
        /// pick them after this load. DataInicialDados, DataFinalDados and the stored file name are
        /// not reset here.
        /// </summary>
        public static void ClearLogConvergenciaAmbiente()
        {
            #region dados de ambiente e convergência
            ConvergenciaAmbiente.Convergencia1.Clear();//- dados de convergência no eixo 1 (longitudinal)
            ConvergenciaAmbiente.Convergencia1Time.Clear();//- dados de convergência no eixo 1 (longitudinal)
            ConvergenciaAmbiente.Convergencia2.Clear();//- dados de convergência no eixo 2
            ConvergenciaAmbiente.Convergencia2Time.Clear();//- dados de convergência no eixo 2
            ConvergenciaAmbiente.Convergencia3.Clear();//- dados de convergência no eixo 3
            ConvergenciaAmbiente.Convergencia3Time.Clear();//- dados de convergência no eixo 3
            ConvergenciaAmbiente.Temperatura.Clear();//- dados de temperatura
            ConvergenciaAmbiente.TemperaturaTime.Clear();//- dados de temperatura
            ConvergenciaAmbiente.Umidade.Clear();//- dados de umidade relativa do ar
            ConvergenciaAmbiente.UmidadeTime.Clear();//- dados de umidade relativa do ar
            ConvergenciaAmbiente.Tensao.Clear();//- dados de tensão do sistema
            ConvergenciaAmbiente.TensaoTime.Clear();
            ConvergenciaAmbiente.Convergencia1Plotado.Clear();
            ConvergenciaAmbiente.Convergencia2Plotado.Clear();
            ConvergenciaAmbiente.Convergencia3Plotado.Clear();
            ConvergenciaAmbiente.Convergencia1Digitos.Clear();//- dados de convergência no eixo 1 (longitudinal)
            ConvergenciaAmbiente.Convergencia2Digitos.Clear();//- dados de convergência no eixo 2
            ConvergenciaAmbiente.Convergencia3Digitos.Clear();//- dados de convergência no eixo 3
            ConvergenciaAmbiente.TemperaturaDigitos.Clear();//- dados de temperatura
            ConvergenciaAmbiente.UmidadeDigitos.Clear();//- dados de umidade relativa do ar
            ConvergenciaAmbiente.TensaoDigitos.Clear();//- dados de tensão do sistema
            // The single time list shared by all six Digitos series is cleared with them, so the
            // seven lists start the same length.
            ConvergenciaAmbiente.ConvergenciaAmbienteDigitosTime.Clear();
            // These two parallel lists are filled by separaPontosVibracaoParaConvergencia, so
            // calling this method throws away the vibration points picked earlier.
            ConvergenciaAmbiente.pontosVibracaoTime.Clear();//- pontos de vibração para rastreamento durante a análise de convergência
            ConvergenciaAmbiente.XLDataPontosVibracao.Clear();
            // The calibration-date lists run parallel to the value and time lists of the same
            // series, and the time sort later reorders all three together.
            ConvergenciaAmbiente.dataCalibracaoConvergencia1.Clear();//- para guardar as datas das calibrações do arquivo aberto
            ConvergenciaAmbiente.dataCalibracaoConvergencia2.Clear();
            ConvergenciaAmbiente.dataCalibracaoConvergencia3.Clear();
            ConvergenciaAmbiente.dataCalibracaoTermoHigrometroTemperatura.Clear();
            ConvergenciaAmbiente.dataCalibracaoTermoHigrometroUmidade.Clear();
            ConvergenciaAmbiente.dataCalibracaoTensao.Clear();
            #endregion
        }

        /// <summary>
        /// Empties the FFT result lists and the frequency axis they share. No method in this file
        /// calls it, and it leaves the picoFFT… scalar fields as they were.
        /// </summary>
        public static void ClearDadosFFT()
        {
            #region log de Dados da FFT
            Vibracao.FFTLongitudinalAcel.Clear();//- dados da fft da aceleração do eixo Longitudinal
            Vibracao.FFTTransversalAcel.Clear();//- dados da fft da aceleração do eixo Transversal
            Vibracao.FFTVerticalAcel.Clear();//- dados da fft da aceleração do eixo Vertical

            Vibracao.FFTLongitudinalVel.Clear();//- dados da fft da velocidade do eixo Longitudinal
            Vibracao.FFTTransversalVel.Clear();//- dados da fft da velocidade do eixo Transversal
            Vibracao.FFTVerticalVel.Clear();//- dados da fft da velocidade do eixo Vertical

            Vibracao.FFTLongitudinalDesl.Clear();//- dados da fft do deslocamento do eixo longitudinal
            Vibracao.FFTTransversalDesl.Clear();//- dados da fft do deslocamento do eixo transversal
            Vibracao.FFTVerticalDesl.Clear();//- dados da fft do deslocamento do eixo vertical

            // FFTFrequencia is the common x axis, so it is cleared together with the nine
            // magnitude lists to keep their lengths matched.
            Vibracao.FFTFrequencia.Clear();//- frequência relativa a cada dado de fft
            #endregion
        }

        /// <summary>
        /// Lets the user pick one .smdrvib file under Documents\VELLAVO\LOGs\Vibracao. Returns false
        /// on cancel. The file name is stored only after the analysis returns without an exception.
        /// </summary>
        public static bool carregar_dados_vibracao(bool exibirDigitos, bool naoRemoverDC)
        {   
            //abertura do diretório
            string pasta = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            //cria o caminho
            pasta = pasta + @"\VELLAVO" + @"\LOGs" + @"\Vibracao";

            // The dialog allows a single selection, unlike the multi-file dialogs further down,
            // because one vibration record is analysed at a time.
            OpenFileDialog fileToOpen = new OpenFileDialog();
            fileToOpen.Filter = "Arquivos de Vibração|" + "*.smdrvib";
            fileToOpen.Title = "Selecione o Arquivo com Dados de Vibração";
            // The starting folder is built from the user's Documents path. If it does not exist,
            // the dialog falls back to its own default folder.
            fileToOpen.InitialDirectory = pasta;

            // Cancel returns false without touching any static list. On OK the file is processed
            // with plotarGraficos set to true. Nothing here catches errors, so any exception from
            // the analysis reaches the caller.
            if (fileToOpen.ShowDialog() == DialogResult.OK)
            {
                // The two flags are passed through unchanged: exibirDigitos decides which input
                // lists get plotted, and naoRemoverDC decides one argument of the moving-average
                // filter.
                analisaArquivoVibracao(fileToOpen.FileName, true, exibirDigitos, naoRemoverDC); // access to file

                // Reached only when the analysis returns normally. An exception skips this line,
                // so the name of the previously opened file stays in place.
                Vibracao.nomeArquivoVibracaoAberto = fileToOpen.FileName;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Parses a decrypted .smdrvib file into the static lists of Vibracao and ComunicacaoVELLAVO.
        /// When plotarGraficos is true it also filters, integrates, plots and computes the peaks.
        /// An invalid self-test length closes the progress window before it throws; any other
        /// exception leaves it open. Either way the lists stay partly filled.
        /// </summary>
        public static void analisaArquivoVibracao(string FileName, bool plotarGraficos, bool plotarDigitos, bool naoRemoverDC)
        {
            // The window is always created but shown only when plotting. The Close at the end runs
            // either way, and closing a form that was never shown does no harm.
            MensagemBarraProgresso mensagemBarraProgresso = new MensagemBarraProgresso();

            if (plotarGraficos)
            {
                mensagemBarraProgresso.LabelText = "Aguarde, carregando dados.";
                mensagemBarraProgresso.TitleText = "Descarregando dados";
                mensagemBarraProgresso.ProgressBarValueVisible = false;
                mensagemBarraProgresso.Show();
                // The load below runs synchronously on the UI thread. DoEvents lets the progress
                // window paint once before the long work starts.
                Application.DoEvents();
            }

            // The lists must be emptied before the analysis routines add to them. Otherwise a
            // second load would append its samples after the first.
            LOG.ClearLogVibracao();

            //carrega dados
            byte[] dados = Criptografar.DecryptBytes(File.ReadAllBytes(FileName));
            
            //registro do sistema
            byte[] registroSistema = new byte[5120];
            // Bytes 0 to 5119 of the decrypted payload hold the system register. A payload shorter
            // than that makes Array.Copy throw before any header field is read.
            Array.Copy(dados, 0, registroSistema, 0, 5120);
            // The raw register is stored first and then decoded. Decoding sets TipoSensor and
            // frequenciaAquisicao, which the processing below depends on, so this call must come
            // before it.
            ComunicacaoVELLAVO.RegistroDoSistema = registroSistema;
            AvaliaPacoteRegistro(registroSistema);
            
            //pega primeiro valor do tempo e calcula a razão entre os tempos
            int year = dados[5120] + 2000;
            // Six bytes from offset 5120 give the record timestamp, in the order year, month, day,
            // hour, minute, second, with the year stored as an offset from 2000.
            int month = dados[5121];
            int day = dados[5122];
            int hour = dados[5123];
            int minute = dados[5124];
            int seconds = dados[5125];

            // The timestamp is stored as a ZedGraph XDate, which can later be used directly as a
            // date value on time axes.
            Vibracao.TimeRegistroVibracao = new XDate(year, month, day, hour, minute, seconds);

            //calcula a tensão da bateria do ponto
            Vibracao.TensaoBateria = Calibracao.ConvertDigitosValor((dados[5126] * (256)) + dados[5127], "Tensao");

            //Self Test
            //Detecta o tamanho do arquivo do self test
            Int32 tamanhoSelfTest = (dados[5128] << 24) + (dados[5129] << 16) + (dados[5130] << 8) + (dados[5131]);
            // The length is a big-endian 32-bit value. A first byte of 0x80 or more makes it
            // negative, and that is rejected along with any length that runs past the file.
            // Example: a 20000-byte payload allows at most 20000 - 5132 = 14868 bytes of self
            // test.
            if (tamanhoSelfTest < 0 || tamanhoSelfTest > dados.Length - 5132)
            {
                // The progress window is closed before throwing so that it does not stay on screen
                // after a rejected file.
                mensagemBarraProgresso.Close();
                throw new InvalidDataException("Tamanho do self test inválido no arquivo de vibração.");
            }
            // The self-test block starts right after the 12 header bytes (5120 to 5131) and is
            // passed to the analysis separately from the vibration data.
            byte[] SelfTest = new byte[tamanhoSelfTest];
            Array.Copy(dados, 5132, SelfTest, 0, tamanhoSelfTest);
            VibracoesAnalise.AvaliaDadoSelfTest(SelfTest);

            // Everything after the self-test block is vibration data. Example: a 20000-byte
            // payload with a 3000-byte self test gives 20000 - 3000 - 5120 - 12 = 11868 bytes,
            // copied from offset 8132.
            byte[] vibracao = new byte[dados.Length - tamanhoSelfTest - 5120 - 12];
            Array.Copy(dados, 5132 + tamanhoSelfTest, vibracao, 0, dados.Length - tamanhoSelfTest - 5120 - 12);
            VibracoesAnalise.AvaliaDadoVibracao(vibracao);

            #region Separa Dados
            #region verifica se o buffer estourou
            // h counts the leading '*' bytes of the vibration block. The loop stops at the first
            // byte that is not '*', so a block made only of '*' would index past its end.
            int h = 0;

            while (vibracao[h] == '*')
            {
                h++;
            }
            // The flag is set only when there are exactly six leading asterisks; five or seven
            // leave it alone. Nothing in this method sets it back to false, so once set it stays
            // set across later loads.
            if (h == 6)
            {
                FENLAVEL.buffer_estourado = true;
            }
            #endregion

            // Without plotting, the method stops after the analysis calls. The register, header
            // fields and raw lists are filled, but the Acel/Vel/Desl lists, the resultants and the
            // peak values are not.
            if (plotarGraficos)
            {
                #region Plota dados
                // The vibration curves are emptied before the Add calls below, so points from an
                // earlier file are not drawn again.
                Graficos.ClearCurvesVibracao();

                //cria vetores de tempo e separa eixos na aceleração
                double[] longitudinal;
                double[] transversal;
                double[] vertical;
                // plotarDigitos chooses between the raw digit lists and the converted lists.
                // Everything downstream, including the integrations, unit scaling and peaks, then
                // works on whichever set was chosen.
                if (plotarDigitos)
                {
                    longitudinal = Vibracao.LongitudinalDigitos.ToArray();
                    transversal = Vibracao.TransversalDigitos.ToArray();
                    vertical = Vibracao.VerticalDigitos.ToArray();
                }
                else
                {
                    longitudinal = Vibracao.Longitudinal.ToArray();
                    transversal = Vibracao.Transversal.ToArray();
                    vertical = Vibracao.Vertical.ToArray();
                }
                // tempo is the shared x axis. The plot loop indexes it with the sample index of
                // the filtered arrays, so it must be at least as long as they are.
                double[] tempo = Vibracao.tempoVetorVibracao.ToArray();

                //********************************************
                //REMOÇÃO DO D.C. (FILTROS MÉDIA MÓVEL E RC)
                
                int janelaFiltro = 1;

                double[] longitudinalSemDC;
                double[] transversalSemDC;
                double[] verticalSemDC;

                // The only difference between the two branches is the third argument to
                // FiltroMediaZeroFase: false when naoRemoverDC is set, true otherwise.
                if (naoRemoverDC)
                {
                    longitudinalSemDC = FiltrosOperacoes.FiltroMediaZeroFase(longitudinal, janelaFiltro, false, true);
                    transversalSemDC = FiltrosOperacoes.FiltroMediaZeroFase(transversal, janelaFiltro, false, true);
                    verticalSemDC = FiltrosOperacoes.FiltroMediaZeroFase(vertical, janelaFiltro, false, true);
                }
                else
                {
                    longitudinalSemDC = FiltrosOperacoes.FiltroMediaZeroFase(longitudinal, janelaFiltro, true, true);
                    transversalSemDC = FiltrosOperacoes.FiltroMediaZeroFase(transversal, janelaFiltro, true, true);
                    verticalSemDC = FiltrosOperacoes.FiltroMediaZeroFase(vertical, janelaFiltro, true, true);
                }
                //********************************************

                //configuração dos eixos para o terceiro eixo aparecer no topo
                for (int i = 0; i < 3; i++)
                {
                    // Each of the four graph types has three panes. On every pane, the second Y
                    // axis is pinned to the first time value and the third to a later time, so the
                    // third axis is drawn at a fixed spot.
                    Graficos.pane_AceleracaoTempo[i].YAxisList[1].Cross = tempo.First();
                    Graficos.pane_VelocidadeTempo[i].YAxisList[1].Cross = tempo.First();
                    Graficos.pane_DeslocamentoTempo[i].YAxisList[1].Cross = tempo.First();
                    Graficos.pane_VibracaoResultante[i].YAxisList[1].Cross = tempo.First();

                    // The third axis crosses at 1 if the record runs longer than 1, otherwise at
                    // the last time. Example: a record ending at 2.5 puts it at 1, and one ending
                    // at 0.8 puts it at 0.8. An empty tempo makes First and Last throw.
                    if (tempo.Last() > 1)
                    {
                        Graficos.pane_AceleracaoTempo[i].YAxisList[2].Cross = 1;
                        Graficos.pane_VelocidadeTempo[i].YAxisList[2].Cross = 1;
                        Graficos.pane_DeslocamentoTempo[i].YAxisList[2].Cross = 1;
                        Graficos.pane_VibracaoResultante[i].YAxisList[2].Cross = 1;
                    }
                    else
                    {
                        Graficos.pane_AceleracaoTempo[i].YAxisList[2].Cross = tempo.Last();
                        Graficos.pane_VelocidadeTempo[i].YAxisList[2].Cross = tempo.Last();
                        Graficos.pane_DeslocamentoTempo[i].YAxisList[2].Cross = tempo.Last();
                        Graficos.pane_VibracaoResultante[i].YAxisList[2].Cross = tempo.Last();
                    }
                }

                #region se for um sensor capacitivo, integra e deriva os dados para obter deslocamento e velocidade
                // Sensor type 0 is treated as measuring acceleration. Velocity comes from one
                // integration and displacement from a second one, with drift removed after each
                // step. The type is set by AvaliaPacoteRegistro above.
                if (ComunicacaoVELLAVO.TipoSensor == 0)
                {
                    //integra da direita para a esquerda, criando um sinal defasado 90º
                    double[] longitudinalVelocidadeSemDC = FiltrosOperacoes.integraData(tempo, longitudinalSemDC);
                    double[] transversalVelocidadeSemDC = FiltrosOperacoes.integraData(tempo, transversalSemDC);
                    double[] verticalVelocidadeSemDC = FiltrosOperacoes.integraData(tempo, verticalSemDC);

                    //****************************************************************
                    //REMOVE DERIVA (DRIFT) DO SINAL DE VELOCIDADE
                    double[] longitudinalVelocidadeSemDC2 = FiltrosOperacoes.removeDriftDoSinal(longitudinalVelocidadeSemDC, 100);
                    double[] transversalVelocidadeSemDC2 = FiltrosOperacoes.removeDriftDoSinal(transversalVelocidadeSemDC, 100);
                    double[] verticalVelocidadeSemDC2 = FiltrosOperacoes.removeDriftDoSinal(verticalVelocidadeSemDC, 100);
                    //****************************************************************

                    //desloca de maneira similar criando outro sinal defasado 270º em relação ao original, e somando 180º ao sinal de velocidade
                    double[] longitudinalDeslocamentoSemDC = FiltrosOperacoes.integraData(tempo, longitudinalVelocidadeSemDC2);
                    double[] transversalDeslocamentoSemDC = FiltrosOperacoes.integraData(tempo, transversalVelocidadeSemDC2);
                    double[] verticalDeslocamentoSemDC = FiltrosOperacoes.integraData(tempo, verticalVelocidadeSemDC2);

                    //REMOVE DERIVA (DRIFT) DO SINAL DE DESLOCAMENTO
                    double[] longitudinalDeslocamentoSemDC2 = FiltrosOperacoes.removeDriftDoSinal(longitudinalDeslocamentoSemDC, 100);
                    double[] transversalDeslocamentoSemDC2 = FiltrosOperacoes.removeDriftDoSinal(transversalDeslocamentoSemDC, 100);
                    double[] verticalDeslocamentoSemDC2 = FiltrosOperacoes.removeDriftDoSinal(verticalDeslocamentoSemDC, 100);
                    //****************************************************************

                    ///CONVERTE VELOCIDADE E DESLOCAMENTO PARA mm/s E mm
                    for (int i = 0; i < longitudinalVelocidadeSemDC2.Length; i++)
                    {
                        longitudinalVelocidadeSemDC2[i] = longitudinalVelocidadeSemDC2[i] * 1000;
                        transversalVelocidadeSemDC2[i] = transversalVelocidadeSemDC2[i] * 1000;
                        verticalVelocidadeSemDC2[i] = verticalVelocidadeSemDC2[i] * 1000;
                        
                        longitudinalDeslocamentoSemDC2[i] = longitudinalDeslocamentoSemDC2[i] * 1000;
                        transversalDeslocamentoSemDC2[i] = transversalDeslocamentoSemDC2[i] * 1000;
                        verticalDeslocamentoSemDC2[i] = verticalDeslocamentoSemDC2[i] * 1000;
                    }

                    // The Acel, Vel and Desl lists are replaced with new List objects instead of
                    // being cleared and refilled. Code that kept a reference to an earlier list
                    // keeps the old data.
                    Vibracao.LongitudinalAcel = new List<double>(longitudinalSemDC);
                    Vibracao.TransversalAcel = new List<double>(transversalSemDC);
                    Vibracao.VerticalAcel = new List<double>(verticalSemDC);

                    Vibracao.LongitudinalVel = new List<double>(longitudinalVelocidadeSemDC2);
                    Vibracao.TransversalVel = new List<double>(transversalVelocidadeSemDC2);
                    Vibracao.VerticalVel = new List<double>(verticalVelocidadeSemDC2);

                    Vibracao.LongitudinalDesl = new List<double>(longitudinalDeslocamentoSemDC2);
                    Vibracao.TransversalDesl = new List<double>(transversalDeslocamentoSemDC2);
                    Vibracao.VerticalDesl = new List<double>(verticalDeslocamentoSemDC2);

                }
                #endregion

                #region se for um sensor piezoeletrico, deriva e integra os dados para obter deslocamento e velocidade, respectivamente
                // Sensor type 1 treats the filtered signal itself as velocity. Acceleration comes
                // from differentiating it and displacement from integrating it. Any TipoSensor
                // other than 0 or 1 runs neither branch, so the lists stay empty and the plot loop
                // fails at its first index.
                if (ComunicacaoVELLAVO.TipoSensor == 1)
                {
                    //deriva da direita para a esquerda, criando um sinal defasado 90º
                    double[] longitudinalAcelSemDC = FiltrosOperacoes.DerivaDado(tempo, longitudinalSemDC);
                    double[] transversalAcelSemDC = FiltrosOperacoes.DerivaDado(tempo, transversalSemDC);
                    double[] verticalAcelSemDC = FiltrosOperacoes.DerivaDado(tempo, verticalSemDC);

                    //integra da direita para a esquerda, criando um sinal defasado -90º em relação ao original
                    double[] longitudinalDeslocamentoComDeriva = FiltrosOperacoes.integraData(tempo, longitudinalSemDC);
                    double[] transversalDeslocamentoComDeriva = FiltrosOperacoes.integraData(tempo, transversalSemDC);
                    double[] verticalDeslocamentoComDeriva = FiltrosOperacoes.integraData(tempo, verticalSemDC);

                    // Drift removal uses the same window of 100 as in the type 0 branch and is
                    // applied only to the displacement.
                    double[] longitudinalDeslocamentoSemDC = FiltrosOperacoes.removeDriftDoSinal(longitudinalDeslocamentoComDeriva, 100);
                    double[] transversalDeslocamentoSemDC = FiltrosOperacoes.removeDriftDoSinal(transversalDeslocamentoComDeriva, 100);
                    double[] verticalDeslocamentoSemDC = FiltrosOperacoes.removeDriftDoSinal(verticalDeslocamentoComDeriva, 100);

                    //converte aceleração de g*s² para g
                    for (int i = 0; i < longitudinalAcelSemDC.Length; i++)
                    {
                        longitudinalAcelSemDC[i] = longitudinalAcelSemDC[i] / 1000;
                        transversalAcelSemDC[i] = transversalAcelSemDC[i] / 1000;
                        verticalAcelSemDC[i] = verticalAcelSemDC[i] / 1000;
                    }

                    Vibracao.LongitudinalAcel = new List<double>(longitudinalAcelSemDC);
                    Vibracao.TransversalAcel = new List<double>(transversalAcelSemDC);
                    Vibracao.VerticalAcel = new List<double>(verticalAcelSemDC);

                    // In this branch the velocity lists hold the filtered input directly.
                    Vibracao.LongitudinalVel = new List<double>(longitudinalSemDC);
                    Vibracao.TransversalVel = new List<double>(transversalSemDC);
                    Vibracao.VerticalVel = new List<double>(verticalSemDC);

                    Vibracao.LongitudinalDesl = new List<double>(longitudinalDeslocamentoSemDC);
                    Vibracao.TransversalDesl = new List<double>(transversalDeslocamentoSemDC);
                    Vibracao.VerticalDesl = new List<double>(verticalDeslocamentoSemDC);
                }
                #endregion

                //*****************************************
                //calcular resultante dos três eixos
                //*****************************************

                for (int i = 0; i < Vibracao.LongitudinalAcel.Count; i++)
                {
                    // The resultant is the Euclidean norm of the three axes at each sample.
                    // Example: axes 3, 4 and 0 give sqrt(9 + 16 + 0) = 5. The count comes from the
                    // longitudinal list, so the other two must be at least as long.
                    Vibracao.VibracaoResultanteAcel.Add(Math.Pow(Math.Pow(Vibracao.LongitudinalAcel[i], 2) + Math.Pow(Vibracao.TransversalAcel[i], 2) + Math.Pow(Vibracao.VerticalAcel[i], 2), 0.5));
                }

                // Same norm for velocity, taken from the three velocity lists after the branch
                // above has set their units.
                for (int i = 0; i < Vibracao.LongitudinalVel.Count; i++)
                {
                    Vibracao.VibracaoResultanteVel.Add(Math.Pow(Math.Pow(Vibracao.LongitudinalVel[i], 2) + Math.Pow(Vibracao.TransversalVel[i], 2) + Math.Pow(Vibracao.VerticalVel[i], 2), 0.5));
                }

                // Same norm for displacement. Because the values are squared, all three resultant
                // lists are non-negative.
                for (int i = 0; i < Vibracao.LongitudinalDesl.Count; i++)
                {
                    Vibracao.VibracaoResultanteDesl.Add(Math.Pow(Math.Pow(Vibracao.LongitudinalDesl[i], 2) + Math.Pow(Vibracao.TransversalDesl[i], 2) + Math.Pow(Vibracao.VerticalDesl[i], 2), 0.5));
                }

                // plota os dados
                for (int i = 0; i < longitudinalSemDC.Length; i++)
                {
                    //aceleração
                    Graficos.curve_AceleracaoTempo[0].Add(tempo[i], Vibracao.LongitudinalAcel[i]);
                    Graficos.curve_AceleracaoTempo[1].Add(tempo[i], Vibracao.TransversalAcel[i]);
                    Graficos.curve_AceleracaoTempo[2].Add(tempo[i], Vibracao.VerticalAcel[i]);
                    //velocidade
                    Graficos.curve_VelocidadeTempo[0].Add(tempo[i], Vibracao.LongitudinalVel[i]);
                    Graficos.curve_VelocidadeTempo[1].Add(tempo[i], Vibracao.TransversalVel[i]);
                    Graficos.curve_VelocidadeTempo[2].Add(tempo[i], Vibracao.VerticalVel[i]);
                    //deslocamento
                    Graficos.curve_DeslocamentoTempo[0].Add(tempo[i], Vibracao.LongitudinalDesl[i]);
                    Graficos.curve_DeslocamentoTempo[1].Add(tempo[i], Vibracao.TransversalDesl[i]);
                    Graficos.curve_DeslocamentoTempo[2].Add(tempo[i], Vibracao.VerticalDesl[i]);
                    //resultante
                    Graficos.curve_VibracaoResultante[0].Add(tempo[i], Vibracao.VibracaoResultanteAcel[i]);
                    Graficos.curve_VibracaoResultante[1].Add(tempo[i], Vibracao.VibracaoResultanteVel[i]);
                    Graficos.curve_VibracaoResultante[2].Add(tempo[i], Vibracao.VibracaoResultanteDesl[i]);
                }

                //trata e plota os dados do Self Test
                for (int i = 0; i < Vibracao.SelfTestLongitudinal.Count; i++)
                {
                    // Each self-test point is shifted by that axis's last digit value, so every
                    // curve ends at zero. Example: digits 520, 510, 500 are drawn as 20, 10, 0.
                    // The loop count comes from SelfTestLongitudinal, but it reads the Digitos
                    // lists and the self-test time list.
                    Graficos.curve_SelfTest[0].Add(Vibracao.tempoVetorSelfTest[i],
                        Vibracao.SelfTestLongitudinalDigitos[i] - Vibracao.SelfTestLongitudinalDigitos.Last());
                    Graficos.curve_SelfTest[1].Add(Vibracao.tempoVetorSelfTest[i],
                        Vibracao.SelfTestTransversalDigitos[i] - Vibracao.SelfTestTransversalDigitos.Last());
                    Graficos.curve_SelfTest[2].Add(Vibracao.tempoVetorSelfTest[i],
                        Vibracao.SelfTestVerticalDigitos[i] - Vibracao.SelfTestVerticalDigitos.Last());
                }

                // The zero-crossing analysis gets the velocity lists, in whatever units the sensor
                // branch produced, plus the vibration time vector. The Zc frequency and magnitude
                // lists read below were emptied at the start of this method.
                FiltrosOperacoes.CalculoZC(Vibracao.tempoVetorVibracao.ToArray(), Vibracao.LongitudinalVel.ToArray(), Vibracao.TransversalVel.ToArray(), Vibracao.VerticalVel.ToArray());
                // These curves are emptied right before they are refilled, so repeated loads do
                // not stack points on top of each other.
                Graficos.curve_NormaZc[0].Clear();
                Graficos.curve_NormaZc[1].Clear();
                Graficos.curve_NormaZc[2].Clear();

                // The cutoff is a quarter of the acquisition frequency, and xmax sits 10% beyond
                // it. Example: 1000 gives a cutoff of 250 and xmax of 275.
                double xmax = (ComunicacaoVELLAVO.frequenciaAquisicao / 4) * 1.1;

                for (int i = 0; i < Vibracao.frequenciaZcLongitudinal.Count; i++)
                {
                    // Frequencies below the cutoff are drawn where they fall. Points at or above
                    // it keep their magnitude but are drawn at xmax, so they stack in one column
                    // just past the limit.
                    if (Vibracao.frequenciaZcLongitudinal[i] < ComunicacaoVELLAVO.frequenciaAquisicao / 4)
                    {
                        Graficos.curve_NormaZc[0].Add(Vibracao.frequenciaZcLongitudinal[i], Vibracao.magnitudeZcLongitudinal[i]);
                    }
                    else
                    {
                        Graficos.curve_NormaZc[0].Add(xmax, Vibracao.magnitudeZcLongitudinal[i]);
                    }
                }

                // The transversal axis uses the same cutoff and xmax as the longitudinal one.
                for (int i = 0; i < Vibracao.frequenciaZcTransversal.Count; i++)
                {
                    if (Vibracao.frequenciaZcTransversal[i] < ComunicacaoVELLAVO.frequenciaAquisicao / 4)
                    {
                        Graficos.curve_NormaZc[1].Add(Vibracao.frequenciaZcTransversal[i], Vibracao.magnitudeZcTransversal[i]);
                    }
                    else
                    {
                        Graficos.curve_NormaZc[1].Add(xmax, Vibracao.magnitudeZcTransversal[i]);
                    }
                }

                // The vertical axis uses the same cutoff and xmax as the other two.
                for (int i = 0; i < Vibracao.frequenciaZcVertical.Count; i++)
                {
                    if (Vibracao.frequenciaZcVertical[i] < ComunicacaoVELLAVO.frequenciaAquisicao / 4)
                    {
                        Graficos.curve_NormaZc[2].Add(Vibracao.frequenciaZcVertical[i], Vibracao.magnitudeZcVertical[i]);
                    }
                    else
                    {
                        Graficos.curve_NormaZc[2].Add(xmax, Vibracao.magnitudeZcVertical[i]);
                    }
                }
                #endregion

                #region Valores Máximos
                //encontra o valor máximo de cada curva e o tempo em que ele ocorre
                double[] longitudinalValuemax = { Math.Abs(Vibracao.LongitudinalAcel.Max()), Math.Abs(Vibracao.LongitudinalAcel.Min()) };
                // The peak is the larger of |max| and |min|, so a negative swing counts too.
                // Example: values -3, 1 and 2 give {2, 3} and a peak of 3. An empty list makes Max
                // throw.
                Vibracao.maxLongitudinalAcelValue = longitudinalValuemax.Max();
                // The index is that of the first sample whose magnitude is nearest the peak
                // magnitude, so a negative peak is found too. That index, through Array.IndexOf,
                // picks the matching time from tempoVetorVibracao.
                int longitudinalValueMaxiteraction = Array.IndexOf(Vibracao.LongitudinalAcel.ToArray(), (from number in Vibracao.LongitudinalAcel.ToArray()
                                                                                                          orderby Math.Abs(Math.Abs(number) - longitudinalValuemax.Max())
                                                                                                          select number).First());
                // Example: for -3, 1, 2 the ordering puts -3 first, IndexOf returns 0, and the
                // time becomes tempoVetorVibracao[0]. The time list must cover every index of the
                // axis list.
                Vibracao.maxLongitudinalAcelTime = Vibracao.tempoVetorVibracao[longitudinalValueMaxiteraction];
                // The transversal and vertical acceleration peaks follow the same magnitude and
                // index method as the longitudinal one.
                double[] transversalValuemax = { Math.Abs(Vibracao.TransversalAcel.Max()), Math.Abs(Vibracao.TransversalAcel.Min()) };
                Vibracao.maxTransversalAcelValue = transversalValuemax.Max();
                int transversalValueMaxiteraction = Array.IndexOf(Vibracao.TransversalAcel.ToArray(), (from number in Vibracao.TransversalAcel.ToArray()
                                                                                                        orderby Math.Abs(Math.Abs(number) - transversalValuemax.Max())
                                                                                                        select number).First());
                Vibracao.maxTransversalAcelTime = Vibracao.tempoVetorVibracao[transversalValueMaxiteraction];
                double[] verticalValuemax = { Math.Abs(Vibracao.VerticalAcel.Max()), Math.Abs(Vibracao.VerticalAcel.Min()) };
                Vibracao.maxVerticalAcelValue = verticalValuemax.Max();
                int verticalValueMaxiteraction = Array.IndexOf(Vibracao.VerticalAcel.ToArray(), (from number in Vibracao.VerticalAcel.ToArray()
                                                                                                  orderby Math.Abs(Math.Abs(number) - verticalValuemax.Max())
                                                                                                  select number).First());
                Vibracao.maxVerticalAcelTime = Vibracao.tempoVetorVibracao[verticalValueMaxiteraction];

                // The velocity peaks use the same method. Their units are those the sensor branch
                // left in the velocity lists.
                double[] longitudinalValuemaxVel = { Math.Abs(Vibracao.LongitudinalVel.Max()), Math.Abs(Vibracao.LongitudinalVel.Min()) };
                Vibracao.maxLongitudinalVelValue = longitudinalValuemaxVel.Max();
                int longitudinalValueMaxiterationVel = Array.IndexOf(Vibracao.LongitudinalVel.ToArray(), (from number in Vibracao.LongitudinalVel.ToArray()
                                                                                                           orderby Math.Abs(Math.Abs(number) - longitudinalValuemaxVel.Max())
                                                                                                           select number).First());
                Vibracao.maxLongitudinalVelTime = Vibracao.tempoVetorVibracao[longitudinalValueMaxiterationVel];
                double[] transversalValuemaxVel = { Math.Abs(Vibracao.TransversalVel.Max()), Math.Abs(Vibracao.TransversalVel.Min()) };
                Vibracao.maxTransversalVelValue = transversalValuemaxVel.Max();
                int transversalValueMaxiterationVel = Array.IndexOf(Vibracao.TransversalVel.ToArray(), (from number in Vibracao.TransversalVel.ToArray()
                                                                                                         orderby Math.Abs(Math.Abs(number) - transversalValuemaxVel.Max())
                                                                                                         select number).First());
                Vibracao.maxTransversalVelTime = Vibracao.tempoVetorVibracao[transversalValueMaxiterationVel];
                double[] verticalValuemaxVel = { Math.Abs(Vibracao.VerticalVel.Max()), Math.Abs(Vibracao.VerticalVel.Min()) };
                Vibracao.maxVerticalVelValue = verticalValuemaxVel.Max();
                int verticalValueMaxiterationVel = Array.IndexOf(Vibracao.VerticalVel.ToArray(), (from number in Vibracao.VerticalVel.ToArray()
                                                                                                   orderby Math.Abs(Math.Abs(number) - verticalValuemaxVel.Max())
                                                                                                   select number).First());
                Vibracao.maxVerticalVelTime = Vibracao.tempoVetorVibracao[verticalValueMaxiterationVel];

                // The displacement peaks use the same method, so a large negative displacement is
                // reported as a positive magnitude at its own time.
                double[] longitudinalValuemaxDesl = { Math.Abs(Vibracao.LongitudinalDesl.Max()), Math.Abs(Vibracao.LongitudinalDesl.Min()) };
                Vibracao.maxLongitudinalDeslValue = longitudinalValuemaxDesl.Max();
                int longitudinalValueMaxiterationDesl = Array.IndexOf(Vibracao.LongitudinalDesl.ToArray(), (from number in Vibracao.LongitudinalDesl.ToArray()
                                                                                                            orderby Math.Abs(Math.Abs(number) - longitudinalValuemaxDesl.Max())
                                                                                                            select number).First());
                Vibracao.maxLongitudinalDeslTime = Vibracao.tempoVetorVibracao[longitudinalValueMaxiterationDesl];
                double[] transversalValuemaxDesl = { Math.Abs(Vibracao.TransversalDesl.Max()), Math.Abs(Vibracao.TransversalDesl.Min()) };
                Vibracao.maxTransversalDeslValue = transversalValuemaxDesl.Max();
                int transversalValueMaxiterationDesl = Array.IndexOf(Vibracao.TransversalDesl.ToArray(), (from number in Vibracao.TransversalDesl.ToArray()
                                                                                                          orderby Math.Abs(Math.Abs(number) - transversalValuemaxDesl.Max())
                                                                                                          select number).First());
                Vibracao.maxTransversalDeslTime = Vibracao.tempoVetorVibracao[transversalValueMaxiterationDesl];
                double[] verticalValuemaxDesl = { Math.Abs(Vibracao.VerticalDesl.Max()), Math.Abs(Vibracao.VerticalDesl.Min()) };
                Vibracao.maxVerticalDeslValue = verticalValuemaxDesl.Max();
                int verticalValueMaxiterationDesl = Array.IndexOf(Vibracao.VerticalDesl.ToArray(), (from number in Vibracao.VerticalDesl.ToArray()
                                                                                                    orderby Math.Abs(Math.Abs(number) - verticalValuemaxDesl.Max())
                                                                                                    select number).First());
                Vibracao.maxVerticalDeslTime = Vibracao.tempoVetorVibracao[verticalValueMaxiterationDesl];

                // Resultant values are never negative, so the Min term can never exceed the Max
                // term, and the ordering can compare the value to the peak directly without a
                // second absolute value.
                double[] resultanteValuemaxAcel = { Math.Abs(Vibracao.VibracaoResultanteAcel.Max()), Math.Abs(Vibracao.VibracaoResultanteAcel.Min()) };
                Vibracao.maxResultanteAcelValue = resultanteValuemaxAcel.Max();
                int resultanteValueMaxiterationAcel = Array.IndexOf(Vibracao.VibracaoResultanteAcel.ToArray(), (from number in Vibracao.VibracaoResultanteAcel.ToArray()
                                                                                                                orderby Math.Abs(number - resultanteValuemaxAcel.Max())
                                                                                                                select number).First());
                Vibracao.maxResultanteAcelTime = Vibracao.tempoVetorVibracao[resultanteValueMaxiterationAcel];
                double[] resultanteValuemaxVel = { Math.Abs(Vibracao.VibracaoResultanteVel.Max()), Math.Abs(Vibracao.VibracaoResultanteVel.Min()) };
                Vibracao.maxResultanteVelValue = resultanteValuemaxVel.Max();
                int resultanteValueMaxiterationVel = Array.IndexOf(Vibracao.VibracaoResultanteVel.ToArray(), (from number in Vibracao.VibracaoResultanteVel.ToArray()
                                                                                                               orderby Math.Abs(number - resultanteValuemaxVel.Max())
                                                                                                               select number).First());
                Vibracao.maxResultanteVelTime = Vibracao.tempoVetorVibracao[resultanteValueMaxiterationVel];
                double[] resultanteValuemaxDesl = { Math.Abs(Vibracao.VibracaoResultanteDesl.Max()), Math.Abs(Vibracao.VibracaoResultanteDesl.Min()) };
                Vibracao.maxResultanteDeslValue = resultanteValuemaxDesl.Max();
                int resultanteValueMaxiterationDesl = Array.IndexOf(Vibracao.VibracaoResultanteDesl.ToArray(), (from number in Vibracao.VibracaoResultanteDesl.ToArray()
                                                                                                                orderby Math.Abs(number - resultanteValuemaxDesl.Max())
                                                                                                                select number).First());
                Vibracao.maxResultanteDeslTime = Vibracao.tempoVetorVibracao[resultanteValueMaxiterationDesl];
                #endregion
            }
            #endregion
            // This is the only normal-path Close. Exceptions thrown after the self-test check skip
            // it.
            mensagemBarraProgresso.Close();
        }

        /// <summary>
        /// Opens one or more vibration files and records only the timestamp in each header, bytes
        /// 5120 to 5125. These become tracking points for the convergence view. No vibration
        /// samples are decoded, and the vibration lists are not cleared.
        /// </summary>
        public static void separaPontosVibracaoParaConvergencia()
        {
            //abertura do diretório
            string pasta = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            //cria o caminho
            pasta = pasta + @"\VELLAVO" + @"\LOGs" + @"\Vibracao";

            OpenFileDialog fileToOpen = new OpenFileDialog();
            fileToOpen.Filter = "Arquivos de Vibração|" + "*.smdrvib";
            fileToOpen.Title = "Selecione os Arquivos com Dados de Vibração";
            fileToOpen.InitialDirectory = pasta;
            // Multiple selection is enabled, so one call can mark several points at once.
            fileToOpen.Multiselect = true;

            if (fileToOpen.ShowDialog() == DialogResult.OK)
            {
                // The point lists are cleared only on OK, so cancelling keeps the earlier
                // selection.
                ConvergenciaAmbiente.pontosVibracaoTime.Clear();
                ConvergenciaAmbiente.XLDataPontosVibracao.Clear();

                #region getfilename

                // Each full path is rebuilt as the folder of the first selected file plus a bare
                // name from SafeFileNames. This relies on the dialog returning all selected files
                // from that one folder.
                pasta = Path.GetDirectoryName(fileToOpen.FileName);
                string[] pastaArquivoVibra = new string[fileToOpen.SafeFileNames.Length];

                int i = 0;
                // The bare names are copied in the order the dialog reports them, and points are
                // added in that same order without sorting.
                foreach (string temporaria in fileToOpen.SafeFileNames)
                {
                    pastaArquivoVibra[i] = temporaria;
                    i++;
                }

                #endregion

                for (int i2 = 0; i2 < pastaArquivoVibra.Length; i2++)
                {
                    // access to file
                    byte[] vibra = Criptografar.DecryptBytes(File.ReadAllBytes(Path.GetDirectoryName(fileToOpen.FileName) + "\\" + pastaArquivoVibra[i2]));

                    //pega primeiro valor do tempo e calcula a razão entre os tempos
                    int year = vibra[5120] + 2000;
                    int month = vibra[5121];
                    int day = vibra[5122];
                    int hour = vibra[5123];
                    int minute = vibra[5124];
                    int seconds = vibra[5125];

                    XDate timeVibra = new XDate(year, month, day, hour, minute, seconds);

                    // This is overwritten once per file, so after the loop it holds the timestamp
                    // of the last file processed.
                    Vibracao.TimeRegistroVibracao = timeVibra;
                    // The two lists stay index-aligned: the XDate and its XLDate double value are
                    // added together for each file.
                    ConvergenciaAmbiente.pontosVibracaoTime.Add(timeVibra);
                    ConvergenciaAmbiente.XLDataPontosVibracao.Add(timeVibra.XLDate);
                }
                
            }
        }

        /// <summary>
        /// Loads one or more convergence/ambient files into ConvergenciaAmbiente. It sorts each
        /// series by time, plots the six curves, and records the overall start and end times. It
        /// returns true on OK and false on cancel; cancel leaves the existing data untouched.
        /// </summary>
        public static bool carregar_dados_convergencia_ambiente()
        {
            //abertura do diretório
            string pasta = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            //cria o caminho
            pasta = pasta + @"\VELLAVO" + @"\LOGs" + @"\ConvergenciaAmbiente";

            OpenFileDialog fileToOpen = new OpenFileDialog();
            fileToOpen.Filter = "Arquivos de Convergência|" + "*.smdrconv";
            fileToOpen.Title = "Selecione um ou mais arquivos de Convergência";
            fileToOpen.InitialDirectory = pasta;
            fileToOpen.Multiselect = true;

            if (fileToOpen.ShowDialog() == DialogResult.OK)
            {
                // The progress window is closed only after the data is plotted. An exception
                // during reading, sorting or plotting leaves it on screen.
                MensagemBarraProgresso mensagemBarraProgresso = new MensagemBarraProgresso();
                mensagemBarraProgresso.LabelText = "Aguarde, abrindo arquivos.";
                mensagemBarraProgresso.TitleText = "Analisando arquivo";
                mensagemBarraProgresso.ProgressBarValueVisible = false;
                mensagemBarraProgresso.Show();
                Application.DoEvents();

                // The lists are cleared once, before the file loop, so data from all the selected
                // files ends up together in the same lists.
                LOG.ClearLogConvergenciaAmbiente();

                #region getfilename

                pasta = Path.GetDirectoryName(fileToOpen.FileName);
                string[] pastaArquivoConv = new string[fileToOpen.SafeFileNames.Length];
                
                int i = 0;
                foreach (string temporaria in fileToOpen.SafeFileNames)
                {
                    // Unlike separaPontosVibracaoParaConvergencia, this array stores full paths
                    // built from the folder of the first selected file.
                    pastaArquivoConv[i] = Path.GetDirectoryName(fileToOpen.FileName) + "\\" + temporaria;
                    i++;
                }

                #endregion

                for (int i2 = 0; i2 < pastaArquivoConv.Length; i2++)
                {
                    // access to file
                    byte[] conv = Criptografar.DecryptBytes(File.ReadAllBytes(pastaArquivoConv[i2]));

                    //configura os limites da curva de calibração
                    int offset = 0;
                    ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1Limites[0] = BitConverter.ToDouble(conv, offset);
                    ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1Limites[1] = BitConverter.ToDouble(conv, offset + 8);
                    offset = offset + 16;
                    ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2Limites[0] = BitConverter.ToDouble(conv, offset);
                    ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2Limites[1] = BitConverter.ToDouble(conv, offset + 8);
                    offset = offset + 16;
                    ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3Limites[0] = BitConverter.ToDouble(conv, offset);
                    ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3Limites[1] = BitConverter.ToDouble(conv, offset + 8);
                    offset = offset + 16;

                    byte[] registroSistema = new byte[5120];
                    // The 5120-byte register starts after the 48 limit bytes. Each file's register
                    // is decoded in turn, so the ComunicacaoVELLAVO fields end up holding the
                    // values from the last file.
                    Array.Copy(conv, 48, registroSistema, 0, 5120);

                    ComunicacaoVELLAVO.RegistroDoSistema = registroSistema;
                    AvaliaPacoteRegistro(registroSistema);

                    //separa dados de convergência e ambiente
                    byte[] convergenciaAmbiente = new byte[conv.Length - 5120 - 48];
                    Array.Copy(conv, 5168, convergenciaAmbiente, 0, conv.Length - 5120 - 48);
                    // Each file's block is passed on in turn while the lists keep growing, so
                    // samples from all files are mixed until the sort below.
                    ConvergenciaAmbienteAnalise.AvaliaDadoConvergencia(convergenciaAmbiente);
                }

                #region Organiza os dados por tempo 

                XDate[] tempoOrdenado;
                XDate[] dataCalibracaoOrdenada;
                double[] valorOrdenado;

                // Each series' time, calibration-date and value arrays go through
                // ordenaEmOrdemCrescente together, and the three lists are refilled from its
                // outputs, so the three stay index-aligned.
                FiltrosOperacoes.ordenaEmOrdemCrescente(
                    ConvergenciaAmbiente.Convergencia1Time.ToArray(),
                    ConvergenciaAmbiente.dataCalibracaoConvergencia1.ToArray(),
                    ConvergenciaAmbiente.Convergencia1.ToArray(),
                    out tempoOrdenado, out dataCalibracaoOrdenada, out valorOrdenado
                    );

                // Clear followed by AddRange keeps the same list objects, so any code holding
                // these lists sees the reordered data. This differs from the vibration load, which
                // replaces its lists.
                ConvergenciaAmbiente.Convergencia1Time.Clear();
                ConvergenciaAmbiente.dataCalibracaoConvergencia1.Clear();
                ConvergenciaAmbiente.Convergencia1.Clear();

                ConvergenciaAmbiente.Convergencia1Time.AddRange(tempoOrdenado);
                ConvergenciaAmbiente.dataCalibracaoConvergencia1.AddRange(dataCalibracaoOrdenada);
                ConvergenciaAmbiente.Convergencia1.AddRange(valorOrdenado);
                
                // Convergence 2 is reordered the same way, with its own time and calibration-date
                // lists.
                FiltrosOperacoes.ordenaEmOrdemCrescente(
                    ConvergenciaAmbiente.Convergencia2Time.ToArray(),
                    ConvergenciaAmbiente.dataCalibracaoConvergencia2.ToArray(),
                    ConvergenciaAmbiente.Convergencia2.ToArray(),
                    out tempoOrdenado, out dataCalibracaoOrdenada, out valorOrdenado
                    );

                ConvergenciaAmbiente.Convergencia2Time.Clear();
                ConvergenciaAmbiente.dataCalibracaoConvergencia2.Clear();
                ConvergenciaAmbiente.Convergencia2.Clear();

                ConvergenciaAmbiente.Convergencia2Time.AddRange(tempoOrdenado);
                ConvergenciaAmbiente.dataCalibracaoConvergencia2.AddRange(dataCalibracaoOrdenada);
                ConvergenciaAmbiente.Convergencia2.AddRange(valorOrdenado);

                // Convergence 3 is reordered the same way.
                FiltrosOperacoes.ordenaEmOrdemCrescente(
                    ConvergenciaAmbiente.Convergencia3Time.ToArray(),
                    ConvergenciaAmbiente.dataCalibracaoConvergencia3.ToArray(),
                    ConvergenciaAmbiente.Convergencia3.ToArray(),
                    out tempoOrdenado, out dataCalibracaoOrdenada, out valorOrdenado
                    );

                ConvergenciaAmbiente.Convergencia3Time.Clear();
                ConvergenciaAmbiente.dataCalibracaoConvergencia3.Clear();
                ConvergenciaAmbiente.Convergencia3.Clear();

                ConvergenciaAmbiente.Convergencia3Time.AddRange(tempoOrdenado);
                ConvergenciaAmbiente.dataCalibracaoConvergencia3.AddRange(dataCalibracaoOrdenada);
                ConvergenciaAmbiente.Convergencia3.AddRange(valorOrdenado);

                // Temperature is paired with the thermo-hygrometer temperature calibration dates.
                FiltrosOperacoes.ordenaEmOrdemCrescente(
                    ConvergenciaAmbiente.TemperaturaTime.ToArray(),
                    ConvergenciaAmbiente.dataCalibracaoTermoHigrometroTemperatura.ToArray(),
                    ConvergenciaAmbiente.Temperatura.ToArray(),
                    out tempoOrdenado, out dataCalibracaoOrdenada, out valorOrdenado
                    );

                ConvergenciaAmbiente.TemperaturaTime.Clear();
                ConvergenciaAmbiente.dataCalibracaoTermoHigrometroTemperatura.Clear();
                ConvergenciaAmbiente.Temperatura.Clear();

                ConvergenciaAmbiente.TemperaturaTime.AddRange(tempoOrdenado);
                ConvergenciaAmbiente.dataCalibracaoTermoHigrometroTemperatura.AddRange(dataCalibracaoOrdenada);
                ConvergenciaAmbiente.Temperatura.AddRange(valorOrdenado);

                // Humidity uses its own calibration-date list, separate from temperature's, even
                // though both come from the thermo-hygrometer.
                FiltrosOperacoes.ordenaEmOrdemCrescente(
                    ConvergenciaAmbiente.UmidadeTime.ToArray(),
                    ConvergenciaAmbiente.dataCalibracaoTermoHigrometroUmidade.ToArray(),
                    ConvergenciaAmbiente.Umidade.ToArray(),
                    out tempoOrdenado, out dataCalibracaoOrdenada, out valorOrdenado
                    );

                ConvergenciaAmbiente.UmidadeTime.Clear();
                ConvergenciaAmbiente.dataCalibracaoTermoHigrometroUmidade.Clear();
                ConvergenciaAmbiente.Umidade.Clear();

                ConvergenciaAmbiente.UmidadeTime.AddRange(tempoOrdenado);
                ConvergenciaAmbiente.dataCalibracaoTermoHigrometroUmidade.AddRange(dataCalibracaoOrdenada);
                ConvergenciaAmbiente.Umidade.AddRange(valorOrdenado);


                // Voltage is the last of the six time-stamped series to be reordered.
                FiltrosOperacoes.ordenaEmOrdemCrescente(
                    ConvergenciaAmbiente.TensaoTime.ToArray(),
                    ConvergenciaAmbiente.dataCalibracaoTensao.ToArray(),
                    ConvergenciaAmbiente.Tensao.ToArray(),
                    out tempoOrdenado, out dataCalibracaoOrdenada, out valorOrdenado
                    );

                ConvergenciaAmbiente.TensaoTime.Clear();
                ConvergenciaAmbiente.dataCalibracaoTensao.Clear();
                ConvergenciaAmbiente.Tensao.Clear();

                ConvergenciaAmbiente.TensaoTime.AddRange(tempoOrdenado);
                ConvergenciaAmbiente.dataCalibracaoTensao.AddRange(dataCalibracaoOrdenada);
                ConvergenciaAmbiente.Tensao.AddRange(valorOrdenado);

                // The six Digitos series share one time list, ConvergenciaAmbienteDigitosTime, so
                // they are sorted by that shared key instead of by separate times.
                double[] convergencia1Digitos = ConvergenciaAmbiente.Convergencia1Digitos.ToArray();
                double[] convergencia2Digitos = ConvergenciaAmbiente.Convergencia2Digitos.ToArray();
                double[] convergencia3Digitos = ConvergenciaAmbiente.Convergencia3Digitos.ToArray();
                double[] temperaturaDigitos = ConvergenciaAmbiente.TemperaturaDigitos.ToArray();
                double[] umidadeDigitos = ConvergenciaAmbiente.UmidadeDigitos.ToArray();
                double[] tensaoDigitos = ConvergenciaAmbiente.TensaoDigitos.ToArray();
                XDate[] organizadoDigitosTime = ConvergenciaAmbiente.ConvergenciaAmbienteDigitosTime.ToArray();
                // Sort keys are the XLDate doubles of the shared times, so Array.Sort can compare
                // them as numbers.
                double[] organizaTimeEmDouble = new double[ConvergenciaAmbiente.ConvergenciaAmbienteDigitosTime.Count];
                for (int i3 = 0; i3 < ConvergenciaAmbiente.ConvergenciaAmbienteDigitosTime.Count; i3++)
                {
                    organizaTimeEmDouble[i3] = ConvergenciaAmbiente.ConvergenciaAmbienteDigitosTime[i3].XLDate;
                }
                double[] organizaTimeEmDoubleOrganizado;

                // Array.Sort(keys, items) reorders the keys array too, so each series gets a fresh
                // copy of the unsorted keys. Since every call sorts the same keys, all seven
                // arrays get the same reordering and stay aligned. An items array shorter than the
                // keys makes Sort throw.
                organizaTimeEmDoubleOrganizado = new double[organizaTimeEmDouble.Length];
                Array.Copy(organizaTimeEmDouble, 0, organizaTimeEmDoubleOrganizado, 0, organizaTimeEmDouble.Length);
                // After the sort, convergencia1Digitos is in time order, and the list is refilled
                // in place.
                Array.Sort(organizaTimeEmDoubleOrganizado, convergencia1Digitos);
                ConvergenciaAmbiente.Convergencia1Digitos.Clear();
                ConvergenciaAmbiente.Convergencia1Digitos.AddRange(convergencia1Digitos);

                organizaTimeEmDoubleOrganizado = new double[organizaTimeEmDouble.Length];
                Array.Copy(organizaTimeEmDouble, 0, organizaTimeEmDoubleOrganizado, 0, organizaTimeEmDouble.Length);
                Array.Sort(organizaTimeEmDoubleOrganizado, convergencia2Digitos);
                ConvergenciaAmbiente.Convergencia2Digitos.Clear();
                ConvergenciaAmbiente.Convergencia2Digitos.AddRange(convergencia2Digitos);

                organizaTimeEmDoubleOrganizado = new double[organizaTimeEmDouble.Length];
                Array.Copy(organizaTimeEmDouble, 0, organizaTimeEmDoubleOrganizado, 0, organizaTimeEmDouble.Length);
                Array.Sort(organizaTimeEmDoubleOrganizado, convergencia3Digitos);
                ConvergenciaAmbiente.Convergencia3Digitos.Clear();
                ConvergenciaAmbiente.Convergencia3Digitos.AddRange(convergencia3Digitos);

                organizaTimeEmDoubleOrganizado = new double[organizaTimeEmDouble.Length];
                Array.Copy(organizaTimeEmDouble, 0, organizaTimeEmDoubleOrganizado, 0, organizaTimeEmDouble.Length);
                Array.Sort(organizaTimeEmDoubleOrganizado, temperaturaDigitos);
                ConvergenciaAmbiente.TemperaturaDigitos.Clear();
                ConvergenciaAmbiente.TemperaturaDigitos.AddRange(temperaturaDigitos);

                organizaTimeEmDoubleOrganizado = new double[organizaTimeEmDouble.Length];
                Array.Copy(organizaTimeEmDouble, 0, organizaTimeEmDoubleOrganizado, 0, organizaTimeEmDouble.Length);
                Array.Sort(organizaTimeEmDoubleOrganizado, umidadeDigitos);
                ConvergenciaAmbiente.UmidadeDigitos.Clear();
                ConvergenciaAmbiente.UmidadeDigitos.AddRange(umidadeDigitos);

                organizaTimeEmDoubleOrganizado = new double[organizaTimeEmDouble.Length];
                Array.Copy(organizaTimeEmDouble, 0, organizaTimeEmDoubleOrganizado, 0, organizaTimeEmDouble.Length);
                Array.Sort(organizaTimeEmDoubleOrganizado, tensaoDigitos);
                ConvergenciaAmbiente.TensaoDigitos.Clear();
                ConvergenciaAmbiente.TensaoDigitos.AddRange(tensaoDigitos);

                organizaTimeEmDoubleOrganizado = new double[organizaTimeEmDouble.Length];
                Array.Copy(organizaTimeEmDouble, 0, organizaTimeEmDoubleOrganizado, 0, organizaTimeEmDouble.Length);
                // The shared time list is sorted last, the same way, so its order matches the six
                // digit series sorted before it.
                Array.Sort(organizaTimeEmDoubleOrganizado, organizadoDigitosTime);
                ConvergenciaAmbiente.ConvergenciaAmbienteDigitosTime.Clear();
                ConvergenciaAmbiente.ConvergenciaAmbienteDigitosTime.AddRange(organizadoDigitosTime);

                #endregion

                // plota gráficos
                Graficos.curve_Convergencia[0].Clear();
                Graficos.curve_Convergencia[1].Clear();
                Graficos.curve_Convergencia[2].Clear();
                Graficos.curve_Ambiente[0].Clear();
                Graficos.curve_Ambiente[1].Clear();
                Graficos.curve_Ambiente[2].Clear();
                // tempoGeral collects the XLDate of every plotted point from all six series, so
                // the start and end times cover every series, not only the first.
                List<double> tempoGeral = new List<double>();
                for (int i2 = 0; i2 < ConvergenciaAmbiente.Convergencia1.Count; i2++)
                {
                    Graficos.curve_Convergencia[0].Add(ConvergenciaAmbiente.Convergencia1Time[i2], ConvergenciaAmbiente.Convergencia1[i2]);
                    tempoGeral.Add(ConvergenciaAmbiente.Convergencia1Time[i2].XLDate);
                }
                for (int i2 = 0; i2 < ConvergenciaAmbiente.Convergencia2.Count; i2++)
                {
                    Graficos.curve_Convergencia[1].Add(ConvergenciaAmbiente.Convergencia2Time[i2], ConvergenciaAmbiente.Convergencia2[i2]);
                    tempoGeral.Add(ConvergenciaAmbiente.Convergencia2Time[i2].XLDate);
                }
                for (int i2 = 0; i2 < ConvergenciaAmbiente.Convergencia3.Count; i2++)
                {
                    Graficos.curve_Convergencia[2].Add(ConvergenciaAmbiente.Convergencia3Time[i2], ConvergenciaAmbiente.Convergencia3[i2]);
                    tempoGeral.Add(ConvergenciaAmbiente.Convergencia3Time[i2].XLDate);
                }
                for (int i2 = 0; i2 < ConvergenciaAmbiente.Temperatura.Count; i2++)
                {
                    Graficos.curve_Ambiente[0].Add(ConvergenciaAmbiente.TemperaturaTime[i2], ConvergenciaAmbiente.Temperatura[i2]);
                    tempoGeral.Add(ConvergenciaAmbiente.TemperaturaTime[i2].XLDate);
                }
                for (int i2 = 0; i2 < ConvergenciaAmbiente.Umidade.Count; i2++)
                {
                    Graficos.curve_Ambiente[1].Add(ConvergenciaAmbiente.UmidadeTime[i2], ConvergenciaAmbiente.Umidade[i2]);
                    tempoGeral.Add(ConvergenciaAmbiente.UmidadeTime[i2].XLDate);
                }
                for (int i2 = 0; i2 < ConvergenciaAmbiente.Tensao.Count; i2++)
                {
                    Graficos.curve_Ambiente[2].Add(ConvergenciaAmbiente.TensaoTime[i2], ConvergenciaAmbiente.Tensao[i2]);
                    tempoGeral.Add(ConvergenciaAmbiente.TensaoTime[i2].XLDate);
                }
                // Min and Max over all points give the overall start and end. If every series is
                // empty, Min throws and the progress window stays open.
                ConvergenciaAmbiente.DataInicialDados = new XDate(tempoGeral.Min());
                ConvergenciaAmbiente.DataFinalDados = new XDate(tempoGeral.Max());

                // The progress window is closed before the modal message box so the two windows do
                // not overlap.
                mensagemBarraProgresso.Close();

                // The name is built from the start and end times without zero padding, so hour 9
                // and minute 5 appear as 9h5m. It sits in the folder of the selected files. No
                // file is written here; the name is only stored.
                string nomeCorretoArquivo = pasta + @"\ConvergenciaAmbiente_" +
                    Convert.ToString(ConvergenciaAmbiente.DataInicialDados.DateTime.Day) + "_" +
                    Convert.ToString(ConvergenciaAmbiente.DataInicialDados.DateTime.Month) + "_" +
                    Convert.ToString(ConvergenciaAmbiente.DataInicialDados.DateTime.Year) + "-" +
                    Convert.ToString(ConvergenciaAmbiente.DataInicialDados.DateTime.Hour) + "h" +
                    Convert.ToString(ConvergenciaAmbiente.DataInicialDados.DateTime.Minute) + "m" +
                    Convert.ToString(ConvergenciaAmbiente.DataInicialDados.DateTime.Second) + "s--" +
                    Convert.ToString(ConvergenciaAmbiente.DataFinalDados.DateTime.Day) + "_" +
                    Convert.ToString(ConvergenciaAmbiente.DataFinalDados.DateTime.Month) + "_" +
                    Convert.ToString(ConvergenciaAmbiente.DataFinalDados.DateTime.Year) + "-" +
                    Convert.ToString(ConvergenciaAmbiente.DataFinalDados.DateTime.Hour) + "h" +
                    Convert.ToString(ConvergenciaAmbiente.DataFinalDados.DateTime.Minute) + "m" +
                    Convert.ToString(ConvergenciaAmbiente.DataFinalDados.DateTime.Second) + "s.smdrconv";

                // The dd/MMM/yyyy HH:mm:ss format shows the month as an abbreviation taken from
                // the current culture.
                MessageBox.Show("Dados carregados com sucesso: \r\nInício - " + ConvergenciaAmbiente.DataInicialDados.ToString("dd/MMM/yyyy HH:mm:ss")
                    + "\r\nTérmino - " + ConvergenciaAmbiente.DataFinalDados.ToString("dd/MMM/yyyy HH:mm:ss")
                    , "Dados carregados com sucesso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // The name describes the combined time range of all loaded files, not the name of
                // any single input file.
                ConvergenciaAmbiente.nomeArquivoConvergenciaoAberto = nomeCorretoArquivo;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes the system register by walking a running offset through fixed-size fields. Bytes
        /// 0 to 30 are skipped. Six 31-byte serial fields start at 31, and the sensor type is at
        /// 248, the firmware at 249 and the frequency at 280. Nine 6-byte dates run from 1282, and
        /// nine groups of four doubles run from 3336 to 3623.
        /// </summary>
        public static void AvaliaPacoteRegistro(byte[] registroSistema)
        {
            int offset = 0;
            //número de série do sistema
            offset = offset + 31;
            ComunicacaoVELLAVO.NumeroSerieVELLAVO = "";
            // The loop runs from 1 while i is below the count byte, so it reads count - 1
            // characters. Example: a count of 5 reads the 4 bytes at offset+1 to offset+4. A count
            // of 0 or 1 gives an empty string. Each byte becomes the char with the same code.
            for (int i = 1; i < registroSistema[offset]; i++)
            {
                ComunicacaoVELLAVO.NumeroSerieVELLAVO += ((char)registroSistema[offset + i]).ToString();
            }

            //número de série sensor vibração
            offset = offset + 31;
            ComunicacaoVELLAVO.NumeroSerieSensorVibracao = "";
            for (int i = 1; i < registroSistema[offset]; i++)
            {
                ComunicacaoVELLAVO.NumeroSerieSensorVibracao += ((char)registroSistema[offset + i]).ToString();
            }

            //número de série Convergencia1
            offset = offset + 31;
            ComunicacaoVELLAVO.NumeroSerieConvergencia1 = "";
            for (int i = 1; i < registroSistema[offset]; i++)
            {
                ComunicacaoVELLAVO.NumeroSerieConvergencia1 += ((char)registroSistema[offset + i]).ToString();
            }

            //número de série Convergencia2
            offset = offset + 31;
            ComunicacaoVELLAVO.NumeroSerieConvergencia2 = "";
            for (int i = 1; i < registroSistema[offset]; i++)
            {
                ComunicacaoVELLAVO.NumeroSerieConvergencia2 += ((char)registroSistema[offset + i]).ToString();
            }

            //número de série Convergencia3
            offset = offset + 31;
            ComunicacaoVELLAVO.NumeroSerieConvergencia3 = "";
            for (int i = 1; i < registroSistema[offset]; i++)
            {
                ComunicacaoVELLAVO.NumeroSerieConvergencia3 += ((char)registroSistema[offset + i]).ToString();
            }

            //número de série Termo
            offset = offset + 31;
            ComunicacaoVELLAVO.NumeroSerieTermoHigrometro = "";
            for (int i = 1; i < registroSistema[offset]; i++)
            {
                ComunicacaoVELLAVO.NumeroSerieTermoHigrometro += ((char)registroSistema[offset + i]).ToString();
            }

            //pula o número de série da tensão
            offset = offset + 31;
            offset = offset + 31;

            //tipo de sensor (0 - capacitivo; 1 - piezoeletrico)
            ComunicacaoVELLAVO.TipoSensor = registroSistema[offset];
            offset = offset + 1;

            //firmware
            ComunicacaoVELLAVO.FirmwareVELLAVO = "";
            for (int i = 1; i < registroSistema[offset]; i++)
            {
                ComunicacaoVELLAVO.FirmwareVELLAVO += ((char)registroSistema[offset + i]).ToString();
            }
            offset = offset + 31;

            //frequencia de aquisição selecioanda
            ComunicacaoVELLAVO.frequenciaAquisicao = (registroSistema[offset] * 256) + registroSistema[offset + 1];
            offset = offset + 2;

            //pulaoffset de 1000 para configurações do modem celular
            offset = offset + 1000;

            //data de ajuste do offset do ch longitudinal
            ComunicacaoVELLAVO.dataAjusteganhoLongitudinal = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            //data de ajuste do offset do ch transversal
            ComunicacaoVELLAVO.dataAjusteganhoTransversal = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            //data de ajuste do offset do ch vertical
            ComunicacaoVELLAVO.dataAjusteganhoVertical = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            //data de calibração do sensor de vibração
            ComunicacaoVELLAVO.dataCalibracaoSensorVibracao = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            //data de calibração do sensor de convergência 1
            ComunicacaoVELLAVO.dataCalibracaoConvergencia1 = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            //data de calibração do sensor de convergência 2
            ComunicacaoVELLAVO.dataCalibracaoConvergencia2 = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            //data de calibração do sensor de convergência 3
            ComunicacaoVELLAVO.dataCalibracaoConvergencia3 = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            //data de calibração do termohigrometro
            ComunicacaoVELLAVO.dataCalibracaoTermoHigrometro = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            //data de calibração da tensão do sistema
            ComunicacaoVELLAVO.dataCalibracaoTensao = new XDate(registroSistema[offset] + 2000, registroSistema[offset + 1], registroSistema[offset + 2], registroSistema[offset + 3], registroSistema[offset + 4], registroSistema[offset + 5]);
            offset = offset + 6;

            // A further 2000 bytes are skipped, from 1336 to 3336, where the calibration
            // coefficients start.
            offset = offset + 2000;

            // Each coefficient group is four 8-byte doubles (32 bytes), read in the machine's byte
            // order. The longitudinal, transversal and vertical groups start at 3336, 3368 and
            // 3400.
            ComunicacaoVELLAVO.CoeficientesCalibracaoLongitudinal[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoLongitudinal[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoLongitudinal[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoLongitudinal[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;
            ComunicacaoVELLAVO.CoeficientesCalibracaoTransversal[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTransversal[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTransversal[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTransversal[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;
            ComunicacaoVELLAVO.CoeficientesCalibracaoVertical[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoVertical[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoVertical[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoVertical[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;

            //GUARDA OS COEFICIENTES DE OFFSET E GANHO (a e b) DA CALIBRAÇÃO DOS SENSORES DE CONVERGENCIA
            //A CALIBRAÇÃO NORMAL
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;

            // Temperature and humidity coefficients start at 3528 and 3560.
            ComunicacaoVELLAVO.CoeficientesCalibracaoTemperatura[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTemperatura[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTemperatura[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTemperatura[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;
            ComunicacaoVELLAVO.CoeficientesCalibracaoUmidade[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoUmidade[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoUmidade[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoUmidade[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;

            // The voltage group starts at 3592. Decoding stops at 3624, and the later bytes of the
            // 5120-byte register are not read here.
            ComunicacaoVELLAVO.CoeficientesCalibracaoTensao[0] = BitConverter.ToDouble(registroSistema, offset);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTensao[1] = BitConverter.ToDouble(registroSistema, offset + 8);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTensao[2] = BitConverter.ToDouble(registroSistema, offset + 16);
            ComunicacaoVELLAVO.CoeficientesCalibracaoTensao[3] = BitConverter.ToDouble(registroSistema, offset + 24);
            offset = offset + 32;
        }

        /// <summary>
        /// Holds all vibration results as static fields. Lists are filled during a load and read by
        /// plotting and other code, so the values here always belong to the most recent load.
        /// </summary>
        public class Vibracao
        {
            /// <summary>
            /// Set by both the single-file analysis and the multi-file point picker, so it holds
            /// whichever of the two ran last.
            /// </summary>
            public static XDate TimeRegistroVibracao;
            public static string nomeArquivoVibracaoAberto;

            /// <summary>
            /// These lists hold converted values, and the Digitos lists below hold the raw
            /// readings. plotarDigitos in analisaArquivoVibracao chooses which set to process.
            /// </summary>
            public static List<double> Longitudinal = new List<double>();
            public static List<double> Transversal = new List<double>();
            public static List<double> Vertical = new List<double>();
            public static List<double> LongitudinalDigitos = new List<double>();
            public static List<double> TransversalDigitos = new List<double>();
            public static List<double> VerticalDigitos = new List<double>();

            /// <summary>
            /// The vibration load replaces these nine lists with new objects after filtering.
            /// ClearLogVibracao, in contrast, empties them in place.
            /// </summary>
            public static List<double> LongitudinalAcel = new List<double>();
            public static List<double> TransversalAcel = new List<double>();
            public static List<double> VerticalAcel = new List<double>();
            public static List<double> LongitudinalVel = new List<double>();
            public static List<double> TransversalVel = new List<double>();
            public static List<double> VerticalVel = new List<double>();
            public static List<double> LongitudinalDesl = new List<double>();
            public static List<double> TransversalDesl = new List<double>();
            public static List<double> VerticalDesl = new List<double>();

            /// <summary>
            /// The resultant lists are filled by Add after the clear at the start of a load. Each
            /// has one entry per longitudinal sample of its quantity.
            /// </summary>
            public static List<double> VibracaoResultanteAcel = new List<double>();
            public static List<double> VibracaoResultanteVel = new List<double>();
            public static List<double> VibracaoResultanteDesl = new List<double>();
            /// <summary>
            /// The shared time axis: index i here is the time of sample i in every axis and
            /// resultant list. The peak times are looked up from it.
            /// </summary>
            public static List<double> tempoVetorVibracao = new List<double>();

            //dados do selftest
            public static List<double> SelfTestLongitudinal = new List<double>();
            public static List<double> SelfTestTransversal = new List<double>();
            public static List<double> SelfTestVertical = new List<double>();
            public static List<double> SelfTestLongitudinalDigitos = new List<double>();
            public static List<double> SelfTestTransversalDigitos = new List<double>();
            public static List<double> SelfTestVerticalDigitos = new List<double>();
            public static List<double> tempoVetorSelfTest = new List<double>();

            //resultados de ZC
            public static List<double> frequenciaZcLongitudinal = new List<double>();
            public static List<double> magnitudeZcLongitudinal = new List<double>();
            public static List<double> frequenciaZcTransversal = new List<double>();
            public static List<double> magnitudeZcTransversal = new List<double>();
            public static List<double> frequenciaZcVertical = new List<double>();
            public static List<double> magnitudeZcVertical = new List<double>();
            /// <summary>
            /// ClearLogVibracao does not reset these scalars, so they keep their values across
            /// loads until overwritten.
            /// </summary>
            public static double magnitudeZcLongitudinalMaxValue = 0;
            public static double magnitudeZcTransversalMaxValue = 0;
            public static double magnitudeZcVerticalMaxValue = 0;
            public static double magnitudeZcLongitudinalMaxFrequencia = 0;
            public static double magnitudeZcTransversalMaxFrequencia = 0;
            public static double magnitudeZcVerticalMaxFrequencia = 0;

            public static List<double> integracaoLongitudinalZc = new List<double>();
            public static List<double> integracaoTransversalZc = new List<double>();
            public static List<double> integracaotoVerticalZc = new List<double>();

            //valores máximos
            public static double maxLongitudinalAcelValue = 0;
            public static double maxLongitudinalAcelTime = 0;
            public static double maxTransversalAcelValue = 0;
            public static double maxTransversalAcelTime = 0;
            public static double maxVerticalAcelValue = 0;
            public static double maxVerticalAcelTime = 0;
            public static double maxResultanteAcelValue = 0;
            public static double maxResultanteAcelTime = 0;
            public static double maxLongitudinalVelValue = 0;
            public static double maxLongitudinalVelTime = 0;
            public static double maxTransversalVelValue = 0;
            public static double maxTransversalVelTime = 0;
            public static double maxVerticalVelValue = 0;
            public static double maxVerticalVelTime = 0;
            public static double maxResultanteVelValue = 0;
            public static double maxResultanteVelTime = 0;
            public static double maxLongitudinalDeslValue = 0;
            public static double maxLongitudinalDeslTime = 0;
            public static double maxTransversalDeslValue = 0;
            public static double maxTransversalDeslTime = 0;
            public static double maxVerticalDeslValue = 0;
            public static double maxVerticalDeslTime = 0;
            public static double maxResultanteDeslValue = 0;
            public static double maxResultanteDeslTime = 0;

            //dados da FFT
            public static List<double> FFTLongitudinalAcel = new List<double>();
            public static List<double> FFTTransversalAcel = new List<double>();
            public static List<double> FFTVerticalAcel = new List<double>();
            public static List<double> FFTLongitudinalVel = new List<double>();
            public static List<double> FFTTransversalVel = new List<double>();
            public static List<double> FFTVerticalVel = new List<double>();
            public static List<double> FFTLongitudinalDesl = new List<double>();
            public static List<double> FFTTransversalDesl = new List<double>();
            public static List<double> FFTVerticalDesl = new List<double>();
            public static List<double> FFTFrequencia = new List<double>();

            /// <summary>
            /// ClearDadosFFT does not reset these peak fields.
            /// </summary>
            public static double picoFFTlongidinalAcelValue = 0;
            public static double picoFFTlongidinalAcelFrequencia = 0;
            public static double picoFFTtransversalAcelValue = 0;
            public static double picoFFTtransversalAcelFrequencia = 0;
            public static double picoFFTverticalAcelValue = 0;
            public static double picoFFTverticalAcelFrequencia = 0;
            public static double picoFFTlongidinalVelValue = 0;
            public static double picoFFTlongidinalVelFrequencia = 0;
            public static double picoFFTtransversalVelValue = 0;
            public static double picoFFTtransversalVelFrequencia = 0;
            public static double picoFFTverticalVelValue = 0;
            public static double picoFFTverticalVelFrequencia = 0;
            public static double picoFFTlongidinalDeslValue = 0;
            public static double picoFFTlongidinalDeslFrequencia = 0;
            public static double picoFFTtransversalDeslValue = 0;
            public static double picoFFTtransversalDeslFrequencia = 0;
            public static double picoFFTverticalDeslValue = 0;
            public static double picoFFTverticalDeslFrequencia = 0;

            /// <summary>
            /// Holds the battery voltage read from header bytes 5126 and 5127 as a big-endian
            /// count, converted by Calibracao. Example: 0x0F and 0xA0 give 15 * 256 + 160 = 4000
            /// before conversion.
            /// </summary>
            public static double TensaoBateria = 0;
        }

        /// <summary>
        /// Holds the convergence and ambient series, their raw digits, their calibration dates and
        /// the chosen vibration points as static fields shared across the program.
        /// </summary>
        public class ConvergenciaAmbiente
        {
            /// <summary>
            /// The earliest and latest point times over all six plotted series from the last
            /// convergence load. The name of the opened file is built from them.
            /// </summary>
            public static XDate DataInicialDados;
            public static XDate DataFinalDados;
            public static string nomeArquivoConvergenciaoAberto;

            /// <summary>
            /// Each value list pairs index by index with the time list that follows it, and also
            /// with the matching dataCalibracao list below. The three are reordered together after
            /// loading.
            /// </summary>
            public static List<double> Convergencia1 = new List<double>();
            public static List<XDate> Convergencia1Time = new List<XDate>();
            public static List<double> Convergencia2 = new List<double>();
            public static List<XDate> Convergencia2Time = new List<XDate>();
            public static List<double> Convergencia3 = new List<double>();
            public static List<XDate> Convergencia3Time = new List<XDate>();
            public static List<double> Temperatura = new List<double>();
            public static List<XDate> TemperaturaTime = new List<XDate>();
            public static List<double> Umidade = new List<double>();
            public static List<XDate> UmidadeTime = new List<XDate>();
            public static List<double> Tensao = new List<double>();
            public static List<XDate> TensaoTime = new List<XDate>();
            /// <summary>
            /// The Plotado lists are only cleared in this file.
            /// </summary>
            public static List<double> Convergencia1Plotado = new List<double>();
            public static List<double> Convergencia2Plotado = new List<double>();
            public static List<double> Convergencia3Plotado = new List<double>();
            /// <summary>
            /// The six Digitos lists all share ConvergenciaAmbienteDigitosTime as their time axis,
            /// and they are sorted together by it after loading.
            /// </summary>
            public static List<double> Convergencia1Digitos = new List<double>();
            public static List<double> Convergencia2Digitos = new List<double>();
            public static List<double> Convergencia3Digitos = new List<double>();
            public static List<double> TemperaturaDigitos = new List<double>();
            public static List<double> UmidadeDigitos = new List<double>();
            public static List<double> TensaoDigitos = new List<double>();
            public static List<XDate> ConvergenciaAmbienteDigitosTime = new List<XDate>();
            /// <summary>
            /// Kept parallel, one XDate and its XLDate double per selected vibration file. Both are
            /// cleared whenever convergence data is loaded.
            /// </summary>
            public static List<XDate> pontosVibracaoTime = new List<XDate>();
            public static List<double> XLDataPontosVibracao = new List<double>();
            public static int limitePontosJanelaFiltro = 200;
            /// <summary>
            /// Each list is index-aligned with the value and time lists of its own series.
            /// </summary>
            public static List<XDate> dataCalibracaoConvergencia1 = new List<XDate>();
            public static List<XDate> dataCalibracaoConvergencia2 = new List<XDate>();
            public static List<XDate> dataCalibracaoConvergencia3 = new List<XDate>();
            public static List<XDate> dataCalibracaoTermoHigrometroTemperatura = new List<XDate>();
            public static List<XDate> dataCalibracaoTermoHigrometroUmidade = new List<XDate>();
            public static List<XDate> dataCalibracaoTensao = new List<XDate>();
        }
    }
}
