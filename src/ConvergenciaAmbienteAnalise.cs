/*
 * Downloads convergence and environment records from a device over a serial port, saves them to an
 * encrypted file, optionally clears the device memory, and decodes such a byte dump into the
 * LOG.ConvergenciaAmbiente series. Both methods find records by the three-byte trailer 0x40 0x21
 * 0x23 and accept one only when its checksum byte matches the wrapped byte sum of the 18 data
 * bytes before it. The download method names the file from the first and last valid records and
 * puts calibration limits and ComunicacaoVELLAVO.RegistroDoSistema ahead of the raw dump. Decoding
 * appends to shared static lists in LOG, so repeated calls add to earlier results instead of
 * replacing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO.Ports;
using System.IO;
using System.Security.Cryptography;


namespace FENLAVEL
{
    /// <summary>
    /// Static methods only; the class keeps no state of its own, and every result goes to a file,
    /// the device or LOG.
    /// </summary>
    public class ConvergenciaAmbienteAnalise
    {
        /// <summary>
        /// Shows modal dialogs and blocks on serial reads. With naoApagarDados true the device
        /// memory is left as it is. timerLink is re-enabled on every exit that follows the device
        /// read.
        /// </summary>
        public static void DescarregarDigitosConvergenciaAmbiente(SerialPort Serial, bool naoApagarDados, Timer timerLink)
        {


            /////
            /// Criando a Pasta do sistema para salvar dados
            String SaveDiretorio = (Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            SaveDiretorio = SaveDiretorio + @"\VELLAVO\LOGs\ConvergenciaAmbiente";

            // CreateDirectory creates any missing parent folders and does not fail when the folder
            // already exists, so the dialog opens on a path that exists.
            Directory.CreateDirectory(SaveDiretorio);

            ///
            /// DIALOGO DE ABERTURA DO ARQUIVO PARA SALVAR LOG DE DADOS 
            //  

            // Create FolderBrowserDialog
            FolderBrowserDialog FolderBrowserDialog1 = new FolderBrowserDialog();
            // The dialog starts in the default log folder, but the user may pick any folder, which
            // then replaces SaveDiretorio.
            FolderBrowserDialog1.SelectedPath = SaveDiretorio;
            FolderBrowserDialog1.Description = "Selecione a pasta da descarregar os dados de Convergência e Ambiente";

            // Launch FolderBrowserDialog i.e. show to the user.
            DialogResult result = FolderBrowserDialog1.ShowDialog();

            // Test result.
            if (result == DialogResult.OK)
            {
                SaveDiretorio = FolderBrowserDialog1.SelectedPath;
            }
            else
            {
                // Cancelling returns before any serial traffic, so the device is neither read nor
                // cleared and timerLink is left unchanged.
                MessageBox.Show("Não foi possivel descarregar os dados. Operação cancelada pelo usuário", "Erro ao descarregar dados", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ///
            /// FIM DIALOGO DE ABERTURA DO ARQUIVO PARA SALVAR LOG DE DADOS
            /// 
            List<byte> informacoesArquivo = new List<byte>();
            String arquivoString = "";

            // Counts trailer occurrences and is used only in the final message.
            Int32 N_Pontos_descarregados = 0;

            // The start fields are set in the same step that fills informacoesArquivo, so they
            // reach a saved file name only with real values.
            Int32 AnoInicio = 0;
            Int32 MesInicio = 0;
            Int32 DiaInicio = 0;
            Int32 HoraInicio = 0;
            Int32 MinutoInicio = 0;
            Int32 SegundoInicio = 0;

            Int32 AnoFim = 0;
            Int32 MesFim = 0;
            Int32 DiaFim = 0;
            Int32 HoraFim = 0;
            Int32 MinutoFim = 0;
            Int32 SegundoFim = 0;

            // Sends the LerDadosConvergenciaAmbiente command and receives the whole reply as one
            // array. Bytes 0 to 2 are read next, so the reply must hold at least three bytes.
            Byte[] dadosConvergenciaAmbiente = ComunicacaoVELLAVO.AcessarModificarDados.
                                               LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LerDadosConvergenciaAmbiente, Serial);



            // A reply whose first three bytes are all 93 counts as a failed read. timerLink is
            // re-enabled and nothing is saved or cleared.
            if (dadosConvergenciaAmbiente[0] == 93 &&
                dadosConvergenciaAmbiente[1] == 93 &&
                dadosConvergenciaAmbiente[2] == 93)
            {
                timerLink.Enabled = true;
                MessageBox.Show("Não foi possivel descarregar os dados.", "Erro ao descarregar dados", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            /////
            /// Montando o cabeçalho do arquivo 
            /// 

            Byte checksumCalculado = 0;


            // Layout traced from a trailer ending at index i: the data bytes are i-21 to i-4, the
            // checksum is i-3 and the trailer is i-2 to i. For example, a trailer at 19 to 21
            // means data at 0 to 17 and the checksum at 18.
            int index = 1;
            while (index < dadosConvergenciaAmbiente.Length - 1)
            {
                // Incrementing before the test means positions 2 to Length-1 are checked.
                index++;
                // The index > 20 guard keeps index - 21 from going negative.
                if (index > 20 && dadosConvergenciaAmbiente[index - 2] == 0x40 && dadosConvergenciaAmbiente[index - 1] == 0x21 && dadosConvergenciaAmbiente[index] == 0x23)
                {
                    checksumCalculado = 0;
                    // The checksum is the byte-wise sum of the 18 data bytes, wrapping at 256
                    // because checksumCalculado is a Byte; e.g. a sum of 300 is compared with 44.
                    for (int j = 0; j < 18; j++)
                    {
                        checksumCalculado += dadosConvergenciaAmbiente[(index - 21) + j];
                    }
                    if (checksumCalculado == dadosConvergenciaAmbiente[index - 3])
                    {
                        // The first six data bytes are the date and time fields, and the year byte
                        // is offset by 2000.
                        AnoInicio = (dadosConvergenciaAmbiente[index - 21]) + 2000;
                        MesInicio = (dadosConvergenciaAmbiente[index - 20]);
                        DiaInicio = (dadosConvergenciaAmbiente[index - 19]);
                        HoraInicio = (dadosConvergenciaAmbiente[index - 18]);
                        MinutoInicio = (dadosConvergenciaAmbiente[index - 17]);
                        SegundoInicio = (dadosConvergenciaAmbiente[index - 16]);

                        // The file content is six calibration limits, each turned into bytes by
                        // BitConverter.GetBytes in machine byte order, then RegistroDoSistema,
                        // then the full raw reply including any records that failed the checksum.
                        informacoesArquivo.Clear();
                        Byte[] converterVetor = BitConverter.GetBytes(ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1Limites[0]);
                        informacoesArquivo.AddRange(converterVetor);

                        converterVetor = BitConverter.GetBytes(ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1Limites[1]);
                        informacoesArquivo.AddRange(converterVetor);

                        converterVetor = BitConverter.GetBytes(ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2Limites[0]);
                        informacoesArquivo.AddRange(converterVetor);

                        converterVetor = BitConverter.GetBytes(ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2Limites[1]);
                        informacoesArquivo.AddRange(converterVetor);

                        converterVetor = BitConverter.GetBytes(ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3Limites[0]);
                        informacoesArquivo.AddRange(converterVetor);

                        converterVetor = BitConverter.GetBytes(ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3Limites[1]);
                        informacoesArquivo.AddRange(converterVetor);

                        informacoesArquivo.AddRange(ComunicacaoVELLAVO.RegistroDoSistema);

                        informacoesArquivo.AddRange(dadosConvergenciaAmbiente);
                        // Stops at the first valid record, so the earliest valid record sets the
                        // start time.
                        break;
                    }
                }
            }

            // Scans backwards from the last byte down to index 21 to find the last valid record
            // for the end time. Both scans cover the same trailer positions, so the end fields are
            // set whenever the start fields are.
            index = dadosConvergenciaAmbiente.Length;
            while (index > 21)
            {
                index--;
                if (index > 20 && dadosConvergenciaAmbiente[index - 2] == 0x40 && dadosConvergenciaAmbiente[index - 1] == 0x21 && dadosConvergenciaAmbiente[index] == 0x23)
                {
                    checksumCalculado = 0;
                    for (int j = 0; j < 18; j++)
                    {
                        checksumCalculado += dadosConvergenciaAmbiente[(index - 21) + j];
                    }
                    if (checksumCalculado == dadosConvergenciaAmbiente[index - 3])
                    {
                        AnoFim = (dadosConvergenciaAmbiente[index - 21]) + 2000;
                        MesFim = (dadosConvergenciaAmbiente[index - 20]);
                        DiaFim = (dadosConvergenciaAmbiente[index - 19]);
                        HoraFim = (dadosConvergenciaAmbiente[index - 18]);
                        MinutoFim = (dadosConvergenciaAmbiente[index - 17]);
                        SegundoFim = (dadosConvergenciaAmbiente[index - 16]);

                        break;
                    }
                }
            }

            /////
            /// FIM DA MONTAGEM DO CABEÇALHO

            /////
            /// Contar 
            index = 1;
            // Counts every trailer occurrence without the index > 20 guard or the checksum test,
            // so the reported number can include records rejected above.
            N_Pontos_descarregados = 0;
            while (index < dadosConvergenciaAmbiente.Length - 1)
            {
                index++;
                if (dadosConvergenciaAmbiente[index - 2] == 0x40 && dadosConvergenciaAmbiente[index - 1] == 0x21 && dadosConvergenciaAmbiente[index] == 0x23)
                {
                    N_Pontos_descarregados++;
                }
            }
            /////

            arquivoString = SaveDiretorio + @"\" +
                           @"ConvergenciaAmbiente" +
                           @"_" + Convert.ToString(DiaInicio) + "_" + Convert.ToString(MesInicio) + "_" + Convert.ToString(AnoInicio) +
                           @"-" + Convert.ToString(HoraInicio) + "h" + Convert.ToString(MinutoInicio) + "m" + Convert.ToString(SegundoInicio) + "s" +
                           @"--" + Convert.ToString(DiaFim) + "_" + Convert.ToString(MesFim) + "_" + Convert.ToString(AnoFim) +
                           @"-" + Convert.ToString(HoraFim) + "h" + Convert.ToString(MinutoFim) + "m" + Convert.ToString(SegundoFim) + "s" +
                           @".smdrconv";

            // If no record passed its checksum nothing is written, and the clear step below is
            // skipped so the device keeps its data.
            if (informacoesArquivo.Count > 0)
            {
                // The path and bytes are passed to Criptografar.SalvaArquivoEncriptado. The name
                // parts are not zero-padded, so a minute of 5 appears as "5m", not "05m".
                Criptografar.SalvaArquivoEncriptado(arquivoString, informacoesArquivo.ToArray());
            }

            /////
            /// finalizando a gravação de log em arquivo

            dadosConvergenciaAmbiente = new Byte[] { 93, 93, 93 };


            // The array was just set to the three-93 failure marker so that the clear loop runs at
            // least once. The loop repeats LimpaDadosConvergencia until a reply differs from that
            // marker.
            Int32 contadorTentativas = 0;
            // Clearing happens only when the caller allows it and a file was written, and its
            // outcome is not shown to the user.
            if (naoApagarDados == false && informacoesArquivo.Count > 0)
            {
                while (dadosConvergenciaAmbiente[0] == 93 &&
                       dadosConvergenciaAmbiente[1] == 93 &&
                       dadosConvergenciaAmbiente[2] == 93 &&
                       contadorTentativas < 4) // tentar novamente 4 vezes
                {
                    contadorTentativas++;

                    // LerDadosVELLAVO is reused with the clear command, and its reply is checked
                    // only against the failure marker.
                    dadosConvergenciaAmbiente = ComunicacaoVELLAVO.AcessarModificarDados.
                                                LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LimpaDadosConvergencia, Serial);

                }
            }

            // The message depends on the trailer count and on whether the file was saved, not on
            // whether the memory was cleared.
            if (N_Pontos_descarregados == 0)
            {
                timerLink.Enabled = true;
                MessageBox.Show("Nenhum dado de convergência encontrado no sistema.", "Sem dados para descarregar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (informacoesArquivo.Count == 0)
            {
                // Trailers were found but none passed the checksum, so nothing was saved or
                // cleared.
                timerLink.Enabled = true;
                MessageBox.Show("Não foi possivel descarregar os dados.", "Erro ao descarregar dados", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                timerLink.Enabled = true;
                MessageBox.Show("Foram descarregados " + N_Pontos_descarregados + " pontos de convergência.", "Dados descarregados com sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }
        /// <summary>
        /// Decodes every valid record in a raw dump and appends raw and calibrated readings to the
        /// static series in LOG.ConvergenciaAmbiente. Nothing is cleared first.
        /// </summary>
        public static void AvaliaDadoConvergencia(Byte[] digitosConvergenciaAmbiente)
        {

            // The index is incremented before the test, so the first trailer checked ends at
            // offset 22 and the earliest record read starts at offset 1.
            int index = 21;
            Byte checksumCalculado = 0;
            while (index < digitosConvergenciaAmbiente.Length - 1)
            {
                index++;
                if (digitosConvergenciaAmbiente[index - 2] == 0x40 &&
                    digitosConvergenciaAmbiente[index - 1] == 0x21 &&
                    digitosConvergenciaAmbiente[index] == 0x23)
                {
                    // Uses the same 18-byte wrapped sum and the same record layout as the download
                    // method.
                    checksumCalculado = 0;
                    for (int j = 0; j < 18; j++)
                    {
                        checksumCalculado += digitosConvergenciaAmbiente[(index - 21) + j];
                    }
                    if (checksumCalculado == digitosConvergenciaAmbiente[index - 3])
                    {
                        Int32 AnoInicio = (digitosConvergenciaAmbiente[index - 21]) + 2000;
                        Int32 MesInicio = (digitosConvergenciaAmbiente[index - 20]);
                        Int32 DiaInicio = (digitosConvergenciaAmbiente[index - 19]);
                        Int32 HoraInicio = (digitosConvergenciaAmbiente[index - 18]);
                        Int32 MinutoInicio = (digitosConvergenciaAmbiente[index - 17]);
                        Int32 SegundoInicio = (digitosConvergenciaAmbiente[index - 16]);

                        // Six 16-bit readings follow the time fields, high byte first: bytes 0x01
                        // and 0x2C give 1*256 + 44 = 300.
                        Int32 pontoConvergencia1_Digitos = digitosConvergenciaAmbiente[index - 15] * 256 + digitosConvergenciaAmbiente[index - 14];
                        Int32 pontoConvergencia2_Digitos = digitosConvergenciaAmbiente[index - 13] * 256 + digitosConvergenciaAmbiente[index - 12];
                        Int32 pontoConvergencia3_Digitos = digitosConvergenciaAmbiente[index - 11] * 256 + digitosConvergenciaAmbiente[index - 10];

                        Int32 pontoTemperatura_Digitos = digitosConvergenciaAmbiente[index - 9] * 256 + digitosConvergenciaAmbiente[index - 8];
                        Int32 pontoUmidade_Digitos = digitosConvergenciaAmbiente[index - 7] * 256 + digitosConvergenciaAmbiente[index - 6];
                        Int32 pontoTensao_Digitos = digitosConvergenciaAmbiente[index - 5] * 256 + digitosConvergenciaAmbiente[index - 4];

                        // The raw lists and ConvergenciaAmbienteDigitosTime each gain one entry
                        // per valid record, so they stay index-aligned.
                        LOG.ConvergenciaAmbiente.Convergencia1Digitos.Add(pontoConvergencia1_Digitos);
                        LOG.ConvergenciaAmbiente.Convergencia2Digitos.Add(pontoConvergencia2_Digitos);
                        LOG.ConvergenciaAmbiente.Convergencia3Digitos.Add(pontoConvergencia3_Digitos);
                        LOG.ConvergenciaAmbiente.TemperaturaDigitos.Add(pontoTemperatura_Digitos);
                        LOG.ConvergenciaAmbiente.UmidadeDigitos.Add(pontoUmidade_Digitos);
                        LOG.ConvergenciaAmbiente.TensaoDigitos.Add(pontoTensao_Digitos);

                        LOG.ConvergenciaAmbiente.ConvergenciaAmbienteDigitosTime.Add(new ZedGraph.XDate(AnoInicio, MesInicio, DiaInicio, HoraInicio, MinutoInicio, SegundoInicio));

                        // A NaN from Calibracao.ConvertDigitosValor skips the value, its time and
                        // its calibration date together. Each converted series therefore stays
                        // aligned with its own Time and date lists but may be shorter than the raw
                        // lists.
                        Double convergenciaValor = Calibracao.ConvertDigitosValor(pontoConvergencia1_Digitos, "Convergencia1");
                        if (!Double.IsNaN(convergenciaValor))
                        {
                            LOG.ConvergenciaAmbiente.Convergencia1.Add(convergenciaValor);
                            LOG.ConvergenciaAmbiente.Convergencia1Time.Add(new ZedGraph.XDate(AnoInicio, MesInicio, DiaInicio, HoraInicio, MinutoInicio, SegundoInicio));
                            // Each kept value is paired with the calibration date held in
                            // ComunicacaoVELLAVO at the time of the call.
                            LOG.ConvergenciaAmbiente.dataCalibracaoConvergencia1.Add(ComunicacaoVELLAVO.dataCalibracaoConvergencia1);
                        } // convergencia 1

                        convergenciaValor = Calibracao.ConvertDigitosValor(pontoConvergencia2_Digitos, "Convergencia2");
                        if (!Double.IsNaN(convergenciaValor))
                        {
                            LOG.ConvergenciaAmbiente.Convergencia2.Add(convergenciaValor);
                            LOG.ConvergenciaAmbiente.Convergencia2Time.Add(new ZedGraph.XDate(AnoInicio, MesInicio, DiaInicio, HoraInicio, MinutoInicio, SegundoInicio));
                            LOG.ConvergenciaAmbiente.dataCalibracaoConvergencia2.Add(ComunicacaoVELLAVO.dataCalibracaoConvergencia2);
                        } // convergencia 2

                        convergenciaValor = Calibracao.ConvertDigitosValor(pontoConvergencia3_Digitos, "Convergencia3");
                        if (!Double.IsNaN(convergenciaValor))
                        {
                            LOG.ConvergenciaAmbiente.Convergencia3.Add(convergenciaValor);
                            LOG.ConvergenciaAmbiente.Convergencia3Time.Add(new ZedGraph.XDate(AnoInicio, MesInicio, DiaInicio, HoraInicio, MinutoInicio, SegundoInicio));
                            LOG.ConvergenciaAmbiente.dataCalibracaoConvergencia3.Add(ComunicacaoVELLAVO.dataCalibracaoConvergencia3);
                        } // convergencia 3

                        convergenciaValor = Calibracao.ConvertDigitosValor(pontoTemperatura_Digitos, "Temperatura");
                        if (!Double.IsNaN(convergenciaValor))
                        {
                            LOG.ConvergenciaAmbiente.Temperatura.Add(convergenciaValor);
                            LOG.ConvergenciaAmbiente.TemperaturaTime.Add(new ZedGraph.XDate(AnoInicio, MesInicio, DiaInicio, HoraInicio, MinutoInicio, SegundoInicio));
                            // Temperature and humidity both record
                            // ComunicacaoVELLAVO.dataCalibracaoTermoHigrometro as their
                            // calibration date.
                            LOG.ConvergenciaAmbiente.dataCalibracaoTermoHigrometroTemperatura.Add(ComunicacaoVELLAVO.dataCalibracaoTermoHigrometro);
                        } // temperatura

                        convergenciaValor = Calibracao.ConvertDigitosValor(pontoUmidade_Digitos, "Umidade");
                        if (!Double.IsNaN(convergenciaValor))
                        {
                            LOG.ConvergenciaAmbiente.Umidade.Add(convergenciaValor);
                            LOG.ConvergenciaAmbiente.UmidadeTime.Add(new ZedGraph.XDate(AnoInicio, MesInicio, DiaInicio, HoraInicio, MinutoInicio, SegundoInicio));
                            LOG.ConvergenciaAmbiente.dataCalibracaoTermoHigrometroUmidade.Add(ComunicacaoVELLAVO.dataCalibracaoTermoHigrometro);
                        } // umidade

                        // Voltage is added without the NaN check, so Tensao can hold NaN but
                        // always matches the raw lists in length.
                        LOG.ConvergenciaAmbiente.Tensao.Add(Calibracao.ConvertDigitosValor(pontoTensao_Digitos, "Tensao"));
                        LOG.ConvergenciaAmbiente.TensaoTime.Add(new ZedGraph.XDate(AnoInicio, MesInicio, DiaInicio, HoraInicio, MinutoInicio, SegundoInicio));
                        LOG.ConvergenciaAmbiente.dataCalibracaoTensao.Add(ComunicacaoVELLAVO.dataCalibracaoTensao);
                    }
                }
            }   
        }
    }
}
