/*
 * Drives the program's main window through the Janela helper to check how vibration files are
 * opened and how the standard curves are drawn. Each test queues a file built by Arquivos.Vibracao
 * and clicks a button. It then reads the results from the static state in LOG.Vibracao,
 * FiltrosOperacoes and Graficos rather than from return values. The first theory runs once per
 * sensor type, so the measured and the derived quantity swap roles. The other tests cover the
 * limit on checked norms and a file whose declared self-test length is refused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace FENLAVEL.Tests
{
    public class VibracaoTestes
    {
        // Geofone (1): dígitos em mm/s; acelerômetro (0): dígitos em m/s². Seno de 40 Hz com
        // 400 dígitos de amplitude, 0.05 mm/s ou 0.01 m/s² por dígito.
        [Theory]
        [InlineData(1, 0.05)]
        [InlineData(0, 0.01)]
        public void AbrirVibracaoMostraOsPicosEAFFTDoSeno(int sensor, double escala)
        {
            Janela.Executa(janela =>
            {
                // Arquivos.Vibracao writes 2048 frames, 2 s at 1024 Hz, so the time vector must
                // end up with 2048 points; the file must be queued before the click that opens it.
                Janela.Arquivos.Enqueue(Arquivos.Vibracao("Vibracao_seno.smdrvib", new DateTime(2026, 3, 4, 5, 6, 7), sensor, escala, 40, 400));
                Janela.Clica(janela, "buttonAbrirVibracao");

                Assert.Empty(Janela.Titulos);
                Assert.Equal(2048, LOG.Vibracao.tempoVetorVibracao.Count);
                Assert.Contains("04/", Janela.Controle<Label>(janela, "labelArquivoVibracao").Text);
                // For the geophone this is 400 × 0.05 = 20 mm/s, and for the accelerometer 400 ×
                // 0.01 = 4 m/s², which is also the value the FFT peak text must start with.
                double amplitude = 400 * escala;
                if (sensor == 1)
                {
                    // Velocidade medida; aceleração derivada (2π f v / 1000).
                    Assert.Equal(amplitude, LOG.Vibracao.maxLongitudinalVelValue, 0);
                    // 2π × 40 × 20 / 1000 ≈ 5.03 m/s², so the range leaves room for sampling and
                    // FFT error.
                    Assert.InRange(LOG.Vibracao.maxLongitudinalAcelValue, 4.7, 5.3);
                    Assert.Contains("Longitudinal: " + LOG.Vibracao.maxLongitudinalVelValue.ToString("0.000"), Janela.Controle<Label>(janela, "labelPicosVelocidade").Text);
                    Assert.Equal(amplitude, LOG.Vibracao.picoFFTlongidinalVelValue, 1);
                    Assert.StartsWith("Pico:20.0", FiltrosOperacoes.caixasTextosPicos[3].Text);
                    // Tirada a média dos 50 primeiros pontos, o maior valor em módulo é negativo: o tempo é o dele.
                    Assert.Equal(-LOG.Vibracao.maxLongitudinalVelValue, LOG.Vibracao.LongitudinalVel[LOG.Vibracao.tempoVetorVibracao.IndexOf(LOG.Vibracao.maxLongitudinalVelTime)], 9);
                }
                else
                {
                    // Aceleração medida; velocidade integrada (1000 a / 2π f).
                    Assert.Equal(amplitude, LOG.Vibracao.maxLongitudinalAcelValue, 0);
                    // 1000 × 4 / (2π × 40) ≈ 15.9 mm/s, which falls inside this range.
                    Assert.InRange(LOG.Vibracao.maxLongitudinalVelValue, 14, 20);
                    Assert.Contains("Longitudinal: " + LOG.Vibracao.maxLongitudinalAcelValue.ToString("0.000"), Janela.Controle<Label>(janela, "labelPicosAceleracao").Text);
                    Assert.Equal(amplitude, LOG.Vibracao.picoFFTlongidinalAcelValue, 1);
                    Assert.StartsWith("Pico:4.0", FiltrosOperacoes.caixasTextosPicos[0].Text);
                }
                Assert.EndsWith("@40Hz", FiltrosOperacoes.caixasTextosPicos[sensor == 1 ? 3 : 0].Text);
                Assert.Equal(LOG.Vibracao.tempoVetorVibracao.Count, Graficos.curve_DeslocamentoTempo[2].Count);
                // Arquivos.Vibracao writes 64 self-test frames, one point each.
                Assert.Equal(64, Graficos.curve_SelfTest[0].Count);
                Assert.NotEmpty(Graficos.curve_NormaZc[1]);
                // Called again directly so the zero-crossing lists can be compared: each frequency
                // must have a matching integrated value.
                FiltrosOperacoes.CalculoZC(LOG.Vibracao.tempoVetorVibracao.ToArray(), LOG.Vibracao.LongitudinalVel.ToArray(), LOG.Vibracao.TransversalVel.ToArray(), LOG.Vibracao.VerticalVel.ToArray());
                Assert.Equal(LOG.Vibracao.frequenciaZcLongitudinal.Count, LOG.Vibracao.integracaoLongitudinalZc.Count);

                // Uma janela de X sem pontos deixa o eixo Y de cada painel como estava.
                double maximoY = Graficos.pane_SelfTest[0].YAxis.Scale.Max;
                Graficos.ResetarGraficosLimitesEixos(new List<ZedGraph.GraphPane[]> { Graficos.pane_SelfTest }, new[] { Graficos.GraficoSelfTest }, false, new double[] { 10, 11 });
                Assert.Equal(maximoY, Graficos.pane_SelfTest[0].YAxis.Scale.Max);

                // Nova janela da FFT: as barras se movem e os picos continuam em 40 Hz.
                Janela.Controle<NumericUpDown>(janela, "numericUpDownInicioFFT").Value = 0.5m;
                Janela.Controle<NumericUpDown>(janela, "numericUpDownFimFFT").Value = 1.5m;
                Janela.Clica(janela, "buttonAtualizarFFT");
                Assert.Equal(0.5, Graficos.pane_VelocidadeTempo[1].YAxisList[1].Cross);
                Assert.Equal(1.5, Graficos.pane_VibracaoResultante[2].YAxisList[2].Cross);
                Assert.EndsWith("@40Hz", FiltrosOperacoes.caixasTextosPicos[8].Text);

                // Uma janela de 20 amostras, menor que os 50 pontos da média do DC.
                Janela.Controle<NumericUpDown>(janela, "numericUpDownFimFFT").Value = 0.52m;
                // From 0.5 s to 0.52 s at 1024 Hz gives about 20 samples.
                Janela.Clica(janela, "buttonAtualizarFFT");
                Assert.Equal(3, Graficos.curve_AceleracaoFrequencia[0].Count);
            });
        }

        [Fact]
        public void NormasMarcadasRedesenhamOGraficoAteCinco()
        {
            Janela.Executa(janela =>
            {
                CheckedListBox normas = Janela.Controle<CheckedListBox>(janela, "checkedListBoxNormas");
                normas.SetItemChecked(2, true);
                Application.DoEvents();
                // Três eixos, a curva da NBR 9653 e a linha de um quarto da frequência de aquisição.
                Assert.Equal(5, Graficos.pane_NormaZc.CurveList.Count);
                Assert.Equal(50.0, Graficos.pane_NormaZc.CurveList[3].Points[4].Y);

                for (int i = 0; i < normas.Items.Count; i++)
                {
                    normas.SetItemChecked(i, true);
                }
                Application.DoEvents();
                Assert.Equal(5, normas.CheckedItems.Count);
                // Only five items stay checked out of the whole list. That gives three axis
                // curves, five norm curves and the quarter-frequency line, 3 + 5 + 1 = 9, against
                // 3 + 1 + 1 = 5 with one norm.
                Assert.Equal(9, Graficos.pane_NormaZc.CurveList.Count);
            });
        }

        [Fact]
        public void SelfTestMaiorQueOArquivoERecusado()
        {
            Janela.Executa(janela =>
            {
                // A declared self-test length of 1,000,000 bytes exceeds the whole file, which
                // holds 26252 bytes: 5120 of register, 12 of date, battery and length, 640 of self
                // test and 20480 of samples.
                Janela.Arquivos.Enqueue(Arquivos.Vibracao("Vibracao_errado.smdrvib", new DateTime(2026, 3, 4, 5, 6, 7), 1, 0.05, 40, 400, 1000000));
                Janela.Clica(janela, "buttonAbrirVibracao");
                // The load is refused under this single title, and the FFT update button stays
                // disabled.
                Assert.Equal(new[] { "Arquivo inválido" }, Janela.Titulos);
                Assert.False(Janela.Controle<Button>(janela, "buttonAtualizarFFT").Enabled);
            });
        }
    }
}
