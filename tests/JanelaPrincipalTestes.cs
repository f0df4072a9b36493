/*
 * Opens the main window and checks, through the static fields in Graficos and FiltrosOperacoes,
 * that the chart setup matches what the window shows. It covers pane counts, which Y axes exist
 * and where they cross, date X axes, curve counts, and which tab pages are present.
 */
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Xunit;

namespace FENLAVEL.Tests
{
    public class JanelaPrincipalTestes
    {
        [Fact]
        public void JanelaAbreComOsGraficosConfigurados()
        {
            Janela.Executa(janela =>
            {
                MasterPane[] tresPaineis = { Graficos.masterpane_AceleracaoTempo, Graficos.masterpane_AceleracaoFrequencia, Graficos.masterpane_VelocidadeTempo,
                    Graficos.masterpane_VelocidadeFrequencia, Graficos.masterpane_DeslocamentoTempo, Graficos.masterpane_DeslocamentoFrequencia,
                    Graficos.masterpane_VibracaoResultante, Graficos.masterpane_SelfTest, Graficos.masterpane_Convergencia, Graficos.masterpane_Ambiente };
                foreach (MasterPane masterPane in tresPaineis)
                {
                    // Each of these ten master panes holds exactly three panes.
                    Assert.Equal(3, masterPane.PaneList.Count);
                }
                // Same-instance checks prove that the static fields refer to the panes the
                // controls draw, not to copies.
                Assert.Same(Graficos.GraficoAceleracaoTempo.MasterPane, Graficos.masterpane_AceleracaoTempo);
                Assert.Same(Graficos.pane_AceleracaoTempo[0], Graficos.masterpane_AceleracaoTempo.PaneList[0]);

                // As barras da janela da FFT (eixos Y 1 e 2) existem nos gráficos no tempo.
                foreach (GraphPane[] panes in new[] { Graficos.pane_AceleracaoTempo, Graficos.pane_VelocidadeTempo, Graficos.pane_DeslocamentoTempo, Graficos.pane_VibracaoResultante })
                {
                    Assert.Equal(3, panes[2].YAxisList.Count);
                    // The extra axes are pinned at crossings of 0.2 and 1 on the third pane only.
                    Assert.Equal(0.2, panes[2].YAxisList[1].Cross);
                    Assert.Equal(1, panes[2].YAxisList[2].Cross);
                }
                // Frequency panes keep their single default Y axis.
                Assert.Single(Graficos.pane_AceleracaoFrequencia[0].YAxisList);
                Assert.Equal(AxisType.Date, Graficos.pane_Convergencia[1].XAxis.Type);
                Assert.Equal(AxisType.Date, Graficos.pane_Ambiente[2].XAxis.Type);

                Assert.Same(Graficos.GraficoNorma.GraphPane, Graficos.pane_NormaZc);
                Assert.Equal(4, Graficos.pane_NormaZc.CurveList.Count);
                Assert.Equal(9, FiltrosOperacoes.caixasTextosPicos.Count);

                // As abas de calibração começam escondidas.
                TabControl abas = Janela.Controle<TabControl>(janela, "tabControlGraficos");
                Assert.Equal(11, abas.TabPages.Count);
                // The page is still reachable as a window field, so it exists but has been taken
                // out of TabPages, which leaves 11 pages.
                Assert.DoesNotContain(Janela.Controle<TabPage>(janela, "tabPageCalibracaoVibracao"), abas.TabPages.Cast<TabPage>());
            });
        }
    }
}
