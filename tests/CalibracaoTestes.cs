/*
 * Drives the main window through Janela to check calibration mode. Toggling the mode checkbox
 * flips Calibracao.modoCalibracao and adds or removes two tab pages. A linear convergence
 * calibration is computed from a grid, written and read back after a reconnect. Vibration rows
 * built from generated files are fitted against typed references. Each test works inside
 * Janela.Executa, finds controls and clicks buttons by name, and checks results through control
 * state, static fields and the message titles collected in Janela.Titulos. The convergence test
 * starts Substituto before the window and stops it after, so that connecting can succeed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENLAVEL.Tests
{
    public class CalibracaoTestes
    {
        [Fact]
        public void ModoCalibracaoMostraEEscondeAsAbas()
        {
            Janela.Executa(janela =>
            {
                TabControl abas = Janela.Controle<TabControl>(janela, "tabControlGraficos");
                CheckBox modo = Janela.Controle<CheckBox>(janela, "checkBoxModoCalibracao");
                modo.Checked = true;
                Assert.True(Calibracao.modoCalibracao);
                Assert.Contains(Janela.Controle<TabPage>(janela, "tabPageCalibracaoConvergencia"), abas.TabPages.Cast<TabPage>());
                Assert.Contains(Janela.Controle<TabPage>(janela, "tabPageCalibracaoVibracao"), abas.TabPages.Cast<TabPage>());
                modo.Checked = false;
                Assert.False(Calibracao.modoCalibracao);
                // Unchecking brings the tab count back to eleven, so both calibration pages are
                // taken out again.
                Assert.Equal(11, abas.TabPages.Count);
            });
        }

        [Fact]
        public void CalibracaoLinearDaConvergenciaEGravadaNoEquipamento()
        {
            Substituto.Inicia();
            Janela.Executa(janela =>
            {
                Janela.Clica(janela, "buttonConectar");
                Janela.Controle<CheckBox>(janela, "checkBoxModoCalibracao").Checked = true;
                // Channel index 1 is the one whose coefficients are read back into
                // CoeficientesCalibracaoConvergencia2 below.
                Janela.Controle<ComboBox>(janela, "comboBoxCanalCalibracao").SelectedIndex = 1;
                DataGridView tabela = Janela.Controle<DataGridView>(janela, "dataGridViewCalibracaoConvergencia");
                // Each pass adds a row with the digit count in column 0 and the reference -5 +
                // 0.02 d in column 2, giving 15, 35 and 55. The invariant culture writes each
                // reference with a dot.
                foreach (int digitos in new[] { 1000, 2000, 3000 })
                {
                    Janela.Clica(janela, "buttonAdicionarLinha");
                    tabela.Rows[tabela.RowCount - 1].Cells[0].Value = digitos.ToString();
                    tabela.Rows[tabela.RowCount - 1].Cells[2].Value = (-5 + 0.02 * digitos).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                Janela.Clica(janela, "buttonCalcularConvergencia");
                // Column 4 of the 2000-digit row holds -5 + 0.02 * 2000 = 35 to two places. Column
                // 5 of the last row is 0.00, since all three points lie on one line.
                Assert.Equal("35.00", tabela.Rows[1].Cells[4].Value);
                Assert.Equal("0.00", tabela.Rows[2].Cells[5].Value);
                // A successful calculation enables the write button, and writing ends with a
                // message titled "Dados Atualizados".
                Assert.True(Janela.Controle<Button>(janela, "buttonGravarConvergencia").Enabled);

                Janela.Clica(janela, "buttonGravarConvergencia");
                Assert.Equal("Dados Atualizados", Janela.Titulos.Last());

                // Lido de novo do equipamento: coeficientes e data da convergência 2.
                Array.Clear(ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2, 0, 4);
                // Disconnecting and reconnecting reloads the coefficients, so after zeroing the
                // first four slots the values asserted below must come from the read.
                Janela.Clica(janela, "buttonDesconectar");
                Janela.Clica(janela, "buttonConectar");
                double[] coeficientes = ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2;
                // The fit recovers the line exactly: intercept -5, slope 0.02 and quadratic term
                // 0. The calibration date becomes today and shows in the data label as
                // day/abbreviated month/year.
                Assert.Equal(-5, coeficientes[0], 6);
                Assert.Equal(0.02, coeficientes[1], 9);
                Assert.Equal(0, coeficientes[2], 9);
                Assert.Equal(DateTime.Now.Date, ComunicacaoVELLAVO.dataCalibracaoConvergencia2.DateTime.Date);
                Assert.Contains(DateTime.Now.ToString("dd/MMM/yyyy"), Janela.Controle<Label>(janela, "labelDadosVELLAVO").Text);
            });
            Substituto.Para();
        }

        [Fact]
        public void CalibracaoDaVibracaoPedeAReferenciaECalculaOCoeficienteAngular()
        {
            Janela.Executa(janela =>
            {
                Janela.Controle<CheckBox>(janela, "checkBoxModoCalibracao").Checked = true;
                // Each click on the add button takes the next queued path from Janela.Arquivos, so
                // the two files become rows in queue order.
                Janela.Controle<ComboBox>(janela, "comboBoxEixoCalibracao").SelectedIndex = 0;
                Janela.Arquivos.Enqueue(Arquivos.Vibracao("Vibracao_400.smdrvib", new DateTime(2026, 3, 4, 5, 6, 7), 1, 0.05, 40, 400));
                Janela.Clica(janela, "buttonAdicionarAquisicao");
                Janela.Arquivos.Enqueue(Arquivos.Vibracao("Vibracao_200.smdrvib", new DateTime(2026, 3, 4, 6, 6, 7), 1, 0.05, 40, 200));
                Janela.Clica(janela, "buttonAdicionarAquisicao");

                DataGridView tabela = Janela.Controle<DataGridView>(janela, "dataGridViewCalibracaoVibracao");
                Assert.Equal(2, tabela.RowCount);
                // Row 0 carries the time of the first file, and column 1 shows the 40 passed to
                // Arquivos.Vibracao. Column 2 reads about 20 for the file built with 400.
                Assert.Equal("05:06:07", tabela.Rows[0].Cells[0].Value);
                Assert.Equal("40", tabela.Rows[1].Cells[1].Value);
                Assert.InRange(double.Parse((string)tabela.Rows[0].Cells[2].Value, System.Globalization.CultureInfo.InvariantCulture), 19.5, 20.1);

                Janela.Clica(janela, "buttonCalcularVibracao");
                // With no reference typed, calculating raises one "Valor não inserido" message and
                // leaves the write button disabled. A non-numeric reference raises the same
                // message again.
                Assert.Equal(new[] { "Valor não inserido" }, Janela.Titulos);
                Assert.False(Janela.Controle<Button>(janela, "buttonGravarVibracao").Enabled);
                tabela.Rows[0].Cells[3].Value = "abc";
                Janela.Clica(janela, "buttonCalcularVibracao");
                Assert.Equal(new[] { "Valor não inserido", "Valor não inserido" }, Janela.Titulos);

                // Referências 25 % acima da leitura: o coeficiente angular passa de 0.05 a 0.0625.
                tabela.Rows[0].Cells[3].Value = "25";
                tabela.Rows[1].Cells[3].Value = "12.5";
                Janela.Clica(janela, "buttonCalcularVibracao");
                // The slope lands near 0.0625, and the intercept is -2047 times the slope, so zero
                // stays at digit 2047. The mean error before the fit is about 20 %, because a
                // reading of 20 against a reference of 25 gives (25 - 20) / 25. After the fit the
                // maximum error is under 1.
                double[] coeficientes = Calibracao.CalibracaoOnlineVibracao.coeficientesAngularAtualModificado;
                Assert.InRange(coeficientes[1], 0.0625, 0.0630);
                Assert.Equal(-2047 * coeficientes[1], coeficientes[0], 9);
                Assert.InRange(double.Parse(Janela.Controle<TextBox>(janela, "textBoxErroMedioAntes").Text, System.Globalization.CultureInfo.InvariantCulture), 20, 20.5);
                Assert.InRange(double.Parse(Janela.Controle<TextBox>(janela, "textBoxErroMaximoDepois").Text, System.Globalization.CultureInfo.InvariantCulture), 0, 1);

                // Em pt-BR a referência se digita com vírgula; a coluna 2, gravada com ponto, dá o mesmo erro.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
                tabela.Rows[1].Cells[3].Value = "12,5";
                Janela.Clica(janela, "buttonCalcularVibracao");
                Assert.InRange(double.Parse(Janela.Controle<TextBox>(janela, "textBoxErroMedioAntes").Text, System.Globalization.CultureInfo.InvariantCulture), 20, 20.5);

                // Clearing empties both the grid and
                // Calibracao.CalibracaoOnlineVibracao.TimeAquisicao.
                Janela.Clica(janela, "buttonLimparVibracao");
                Assert.Equal(0, tabela.RowCount);
                Assert.Empty(Calibracao.CalibracaoOnlineVibracao.TimeAquisicao);
            });
        }
    }
}
