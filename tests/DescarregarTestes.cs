/*
 * Downloads vibration and convergence memory from Substituto through the main window, then opens
 * the written files to check their contents. Files land under Janela.PastaVibracao, its Apuracao
 * subfolder, and Janela.PastaConvergencia, and are named from the recording times. The "não apagar
 * dados" checkbox decides whether memory survives a download. Other tests cover records failing
 * their sum or cut short, a download without a connection and a cancelled folder choice. They also
 * check that the link timer stays on afterwards.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace FENLAVEL.Tests
{
    public class DescarregarTestes
    {
        [Fact]
        public void VibracaoDescarregadaAbreComAsGravacoesDoEquipamento()
        {
            Substituto.Inicia("--gravacoes", "2", "--seno", "40", "--amplitude", "300");
            Janela.Executa(janela =>
            {
                Janela.Clica(janela, "buttonConectar");
                Janela.Controle<System.Windows.Forms.CheckBox>(janela, "checkBoxNaoApagarDados").Checked = true;
                Janela.Clica(janela, "buttonDescarregarVibracao");

                string[] arquivos = Directory.GetFiles(Janela.PastaVibracao, "*.smdrvib").OrderBy(a => a).ToArray();
                // Each of the two recordings gets its own .smdrvib file, two hours apart, and one
                // .smdrapur file is written for the whole download.
                Assert.Equal(new[] { "Vibracao_2_11_2026-10h0m17s.smdrvib", "Vibracao_2_11_2026-12h0m17s.smdrvib" }, arquivos.Select(Path.GetFileName));
                Assert.Single(Directory.GetFiles(Path.Combine(Janela.PastaVibracao, "Apuracao"), "*.smdrapur"));
                Assert.Equal("Dados descarregados com sucesso", Janela.Titulos.Last());
                Assert.True(Janela.Controle<System.Windows.Forms.Timer>(janela, "timerLink").Enabled);

                LOG.analisaArquivoVibracao(arquivos[0], false, false, false);
                // A recording holds 2048 longitudinal samples centred on 2047. The longitudinal
                // peak is 2047 + 300, the transversal trough is 2047 - 150 (half that amplitude),
                // and the vertical self-test holds 256 samples.
                Assert.Equal(2048, LOG.Vibracao.LongitudinalDigitos.Count);
                Assert.Equal(2047 + 300, LOG.Vibracao.LongitudinalDigitos.Max());
                Assert.Equal(2047 - 150, LOG.Vibracao.TransversalDigitos.Min());
                Assert.Equal(256, LOG.Vibracao.SelfTestVerticalDigitos.Count);
                Assert.Equal(new ZedGraph.XDate(2026, 11, 2, 10, 0, 17), LOG.Vibracao.TimeRegistroVibracao);

                // Com "não apagar dados" a memória fica; sem ele, a próxima descarga não acha nada.
                Janela.Clica(janela, "buttonDescarregarVibracao");
                Assert.Equal("Dados descarregados com sucesso", Janela.Titulos.Last());
                Janela.Controle<System.Windows.Forms.CheckBox>(janela, "checkBoxNaoApagarDados").Checked = false;
                // The first download without the checkbox still finds data and then clears memory,
                // so the second reports nothing to download.
                Janela.Clica(janela, "buttonDescarregarVibracao");
                Janela.Clica(janela, "buttonDescarregarVibracao");
                Assert.Equal("Sem dados para descarregar", Janela.Titulos.Last());
            });
        }

        [Fact]
        public void ConvergenciaDescarregadaAbreComOsRegistrosDoEquipamento()
        {
            Substituto.Inicia("--registros", "10", "--intervalo", "60");
            Janela.Executa(janela =>
            {
                Janela.Clica(janela, "buttonConectar");
                Janela.Clica(janela, "buttonDescarregarConvergencia");
                Assert.Equal("Dados descarregados com sucesso", Janela.Titulos.Last());
                // Exactly one file is written. Ten records 60 apart run from 8h0m0s to 17h0m0s,
                // nine hourly steps, and both ends appear in the name.
                string arquivo = Directory.GetFiles(Janela.PastaConvergencia).Single();
                Assert.Equal("ConvergenciaAmbiente_2_11_2026-8h0m0s--2_11_2026-17h0m0s.smdrconv", Path.GetFileName(arquivo));

                Janela.Arquivos.Enqueue(arquivo);
                Janela.Clica(janela, "buttonAbrirConvergencia");
                Assert.Equal(10, LOG.ConvergenciaAmbiente.Convergencia1.Count);
                // 2000 dígitos pelo polinômio do sensor (-10.625 + 0.0125 d) e pelos ajustes (0 + 1 x).
                Assert.Equal(14.375, LOG.ConvergenciaAmbiente.Convergencia1[0], 6);
                // Tension drops by 0.005 per record from 12.0, so the tenth record reads 12.0 -
                // 0.045 = 11.955.
                Assert.Equal(12.0 - 0.005 * 9, LOG.ConvergenciaAmbiente.Tensao[9], 6);

                // A memória foi apagada.
                Janela.Clica(janela, "buttonDescarregarConvergencia");
                Assert.Equal("Sem dados para descarregar", Janela.Titulos.Last());
            });
        }

        [Fact]
        public void ConvergenciaComSomasErradasOuCortadaNaoSePerde()
        {
            Substituto.Inicia("--registros", "3", "--soma", "1");
            Janela.Executa(janela =>
            {
                // Nenhum registro passa na soma: nada é gravado, e a memória não é apagada.
                Janela.Clica(janela, "buttonConectar");
                Janela.Clica(janela, "buttonDescarregarConvergencia");
                Janela.Clica(janela, "buttonDescarregarConvergencia");
                // Both attempts fail with the same title, so the first failure left memory in
                // place for the second.
                Assert.Equal(new[] { "Erro ao descarregar dados", "Erro ao descarregar dados" }, Janela.Titulos);
                Assert.Empty(Directory.GetFiles(Janela.PastaConvergencia));

                // O último registro chega só até 40 21: os quatro inteiros são gravados e abrem.
                Janela.Clica(janela, "buttonDesconectar");
                Substituto.Inicia("--registros", "5", "--corte", "1");
                Janela.Clica(janela, "buttonConectar");
                Janela.Clica(janela, "buttonDescarregarConvergencia");
                // Only the four whole records are counted in the message.
                Assert.Equal("Foram descarregados 4 pontos de convergência.", Janela.Mensagens.Last());
                Janela.Arquivos.Enqueue(Directory.GetFiles(Janela.PastaConvergencia).Single());
                Janela.Clica(janela, "buttonAbrirConvergencia");
                Assert.Equal(4, LOG.ConvergenciaAmbiente.Convergencia1.Count);
            });
            Substituto.Para();
        }

        [Fact]
        public void CancelarAPastaOuNaoEstarConectadoNaoGravaNada()
        {
            Substituto.Inicia();
            Janela.Executa(janela =>
            {
                // Before connecting, a download fails with "Erro ao descarregar dados".
                Janela.Clica(janela, "buttonDescarregarVibracao");
                Assert.Equal(new[] { "Erro ao descarregar dados" }, Janela.Titulos);

                Janela.Clica(janela, "buttonConectar");
                Janela.CancelarPasta = true;
                Janela.Clica(janela, "buttonDescarregarVibracao");
                Janela.Clica(janela, "buttonDescarregarConvergencia");
                // Skip(1) passes over the message of that first failure. Each cancelled download
                // reports the user cancel, no .smdr file appears anywhere under Janela.Documentos,
                // and the link timer stays on.
                Assert.All(Janela.Mensagens.Skip(1), m => Assert.Contains("Operação cancelada pelo usuário", m));
                Assert.Empty(Directory.GetFiles(Janela.Documentos, "*.smdr*", SearchOption.AllDirectories));
                Assert.True(Janela.Controle<System.Windows.Forms.Timer>(janela, "timerLink").Enabled);
            });
            Substituto.Para();
        }
    }
}
