/*
 * Checks connecting and disconnecting through the main window against Substituto started with
 * different options. On success, the serial number and other register data show in the data label,
 * the limit coefficients are reloaded and the link timer runs. With Substituto stopped, or
 * reporting a refused firmware or a too-short register, a titled message is raised and
 * ComunicacaoVELLAVO.VELLAVOConectado stays false.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENLAVEL.Tests
{
    public class ConexaoTestes
    {
        [Fact]
        public void ConectarMostraOsDadosDoRegistroEMantemOLink()
        {
            Substituto.Inicia("--serie", "VLV-4321");
            Janela.Executa(janela =>
            {
                // Zeroing this limit first shows that connecting rewrites it to 1 from the read.
                ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2Limites[1] = 0;
                Janela.Clica(janela, "buttonConectar");

                Assert.True(ComunicacaoVELLAVO.VELLAVOConectado);
                string dados = Janela.Controle<Label>(janela, "labelDadosVELLAVO").Text;
                Assert.Contains("VLV-4321", dados);
                Assert.Contains("VLV 3.0", dados);
                Assert.Contains("1024 Hz", dados);
                Assert.Contains("15/", dados);
                Assert.Equal(1, ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2Limites[1]);
                // The link timer runs while connected and no message is raised. Disconnecting
                // stops the timer and empties the data label.
                Assert.True(Janela.Controle<Timer>(janela, "timerLink").Enabled);
                Assert.Empty(Janela.Titulos);

                Janela.Clica(janela, "buttonDesconectar");
                Assert.False(ComunicacaoVELLAVO.VELLAVOConectado);
                Assert.False(Janela.Controle<Timer>(janela, "timerLink").Enabled);
                Assert.Equal("", Janela.Controle<Label>(janela, "labelDadosVELLAVO").Text);
            });
        }

        [Fact]
        public void SemEquipamentoAConexaoFalha()
        {
            Substituto.Para();
            Janela.Executa(janela =>
            {
                Janela.Clica(janela, "buttonConectar");
                Assert.False(ComunicacaoVELLAVO.VELLAVOConectado);
                // With Substituto stopped, the only message is "Sistema não encontrado" and the
                // timer never starts.
                Assert.Equal(new[] { "Sistema não encontrado" }, Janela.Titulos);
                Assert.False(Janela.Controle<Timer>(janela, "timerLink").Enabled);
            });
        }

        [Fact]
        public void FirmwareNaoAceitoERecusado()
        {
            Substituto.Inicia("--firmware", "VLV-2.9");
            Janela.Executa(janela =>
            {
                Janela.Clica(janela, "buttonConectar");
                Assert.False(ComunicacaoVELLAVO.VELLAVOConectado);
                Assert.Equal(new[] { "Versões imcompatíveis" }, Janela.Titulos);
                // The refusal message names the firmware reported.
                Assert.Contains("VLV-2.9", Janela.Mensagens[0]);

                // Um registro curto demais falha na leitura depois da presença: não fica conectado.
                Substituto.Inicia("--registro", "100");
                // Substituto was restarted with new options while the window stays open, so this
                // attempt meets the short register.
                Janela.Clica(janela, "buttonConectar");
                Assert.False(ComunicacaoVELLAVO.VELLAVOConectado);
                Assert.Equal("Sistema não encontrado", Janela.Titulos.Last());
            });
            Substituto.Para();
        }
    }
}
