/*
 * Opens generated convergence files through the open button and checks the
 * LOG.ConvergenciaAmbiente series built from them. It also checks the zero-phase moving-average
 * filter with optional DC removal and the vibration marks placed on the convergence panes. Leitura
 * builds one reading of six digit values with fixed values for the last four channels. Varios
 * joins several paths, each quoted, into one space-separated string, so a single queued entry
 * selects several files.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENLAVEL.Tests
{
    public class ConvergenciaTestes
    {
        static Tuple<DateTime, int[]> Leitura(DateTime data, int convergencia1, int convergencia2 = 2000)
        {
            return Tuple.Create(data, new[] { convergencia1, convergencia2, 2000, 2400, 2400, 2400 });
        }

        static string Varios(params string[] arquivos)
        {
            return string.Join(" ", arquivos.Select(a => "\"" + a + "\""));
        }

        [Fact]
        public void ArquivosAbremEmOrdemComAjustesECoeficientes()
        {
            Janela.Executa(janela =>
            {
                DateTime inicio = new DateTime(2026, 5, 1, 0, 0, 0);
                double[] limites = { 1, 2, 0, 1, 0, 1 };
                // The later file is created and queued first, yet times come out in hour order 0
                // to 3, so opening orders readings by time, not by selection.
                string depois = Arquivos.Convergencia("depois.smdrconv", limites, Leitura(inicio.AddHours(2), 1200), Leitura(inicio.AddHours(3), 1300, 500));
                string antes = Arquivos.Convergencia("antes.smdrconv", limites, Leitura(inicio, 1000), Leitura(inicio.AddHours(1), 1100));
                Janela.Arquivos.Enqueue(Varios(depois, antes));
                Janela.Clica(janela, "buttonAbrirConvergencia");

                Assert.Equal(new[] { "Dados carregados com sucesso" }, Janela.Titulos);
                // The success message carries the day of the first reading.
                Assert.Contains("01/", Janela.Mensagens[0]);
                Assert.Equal(Enumerable.Range(0, 4).Select(h => new ZedGraph.XDate(inicio.AddHours(h)).XLDate), LOG.ConvergenciaAmbiente.Convergencia1Time.Select(t => t.XLDate));
                // (-10 + 0.01 d) pelo polinômio do registro, depois 1 + 2 x pelos ajustes do arquivo.
                Assert.Equal(new[] { 1.0, 3.0, 5.0, 7.0 }, LOG.ConvergenciaAmbiente.Convergencia1.Select(v => Math.Round(v, 9)));
                // A leitura de 500 dígitos fica fora da escala do transdutor (850 a 4060).
                Assert.Equal(3, LOG.ConvergenciaAmbiente.Convergencia2.Count);
                // All four raw digit values are kept for convergence 2, while only three converted
                // values remain.
                Assert.Equal(4, LOG.ConvergenciaAmbiente.Convergencia2Digitos.Count);
                Assert.Equal(20.0, LOG.ConvergenciaAmbiente.Temperatura[0], 9);
                // O filtro aplicado na abertura preenche o que as marcas da vibração leem.
                Assert.Equal(LOG.ConvergenciaAmbiente.Convergencia1, LOG.ConvergenciaAmbiente.Convergencia1Plotado);
                // Four points reach the third ambient curve.
                Assert.Equal(4, Graficos.curve_Ambiente[2].Count);
            });
        }

        [Fact]
        public void FiltroDeMediaDeFaseZero()
        {
            Janela.Executa(janela =>
            {
                DateTime inicio = new DateTime(2026, 5, 1, 0, 0, 0);
                Janela.Arquivos.Enqueue(Arquivos.Convergencia("serie.smdrconv", new double[] { 0, 1, 0, 1, 0, 1 },
                    Enumerable.Range(0, 5).Select(i => Leitura(inicio.AddHours(i), 1000 + 300 * i)).ToArray()));
                Janela.Clica(janela, "buttonAbrirConvergencia");
                // Identity adjustments leave -10 + 0.01 (1000 + 300 i), which is 0, 3, 6, 9 and
                // 12.
                Assert.Equal(new[] { 0.0, 3.0, 6.0, 9.0, 12.0 }, LOG.ConvergenciaAmbiente.Convergencia1Plotado.Select(v => Math.Round(v, 9)));

                // Média de 2 pontos para a frente e de novo para trás.
                Janela.Controle<NumericUpDown>(janela, "numericUpDownJanelaFiltro").Value = 2;
                Janela.Clica(janela, "buttonFiltrar");
                // The forward pass with window 2 keeps the first point and gives 0, 1.5, 4.5, 7.5,
                // 10.5. The backward pass keeps the last point and gives 0.75, 3, 6, 9, 10.5. The
                // plotted convergence curve shows the new first value.
                Assert.Equal(new[] { 0.75, 3.0, 6.0, 9.0, 10.5 }, LOG.ConvergenciaAmbiente.Convergencia1Plotado.Select(v => Math.Round(v, 9)));
                Assert.Equal(0.75, Graficos.curve_Convergencia[0][0].Y, 9);

                Janela.Controle<CheckBox>(janela, "checkBoxRemoverDC").Checked = true;
                Janela.Clica(janela, "buttonFiltrar");
                // DC removal subtracts the mean of the filtered values, 29.25 / 5 = 5.85. The last
                // ambient point still shows 20.
                Assert.Equal(0.75 - 5.85, LOG.ConvergenciaAmbiente.Convergencia1Plotado[0], 9);
                Assert.Equal(20.0, Graficos.curve_Ambiente[0][4].Y, 9);
            });
        }

        [Fact]
        public void MarcasDaVibracaoContamAsForaDoPeriodo()
        {
            Janela.Executa(janela =>
            {
                DateTime inicio = new DateTime(2026, 5, 1, 0, 0, 0);
                Janela.Arquivos.Enqueue(Arquivos.Convergencia("marcas.smdrconv", new double[] { 0, 1, 0, 1, 0, 1 },
                    Enumerable.Range(0, 5).Select(i => Leitura(inicio.AddHours(i), 2000)).ToArray()));
                Janela.Clica(janela, "buttonAbrirConvergencia");

                // One file falls 2.5 hours in, inside the four-hour span of readings. The other
                // falls three days later, outside it.
                string dentro = Arquivos.Vibracao("Vibracao_dentro.smdrvib", inicio.AddHours(2.5), 1, 0.05, 40, 400);
                string fora = Arquivos.Vibracao("Vibracao_fora.smdrvib", inicio.AddDays(3), 1, 0.05, 40, 400);
                Janela.Arquivos.Enqueue(Varios(dentro, fora));
                Janela.Clica(janela, "buttonPontosVibracao");

                Assert.Equal("Pontos encontrados", Janela.Titulos.Last());
                Assert.Equal("Foram carregados 2 pontos de vibração, sendo 1 fora dos limites dos dados de convergência plotadas.", Janela.Mensagens.Last());
                // Pane 2 holds a mark for each file. The first object on pane 0 is an arrow at the
                // time of the in-range file.
                Assert.Equal(2, Graficos.pane_Convergencia[2].GraphObjList.Count);
                Assert.Equal(new ZedGraph.XDate(inicio.AddHours(2.5)).XLDate, ((ZedGraph.ArrowObj)Graficos.pane_Convergencia[0].GraphObjList[0]).Location.X, 6);
            });
        }
    }
}
