/*
 * Reads vibration data from a serial device and turns it into files and in-memory series.
 * DescarregarPeriodoApuracao and DescarregarSelfTest each fetch a reply, retrying while it starts
 * with the error triple, and store it in static fields of ComunicacaoVELLAVO.
 * DescarregarDigitosVibracao depends on those fields: it copies the self-test bytes into every
 * wave file, adds one date per wave to the list the period download reset, and uses the period
 * dates in the summary file, so the other two downloads should run first. AvaliaDadoSelfTest and
 * AvaliaDadoVibracao decode 10-byte frames into LOG.Vibracao lists, which SalvarAquivoVibracao
 * writes out as semicolon-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;

namespace FENLAVEL
{
    /// <summary>
    /// All members are static and pass results through shared static fields rather than return
    /// values, so callers control the order of operations.
    /// </summary>
    public class VibracoesAnalise
    {
        /// <summary>
        /// Lê do VELLAVO o período de apuração e o número de ondas apuradas
        /// </summary>
        /// <param name="Serial">SerialPort em uso</param>
        public static bool DescarregarPeriodoApuracao(SerialPort Serial)
        {
            // The buffer starts as the error triple so the retry loop makes at least one read; a
            // successful reply replaces the whole array.
            byte[] bytesLidos = new byte[3];
            bytesLidos[0] = 93;
            bytesLidos[1] = 93;
            bytesLidos[2] = 93;
            int contador = 0;

            // Makes up to four reads while the reply is still the error triple. The read counts as
            // failed only if the last reply is still that triple.
            while ((bytesLidos[0] == 93) && (bytesLidos[1] == 93) && (bytesLidos[2] == 93))
            {
                if (contador > 3)
                    break;
                contador++;
                bytesLidos = ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LerOndasApuradasNoPeriodo, Serial);
            }
            if ((bytesLidos[0] == 93) && (bytesLidos[1] == 93) && (bytesLidos[2] == 93))
            {
                MessageBox.Show("Não foi possivel descarregar os dados.", "Erro ao descarregar dados", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Bytes 0..5 are year, month, day, hour, minute and second, with the year stored as an
            // offset from 2000; for example, a byte of 24 gives 2024.
            ComunicacaoVELLAVO.periodoInicialApuracao = new XDate((bytesLidos[0] + 2000), bytesLidos[1], bytesLidos[2], bytesLidos[3], bytesLidos[4], bytesLidos[5]);
            ComunicacaoVELLAVO.periodoFinalApuracao = new XDate((bytesLidos[6] + 2000), bytesLidos[7], bytesLidos[8], bytesLidos[9], bytesLidos[10], bytesLidos[11]);
            // Bytes 12..15 form a big-endian 32-bit count; for example, 0,0,1,2 gives 256 + 2 =
            // 258.
            ComunicacaoVELLAVO.numeroOndasApuradas = (((bytesLidos[12]) << 24) + ((bytesLidos[13]) << 16) + ((bytesLidos[14]) << 8) + (bytesLidos[15]));
            // DescarregarDigitosVibracao appends one date per wave header it finds, so this resets
            // that list for each download.
            ComunicacaoVELLAVO.relacaoDeOndasApuradas = new List<XDate>();
            return true;
        }

        /// <summary>
        /// Lê do VELLAVO os dados de self test da vibração
        /// </summary>
        /// <param name="Serial">SerialPort em uso</param>
        public static bool DescarregarSelfTest(SerialPort Serial)
        {
            byte[] bytesLidos = new byte[3];
            bytesLidos[0] = 93;
            bytesLidos[1] = 93;
            bytesLidos[2] = 93;
            int contador = 0;

            // Same retry rule as the period download: up to four reads, and the read fails only if
            // the last reply is still the error triple.
            while ((bytesLidos[0] == 93) && (bytesLidos[1] == 93) && (bytesLidos[2] == 93))
            {
                if (contador > 3)
                    break;
                contador++;
                bytesLidos = ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LerSelfTest, Serial);
            }
            if ((bytesLidos[0] == 93) && (bytesLidos[1] == 93) && (bytesLidos[2] == 93))
            {
                MessageBox.Show("Não foi possivel descarregar os dados.", "Erro ao descarregar dados", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // The whole reply is kept as-is; DescarregarDigitosVibracao later copies it into every
            // wave file after a 4-byte length.
            ComunicacaoVELLAVO.DigitosSelfTest = bytesLidos;
            return true;
        }

        /// <summary>
        /// Descarrega do VELLAVO os dados da vibração acumulados e, se pedido, os apaga
        /// </summary>
        /// <param name="Serial">SerialPort em uso</param>
        public static void DescarregarDigitosVibracao(SerialPort Serial, bool naoApagarDados, Timer timerLink)
        {
            // The default folder is Documents\VELLAVO\LOGs\Vibracao; CreateDirectory makes any
            // missing levels and does nothing if the folder already exists.
            String diretorio = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            diretorio = diretorio + "\\VELLAVO\\LOGs\\Vibracao";
            System.IO.Directory.CreateDirectory(diretorio);

            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.SelectedPath = diretorio;
            folderBrowserDialog1.Description = "Selecione a pasta da descarregar os dados de Vibração";

            // The dialog starts at the default folder, but the user may pick any folder, and all
            // wave files go there.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                diretorio = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                MessageBox.Show("Não foi possivel descarregar os dados. Operação cancelada pelo usuário", "Erro ao descarregar dados", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }            

            List<byte> arquivoSalvo = new List<byte>();

            String nomeSalvo = "";
            Boolean startarSave = false;

            Int32 qtdeArquivos = 0;
            Int32 ano, mes, dia, hora, minuto, segundo;

            // Unlike the period and self-test downloads, this read is made only once, with no
            // retry.
            byte[] bytesLidos = ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVibracao, Serial);
            

            //caso seja encontrada uma situação de erro é enviada a mensagem de erro
            if ((bytesLidos[0] == 93) && (bytesLidos[1] == 93) && (bytesLidos[2] == 93))
            {
                // The timer is re-enabled before the blocking message box, so it runs again while
                // the message is shown.
                timerLink.Enabled = true;
                MessageBox.Show("Não foi possivel descarregar os dados.", "Erro ao descarregar dados", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Scans for the header marker 35,36,37 followed by its eight header bytes. The loop
            // starts at 1 and increments first, so the first test covers bytes 0..2.
            int posiInicial = 1;
            while (posiInicial < bytesLidos.Length - 1)
            {
                posiInicial++;
                // The last test requires the eight header bytes after the 37 to exist inside the
                // buffer; a marker too near the end is treated as ordinary data.
                if ((bytesLidos[posiInicial - 2] == 35) && (bytesLidos[posiInicial - 1] == 36) && (bytesLidos[posiInicial] == 37) && (posiInicial + 8 < bytesLidos.Length))
                {
                    startarSave = true;
                    //salva arquivo pronto, sem o 35,36 deste marcador, já copiados para ele
                    if (arquivoSalvo.Count > 0)
                        Criptografar.SalvaArquivoEncriptado(nomeSalvo, arquivoSalvo.GetRange(0, arquivoSalvo.Count - 2).ToArray());
                    // Header bytes 1..6 after the marker are the wave's date, again with a year
                    // offset from 2000.
                    ano = bytesLidos[posiInicial + 1] + 2000;
                    mes = bytesLidos[posiInicial + 2];
                    dia = bytesLidos[posiInicial + 3];
                    hora = bytesLidos[posiInicial + 4];
                    minuto = bytesLidos[posiInicial + 5];
                    // The file name uses unpadded numbers; for example, day 5, month 3, year 2024
                    // at 14:07:09 gives Vibracao_5_3_2024-14h7m9s.smdrvib.
                    segundo = bytesLidos[posiInicial + 6];
                    //abre novo alvo para os próximos dados
                    nomeSalvo = diretorio + "\\Vibracao_" + (dia).ToString() + "_" + mes.ToString() + "_" + ano.ToString() 
                                    + "-" + hora.ToString() + "h" + minuto.ToString() + "m" + segundo.ToString() + "s.smdrvib";

                    // One date is added per header, so this list ends up matching qtdeArquivos and
                    // is written to the summary file below.
                    ComunicacaoVELLAVO.relacaoDeOndasApuradas.Add(new XDate(ano, mes, dia, hora, minuto, segundo));

                    // Each wave file holds RegistroDoSistema, then the six date bytes, the two
                    // remaining header bytes, a 4-byte big-endian self-test length, the self-test
                    // bytes and finally the wave data copied byte by byte.
                    arquivoSalvo.Clear();
                    arquivoSalvo.AddRange(ComunicacaoVELLAVO.RegistroDoSistema);
                    arquivoSalvo.Add((byte)(ano - 2000));
                    arquivoSalvo.Add((byte)(mes));
                    arquivoSalvo.Add((byte)(dia));
                    arquivoSalvo.Add((byte)(hora));
                    arquivoSalvo.Add((byte)(minuto));
                    arquivoSalvo.Add((byte)(segundo));
                    arquivoSalvo.Add(bytesLidos[posiInicial + 7]);
                    arquivoSalvo.Add(bytesLidos[posiInicial + 8]);

                    int tamanhoArquivoSelfTest = ComunicacaoVELLAVO.DigitosSelfTest.Length;
                    // The length is split high byte first; for example, 1000 becomes 0, 0, 3, 232.
                    arquivoSalvo.Add((byte)(tamanhoArquivoSelfTest >> 24));
                    arquivoSalvo.Add((byte)(tamanhoArquivoSelfTest >> 16));
                    arquivoSalvo.Add((byte)(tamanhoArquivoSelfTest >> 8));
                    arquivoSalvo.Add((byte)(tamanhoArquivoSelfTest));
                    arquivoSalvo.AddRange(ComunicacaoVELLAVO.DigitosSelfTest);
                    qtdeArquivos++;
                    //pula a sequencia de bytes do cabeçalho, para começar a ler os dados de digitos em si
                    posiInicial = posiInicial + 9;
                }

                // Bytes before the first marker are never saved. The bound check is needed because
                // the nine-byte skip can move past the end of the buffer.
                if (startarSave && posiInicial < bytesLidos.Length)
                    arquivoSalvo.Add(bytesLidos[posiInicial]);
            }
            //termina de salvar o arquivo restante
            if (arquivoSalvo.Count > 0)
                Criptografar.SalvaArquivoEncriptado(nomeSalvo, arquivoSalvo.ToArray());




            //////Salva os dados de apuração da vibração num arquivos específico deles
            diretorio = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The summary file goes to a fixed Apuracao subfolder under Documents, not to the
            // folder picked in the dialog.
            diretorio = diretorio + "\\VELLAVO\\LOGs\\Vibracao\\Apuracao";
            System.IO.Directory.CreateDirectory(diretorio);

            Int32 anoI, mesI, diaI, horaI, minutoI, segundoI;
            Int32 anoF, mesF, diaF, horaF, minutoF, segundoF;
            // The period start and end come from DescarregarPeriodoApuracao and are split into
            // fields only to build the file name.
            anoI = ComunicacaoVELLAVO.periodoInicialApuracao.DateTime.Year;
            mesI = ComunicacaoVELLAVO.periodoInicialApuracao.DateTime.Month;
            diaI = ComunicacaoVELLAVO.periodoInicialApuracao.DateTime.Day;
            horaI = ComunicacaoVELLAVO.periodoInicialApuracao.DateTime.Hour;
            minutoI = ComunicacaoVELLAVO.periodoInicialApuracao.DateTime.Minute;
            segundoI = ComunicacaoVELLAVO.periodoInicialApuracao.DateTime.Second;

            anoF = ComunicacaoVELLAVO.periodoFinalApuracao.DateTime.Year;
            mesF = ComunicacaoVELLAVO.periodoFinalApuracao.DateTime.Month;
            diaF = ComunicacaoVELLAVO.periodoFinalApuracao.DateTime.Day;
            horaF = ComunicacaoVELLAVO.periodoFinalApuracao.DateTime.Hour;
            minutoF = ComunicacaoVELLAVO.periodoFinalApuracao.DateTime.Minute;
            segundoF = ComunicacaoVELLAVO.periodoFinalApuracao.DateTime.Second;

            // The name joins the start and end of the period with "--", using the same unpadded
            // style as the wave files.
            nomeSalvo = diretorio + "\\ApuracaoVibracao_" + Convert.ToString(diaI) + "_" + Convert.ToString(mesI) + "_" + Convert.ToString(anoI)
                                    + "-" + Convert.ToString(horaI) + "h" + Convert.ToString(minutoI) + "m" + Convert.ToString(segundoI) + "s"
                                    + "--" + Convert.ToString(diaF) + "_" + Convert.ToString(mesF) + "_" + Convert.ToString(anoF)
                                    + "-" + Convert.ToString(horaF) + "h" + Convert.ToString(minutoF) + "m" + Convert.ToString(segundoF) + "s.smdrapur";

            // Each field is followed by CRLF and a fixed separator line; a reader must split on
            // that line, so fields must stay in this order.
            String dataParaSalvar = "";

            //equipamento
            if (ComunicacaoVELLAVO.TipoSensor == 0)
                dataParaSalvar += "Acelerômetro 1.5Gs\r\n&*%$#@\r\n";
            // A TipoSensor value other than 0 or 1 adds no sensor field, which moves every later
            // field up by one.
            if (ComunicacaoVELLAVO.TipoSensor == 1)
                dataParaSalvar += "Geophone 4.5Hz\r\n&*%$#@\r\n";

            //pega numero de serie VELLAVO
            dataParaSalvar += ComunicacaoVELLAVO.NumeroSerieVELLAVO + "\r\n&*%$#@\r\n";
            //salva firmware da IDE
            dataParaSalvar += FENLAVEL.firmwareIDE + "\r\n&*%$#@\r\n";
            //firmware VELLAVO
            dataParaSalvar += ComunicacaoVELLAVO.FirmwareVELLAVO + "\r\n&*%$#@\r\n";
            //salva frequencia de aquisiçao no arquivo
            dataParaSalvar += ComunicacaoVELLAVO.frequenciaAquisicao.ToString() + "\r\n&*%$#@\r\n";
            //salva o numero de série do sensor
            dataParaSalvar += ComunicacaoVELLAVO.NumeroSerieSensorVibracao + "\r\n&*%$#@\r\n";
            
            // A calibration year of 2001 is taken to mean no calibration date is stored, so "Sem
            // Registro" is written instead.
            if(ComunicacaoVELLAVO.dataCalibracaoSensorVibracao.DateTime.Year != 2001)
                dataParaSalvar += ComunicacaoVELLAVO.dataCalibracaoSensorVibracao.ToString("dd/MMM/yyyy") + "\r\n&*%$#@\r\n";
            else
                dataParaSalvar+= "Sem Registro\r\n&*%$#@\r\n";

            dataParaSalvar += ComunicacaoVELLAVO.periodoInicialApuracao.ToString("dd/MMM/yyyy HH:mm") + "hs\r\n&*%$#@\r\n";
            dataParaSalvar += ComunicacaoVELLAVO.periodoFinalApuracao.ToString("dd/MMM/yyyy HH:mm") + "hs\r\n&*%$#@\r\n";
            dataParaSalvar += ComunicacaoVELLAVO.numeroOndasApuradas.ToString() + "\r\n&*%$#@\r\n";
            // The wave dates are listed last, one per line and numbered from 1, with no separator
            // after them.
            for (Int32 i = 0; i < ComunicacaoVELLAVO.relacaoDeOndasApuradas.Count; i++)
            {
                dataParaSalvar += (i + 1).ToString() + "º - " + ComunicacaoVELLAVO.relacaoDeOndasApuradas[i].ToString("dd/MMMM/yyyy HH:mm") + "hs\r\n";
            }
            // Each char takes two bytes; for example, a 10-char string gives 20 bytes. BlockCopy
            // copies the raw UTF-16 code units with no encoding step or byte-order mark.
            byte[] dataSalvarArquivo = new byte[dataParaSalvar.Length * sizeof(char)];

            Buffer.BlockCopy(dataParaSalvar.ToCharArray(), 0, dataSalvarArquivo, 0, dataSalvarArquivo.Length);

            //terminou a preparação do arquivo, grava a string resultante
            Criptografar.SalvaArquivoEncriptado(nomeSalvo, dataSalvarArquivo);
            

            // The clear command uses the same four-try retry as the downloads, but its result is
            // never checked or reported.
            byte[] bytesLimpeza = new byte[3];

            bytesLimpeza[0] = 93;
            bytesLimpeza[1] = 93;
            bytesLimpeza[2] = 93;

            int contador = 0;

            // The clear request is sent only when naoApagarDados is false, and only after both the
            // wave files and the summary file have been written.
            if (!naoApagarDados)
            {
                while ((bytesLimpeza[0] == 93) && (bytesLimpeza[1] == 93) && (bytesLimpeza[2] == 93))
                {
                    if (contador > 3)
                        break;
                    contador++;
                    bytesLimpeza = ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LimpaDadosVibracao, Serial);
                }
            }
            // Even with no headers found, the summary file has already been written and the clear
            // request already sent by this point.
            if (qtdeArquivos == 0)
            {
                timerLink.Enabled = true;
                MessageBox.Show("Nenhum dado de vibração encontrado no sistema.", "Sem dados para descarregar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            timerLink.Enabled = true;
            MessageBox.Show("Foram descarregados " + qtdeArquivos + " arquivos com dados de vibração.", "Dados descarregados com sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        public static void AvaliaDadoSelfTest(Byte[] digitosSelfTest)
        {
            Double tempoAtual = 0;
            // Samples are spaced 1/freq seconds apart; for example, 1000 gives a step of 0.001 s.
            Double freq = ComunicacaoVELLAVO.frequenciaAquisicao;

            int posicao;
            posicao = 1;
            Byte checksumCalculado = 0;

            // A frame is ten bytes: three big-endian 16-bit axis values, a checksum, then the end
            // marker 35,33,64. The loop finds the marker and reads the bytes before it.
            while (posicao < digitosSelfTest.Length - 1)
            {
                posicao++;
                // The guard keeps posicao - 9, the first byte of the frame, at index 0 or higher.
                if (posicao > 8)
                {
                    if ((digitosSelfTest[posicao - 2] == 35) && (digitosSelfTest[posicao - 1] == 33) && (digitosSelfTest[posicao] == 64))
                    {
                        //faz a soma do checksum
                        checksumCalculado = 0;
                        for (int i = 0; i < 6; i++)
                        {
                            // The checksum is the sum of the six value bytes wrapped to a byte;
                            // for example, bytes summing to 300 give 44.
                            checksumCalculado = (Byte)(checksumCalculado + digitosSelfTest[(posicao - 9) + i]);
                        }
                        if (checksumCalculado == digitosSelfTest[posicao - 3])
                        {
                            // Each axis is high byte * 256 + low byte, from 0 to 65535; for
                            // example, bytes 1 and 2 give 258.
                            LOG.Vibracao.SelfTestLongitudinalDigitos.Add(digitosSelfTest[posicao - 9] * 256 + digitosSelfTest[posicao - 8]);
                            LOG.Vibracao.SelfTestTransversalDigitos.Add(digitosSelfTest[posicao - 7] * 256 + digitosSelfTest[posicao - 6]);
                            LOG.Vibracao.SelfTestVerticalDigitos.Add(digitosSelfTest[posicao - 5] * 256 + digitosSelfTest[posicao - 4]);

                            LOG.Vibracao.SelfTestLongitudinal.Add(Calibracao.ConvertDigitosValor(digitosSelfTest[posicao - 9] * 256 + digitosSelfTest[posicao - 8], "Longitudinal"));
                            LOG.Vibracao.SelfTestTransversal.Add(Calibracao.ConvertDigitosValor(digitosSelfTest[posicao - 7] * 256 + digitosSelfTest[posicao - 6], "Transversal"));
                            LOG.Vibracao.SelfTestVertical.Add(Calibracao.ConvertDigitosValor(digitosSelfTest[posicao - 5] * 256 + digitosSelfTest[posicao - 4], "Vertical"));

                            // Time advances only for frames that pass the checksum, so a rejected
                            // frame leaves no gap in the time vector.
                            LOG.Vibracao.tempoVetorSelfTest.Add(tempoAtual);

                            tempoAtual = tempoAtual + (1 / freq);
                        }                        
                    }                    
                }
            }
        }

        /// <summary>
        /// Avalia os dados vindos do sala de dados da vibração, e interpreta os blocos com os digitos das curvas de vibração
        /// </summary>
        /// <param name="digitosVibracao">Dados dos digitos de vibração</param>
        public static void AvaliaDadoVibracao(Byte[] digitosVibracao)
        {
            Double tempoAtual = 0;
            Double freq = ComunicacaoVELLAVO.frequenciaAquisicao;            

            int posicao;
            // Starting at 8 means the first marker test covers bytes 7..9, whose frame begins at
            // index 0.
            posicao = 8;
            Byte checksumCalculado = 0;

            while (posicao < digitosVibracao.Length - 1)
            {
                posicao++;
                if (posicao > 8)
                {
                    if ((digitosVibracao[posicao - 2] == 35) && (digitosVibracao[posicao - 1] == 33) && (digitosVibracao[posicao] == 64))
                    {
                        FENLAVEL.posicao_byte_atual = posicao; //debug
                        // Consecutive frames are expected ten bytes apart, so any other gap is
                        // counted as a corrupt frame. posicao_byte_anterior is not reset here, so
                        // the first frame of a call is compared with the last marker from the
                        // previous call.
                        if ((FENLAVEL.posicao_byte_atual - FENLAVEL.posicao_byte_anterior) != 10)
                        {
                            //contador debug
                            FENLAVEL.contador_frase_corrompida++;
                        }

                        FENLAVEL.posicao_byte_anterior = FENLAVEL.posicao_byte_atual;

                        //faz a soma do checksum
                        checksumCalculado = 0;
                        for (int i = 0; i < 6; i++)
                        {
                            checksumCalculado = (Byte)(checksumCalculado + digitosVibracao[(posicao - 9) + i]);
                        }
                        // Frames whose checksum fails are counted in checksum_debug and add
                        // nothing to any list, so all six value lists and the time list stay the
                        // same length.
                        if (checksumCalculado == digitosVibracao[posicao - 3])
                        {
                            LOG.Vibracao.LongitudinalDigitos.Add(digitosVibracao[posicao - 9] * 256 + digitosVibracao[posicao - 8]);
                            LOG.Vibracao.TransversalDigitos.Add(digitosVibracao[posicao - 7] * 256 + digitosVibracao[posicao - 6]);
                            LOG.Vibracao.VerticalDigitos.Add(digitosVibracao[posicao - 5] * 256 + digitosVibracao[posicao - 4]);

                            //contador debug e verificador ponto zero
                            if ((LOG.Vibracao.LongitudinalDigitos.Last() == 0) && (LOG.Vibracao.TransversalDigitos.Last() == 0) && (LOG.Vibracao.VerticalDigitos.Last() == 0))
                                FENLAVEL.contator_ponto_zero_na_onda++;

                            // The digit lists keep the raw 0..65535 values, while these lists hold
                            // the same samples converted by Calibracao per axis.
                            LOG.Vibracao.Longitudinal.Add(Calibracao.ConvertDigitosValor(digitosVibracao[posicao - 9] * 256 + digitosVibracao[posicao - 8], "Longitudinal"));
                            LOG.Vibracao.Transversal.Add(Calibracao.ConvertDigitosValor(digitosVibracao[posicao - 7] * 256 + digitosVibracao[posicao - 6], "Transversal"));
                            LOG.Vibracao.Vertical.Add(Calibracao.ConvertDigitosValor(digitosVibracao[posicao - 5] * 256 + digitosVibracao[posicao - 4], "Vertical"));

                            LOG.Vibracao.tempoVetorVibracao.Add(tempoAtual);

                            tempoAtual = tempoAtual + (1 / freq);
                        }//contador debug
                        else
                            FENLAVEL.checksum_debug++;
                    }
                }
            }
        }

        public static void SalvarAquivoVibracao(String unidadeOndas, String nomeArquivo)
        {
            // StreamWriter creates the file or overwrites an existing one at this path.
            StreamWriter myFile = new StreamWriter(nomeArquivo);

            myFile.WriteLine("VELLAVO - Sistema de Monitoramento de Dinamica de Rocha - VELRIVIA/ZALVEMEX");
            myFile.WriteLine("Arquivo de Vibracao");
            myFile.Write("Equipamento -> ");
            myFile.WriteLine(ComunicacaoVELLAVO.NumeroSerieVELLAVO);
            myFile.Write("Frequencia de aquisicao -> ");
            myFile.WriteLine(Convert.ToString(ComunicacaoVELLAVO.frequenciaAquisicao));
            myFile.Write("Versao do Firmware -> ");
            myFile.WriteLine(ComunicacaoVELLAVO.FirmwareVELLAVO);
            myFile.Write("Tensao da Bateria -> ");
            // en-US formatting keeps a dot as the decimal mark, so numbers never clash with the
            // semicolon column separator.
            myFile.Write(LOG.Vibracao.TensaoBateria.ToString("0.0", System.Globalization.CultureInfo.GetCultureInfo("en-US")));
            myFile.WriteLine("V");
            myFile.Write("Data da Vibracao -> ");
            // Dates use the current culture's month abbreviations, so the text depends on the
            // machine's locale.
            myFile.WriteLine(LOG.Vibracao.TimeRegistroVibracao.ToString("dd/MMM/yyyy HH:mm:ss"));
            myFile.Write("Data da Calibracao -> ");
            myFile.WriteLine(ComunicacaoVELLAVO.dataCalibracaoSensorVibracao.ToString("dd/MMM/yyyy"));

            //tipo de sensor
            myFile.Write("Sensor de vibracao do sistema -> ");
            // Sensor types other than 0 or 1 leave this line without a value.
            switch (ComunicacaoVELLAVO.TipoSensor)
            {
                case 0:
                    myFile.WriteLine("Tipo [0] -> Acelerometro");
                    break;
                case 1:
                    myFile.WriteLine("Tipo [1] -> Geophone 4.5Hz");
                    break;
            }

            myFile.WriteLine("");

            // unidadeOndas must match one of these three strings exactly; any other value writes
            // only the header block with no column titles or data.
            if (unidadeOndas == "Digitos")
                myFile.WriteLine("Longitudinal [Digitos];Transversal [Digitos];Vertical [Digitos]");
            if (unidadeOndas == "m/s²")
                myFile.WriteLine("Longitudinal [m/s²];Transversal [m/s²];Vertical [m/s²]");
            if (unidadeOndas == "mm/s")
                myFile.WriteLine("Longitudinal [mm/s];Transversal [mm/s];Vertical [mm/s]");

            if (unidadeOndas == "Digitos")
            {
                // The loop indexes all three digit lists by the longitudinal count, which relies
                // on AvaliaDadoVibracao adding to them together.
                for (int i = 0; i < LOG.Vibracao.LongitudinalDigitos.Count; i++)
                {
                    myFile.Write(LOG.Vibracao.LongitudinalDigitos[i].ToString("0"));
                    myFile.Write(";");
                    myFile.Write(LOG.Vibracao.TransversalDigitos[i].ToString("0"));
                    myFile.Write(";");
                    myFile.WriteLine(LOG.Vibracao.VerticalDigitos[i].ToString("0"));
                }
            }
            // "mm/s" and "m/s²" read the same converted lists; the unit changes only the column
            // titles and the decimals (two here, one below), not the values.
            if (unidadeOndas == "mm/s")
            {
                for (int i = 0; i < LOG.Vibracao.Longitudinal.Count; i++)
                {
                    myFile.Write(LOG.Vibracao.Longitudinal[i].ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                    myFile.Write(";");
                    myFile.Write(LOG.Vibracao.Transversal[i].ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                    myFile.Write(";");
                    myFile.WriteLine(LOG.Vibracao.Vertical[i].ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                }
            }
            if (unidadeOndas == "m/s²")
            {
                for (int i = 0; i < LOG.Vibracao.Longitudinal.Count; i++)
                {
                    myFile.Write(LOG.Vibracao.Longitudinal[i].ToString("0.0", System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                    myFile.Write(";");
                    myFile.Write(LOG.Vibracao.Transversal[i].ToString("0.0", System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                    myFile.Write(";");
                    myFile.WriteLine(LOG.Vibracao.Vertical[i].ToString("0.0", System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                }
            }

            // Close flushes the buffered text to disk.
            myFile.Close();
        }
    }
}
