/*
 * Two tests drive the real main window to export a vibration record, once as text and once as
 * chart images, and then check the files written to disk. Each test queues file names in
 * Janela.Arquivos, which the dialog-answering timer types into the open and save dialogs that the
 * clicks show. It then inspects the output. For the image export, it also checks that the
 * on-screen charts are left as they were.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENLAVEL.Tests
{
    public class ExportarTestes
    {
        [Fact]
        public void VibracaoEmTextoTemOCabecalhoEUmaLinhaPorAmostra()
        {
            Janela.Executa(janela =>
            {
                // This name is consumed by the open dialog that the next click shows. It must be
                // queued before the click, because the click does not return until the dialog is
                // answered.
                Janela.Arquivos.Enqueue(Arquivos.Vibracao("Vibracao_texto.smdrvib", new DateTime(2026, 3, 4, 5, 6, 7), 1, 0.05, 40, 400));
                Janela.Clica(janela, "buttonAbrirVibracao");
                string texto = Path.Combine(Janela.PastaVibracao, "vibracao.txt");
                // The unit is chosen before saving so that the text columns come out in mm/s.
                Janela.Controle<ComboBox>(janela, "comboBoxUnidade").SelectedItem = "mm/s";
                Janela.Arquivos.Enqueue(texto);
                Janela.Clica(janela, "buttonSalvarVibracaoTexto");

                string[] linhas = File.ReadAllLines(texto);
                Assert.Contains("Sensor de vibracao do sistema -> Tipo [1] -> Geophone 4.5Hz", linhas);
                Assert.Contains("Tensao da Bateria -> 12.0V", linhas);
                // Array.IndexOf returns -1 when the header line is absent, and the count below
                // would then cover the whole file.
                int cabecalho = Array.IndexOf(linhas, "Longitudinal [mm/s];Transversal [mm/s];Vertical [mm/s]");
                // Every line after the header is one sample, so 2048 lines means 2048 samples.
                Assert.Equal(2048, linhas.Length - cabecalho - 1);
                // Sample n sits at cabecalho + 1 + n, so sample 0 is the first line after the
                // header and sample 6 is at cabecalho + 7.
                Assert.Equal("0.00;0.00;0.00", linhas[cabecalho + 1]);
                // Amostra 6: 398, 199 e 100 dígitos acima de 2047, a 0.05 mm/s por dígito.
                Assert.Equal("19.90;9.95;5.00", linhas[cabecalho + 7]);
            });
        }

        [Fact]
        public void GraficosSaoSalvosEmPngDoTamanhoPedido()
        {
            Janela.Executa(janela =>
            {
                Janela.Arquivos.Enqueue(Arquivos.Vibracao("Vibracao_imagem.smdrvib", new DateTime(2026, 3, 4, 5, 6, 7), 1, 0.05, 40, 400));
                Janela.Clica(janela, "buttonAbrirVibracao");
                // The number of objects is recorded before the export so that the test can later
                // prove the export removed whatever it added.
                int objetos = Graficos.pane_AceleracaoTempo[0].GraphObjList.Count;
                Janela.Clica(janela, "buttonSalvarGraficos");

                string pasta = Path.Combine(Janela.Documentos, "VELLAVO", "LOGs");
                // 160 x 120 mm a 300 dpi; os gráficos no tempo saem com metade da largura e com o zoom da janela.
                string[] inteiros = { "AceleracaoFrequencia", "VelocidadeFrequencia", "DeslocamentoFrequencia", "Resultante", "SelfTest", "Convergencia", "Ambiente", "Norma" };
                string[] metade = { "AceleracaoTempo", "AceleracaoTempoZoom", "VelocidadeTempo", "VelocidadeTempoZoom", "DeslocamentoTempo", "DeslocamentoTempoZoom" };
                foreach (string nome in inteiros.Concat(metade))
                {
                    // The using block disposes each image so the PNG file is not left locked.
                    using (Image imagem = Image.FromFile(Path.Combine(pasta, nome + ".png")))
                    {
                        // 160 mm at 300 dpi is 160 / 25.4 × 300 ≈ 1889.8, kept as 1889, and half
                        // of that by integer division is 944. Similarly, 120 mm gives 1417.
                        Assert.Equal(inteiros.Contains(nome) ? 1889 : 944, imagem.Width);
                        Assert.Equal(1417, imagem.Height);
                    }
                }
                // A tela volta ao estilo de antes.
                Assert.Equal(Color.LemonChiffon, Graficos.pane_AceleracaoTempo[0].Chart.Fill.Color);
                Assert.Equal(objetos, Graficos.pane_AceleracaoTempo[0].GraphObjList.Count);
                Assert.Empty(Graficos.masterpane_VelocidadeTempo.GraphObjList);
                Assert.Empty(Graficos.pane_NormaZc.GraphObjList);
            });
        }
    }
}
