/*
 * Derives calibration coefficients from readings the operator enters in grids, and converts raw
 * digit readings into calibrated values. For convergence channels, a least-squares polynomial is
 * fitted to grid columns 0 and 2. For vibration, per-acquisition statistics sit in static lists
 * that must be filled by index in step with one another. atualizaTabelaVibracao turns those lists
 * into grid rows, and the operator types a reference in column 3.
 * CalibracaoOnlineVibracao.CalculaCoeficienteInterpolacao then derives a slope from those rows and
 * writes before and after errors. ConvertDigitosValor applies the per-channel coefficient arrays
 * held in ComunicacaoVELLAVO, with range checks for convergence, temperature and humidity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using MathNet.Numerics;

namespace FENLAVEL
{
    class Calibracao
    {
        public class CalibracaoOnlineConvergencia
        {
            public static List<byte> SerialRecievedData = new List<byte>();
            public static List<int[]> CanaisDigitos = new List<int[]>();
            public static List<double[]> CanaisCalibrados = new List<double[]>();
            public static int canalCalibrando = 0;
            
            /// <summary>
            /// Fits a polynomial of degree grauInterpolacao mapping column 0 onto column 2, then
            /// writes the fitted value into column 4 and the percent error into column 5 of each
            /// row. If there are too few rows for the degree, or a cell can't be converted, it
            /// shows a message and returns the four-element array as it was created, with nothing
            /// fitted into it.
            /// </summary>
            public static double[] CalculaCoeficienteInterpolacao(DataGridView dataGrid, int grauInterpolacao)
            {
                List<double> valor = new List<double>();
                List<double> valorReferencia = new List<double>();
                double[] coeficiente = new double[4];

                // Each degree needs at least degree + 1 points, so a unique polynomial exists.
                // Degrees other than 1, 2 or 3 skip these checks and go straight to the fit.
                if (dataGrid.RowCount < 2 && grauInterpolacao == 1)
                {
                    MessageBox.Show("São necessários pelo menos dois pontos para uma interpolação linear.", "Erro no interpolação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return coeficiente;
                }

                if (dataGrid.RowCount < 3 && grauInterpolacao == 2)
                {
                    MessageBox.Show("São necessários pelo menos três pontos para uma interpolação quadrática.", "Erro no interpolação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return coeficiente;
                }

                if (dataGrid.RowCount < 4 && grauInterpolacao == 3)
                {
                    MessageBox.Show("São necessários pelo menos quatro pontos para uma interpolação cúbica.", "Erro no interpolação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return coeficiente;
                }
                
                else
                {
                    // Obtém os valores da colunas 0 e 2
                    for (int i = 0; i < dataGrid.RowCount; i++)
                    {
                        // A bad cell aborts the whole fit at the first failing row, so no partial
                        // data is used.
                        try
                        {
                            // Values are parsed with InvariantCulture, so a decimal point is
                            // expected whatever the machine's locale is.
                            valor.Add(Convert.ToDouble(dataGrid.Rows[i].Cells[0].Value, System.Globalization.CultureInfo.InvariantCulture));
                            valorReferencia.Add(Convert.ToDouble(dataGrid.Rows[i].Cells[2].Value, System.Globalization.CultureInfo.InvariantCulture));
                        }

                        catch 
                        {
                            MessageBox.Show("Verifique se todos os valores estão preenchidos corretamente.", "Valor Inválido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return coeficiente;
                        }
                    }
                    
                    // Calcula os coeficientes de acordo com o grau desejado

                    coeficiente = Fit.Polynomial(valor.ToArray(), valorReferencia.ToArray(), grauInterpolacao, MathNet.Numerics.LinearRegression.DirectRegressionMethod.NormalEquations);
                    // Fit.Polynomial devolve grau + 1 coeficientes; o registro guarda sempre quatro.
                    Array.Resize(ref coeficiente, 4);

                    // After the zero padding, a degree-1 fit [a, b] becomes [a, b, 0, 0], which
                    // evaluates to the same line.
                    double[] fInt = new double[valor.Count];

                    for (int i = 0; i < valor.Count; i++)
                    {
                        // Evaluate.Polynomial takes coefficients in ascending power order, the
                        // same order Fit.Polynomial returns them in.
                        fInt[i] = Evaluate.Polynomial(valor[i], coeficiente);
                        // The en-US format writes a period decimal, so the cell stays readable by
                        // the InvariantCulture parse above.
                        dataGrid.Rows[i].Cells[4].Value = fInt[i].ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                        double erro_porcentagem_f = Convert.ToDouble(dataGrid.Rows[i].Cells[2].Value, System.Globalization.CultureInfo.InvariantCulture);
                        // The error is taken relative to the reference. For example, a reference
                        // of 10 and a fit of 9.8 give (10 − 9.8) / 10 × 100 = 2.00.
                        erro_porcentagem_f = ((erro_porcentagem_f - fInt[i]) / erro_porcentagem_f) * 100;
                        dataGrid.Rows[i].Cells[5].Value = erro_porcentagem_f.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                    }

                    return coeficiente;
                }
            }
        }

        /// <summary>
        /// Holds one entry per acquisition in each list, filled by index in the same order. Both
        /// atualizaTabelaVibracao and CalculaCoeficienteInterpolacao read entry i of several lists
        /// together for grid row i.
        /// </summary>
        public class CalibracaoOnlineVibracao
        {
            public static List<double> LongitudinalPicoSuperiorMediaDigitos = new List<double>();
            public static List<double> TransversalPicoSuperiorMediaDigitos = new List<double>();
            public static List<double> VerticalPicoSuperiorMediaDigitos = new List<double>();

            public static List<double> LongitudinalPicoInferiorMediaDigitos = new List<double>();
            public static List<double> TransversalPicoInferiorMediaDigitos = new List<double>();
            public static List<double> VerticalPicoInferiorMediaDigitos = new List<double>();

            public static List<double> LongitudinalMeanToPeakDigitos = new List<double>();
            public static List<double> TransversalMeanToPeakDigitos = new List<double>();
            public static List<double> VerticalMeanToPeakDigitos = new List<double>();

            public static List<double> LongitudinalMeanToPeakDigitosStd = new List<double>();
            public static List<double> TransversalMeanToPeakDigitosStd = new List<double>();
            public static List<double> VerticalMeanToPeakDigitosStd = new List<double>();

            public static List<double> FrequenciaMediaLogitudinal = new List<double>();
            public static List<double> FrequenciaMediaTransversal = new List<double>();
            public static List<double> FrequenciaMediaVertical = new List<double>();

            public static List<ZedGraph.XDate> TimeAquisicao = new List<ZedGraph.XDate>();
            public static List<double> ValorMedidoCalibracao = new List<double>();

            /// <summary>
            /// Empties every per-acquisition list, so a new calibration run starts with the grid
            /// rows and the list indexes aligned again.
            /// </summary>
            public static void clearDados()
            {
                LongitudinalPicoSuperiorMediaDigitos.Clear();
                TransversalPicoSuperiorMediaDigitos.Clear();
                VerticalPicoSuperiorMediaDigitos.Clear();

                LongitudinalPicoInferiorMediaDigitos.Clear();
                TransversalPicoInferiorMediaDigitos.Clear();
                VerticalPicoInferiorMediaDigitos.Clear();

                LongitudinalMeanToPeakDigitos.Clear();
                TransversalMeanToPeakDigitos.Clear();
                VerticalMeanToPeakDigitos.Clear();

                LongitudinalMeanToPeakDigitosStd.Clear();
                TransversalMeanToPeakDigitosStd.Clear();
                VerticalMeanToPeakDigitosStd.Clear();

                FrequenciaMediaLogitudinal.Clear();
                FrequenciaMediaTransversal.Clear();
                FrequenciaMediaVertical.Clear();

                TimeAquisicao.Clear();
                ValorMedidoCalibracao.Clear();
            }

            /// <summary>
            /// Holds the slope array from the latest CalculaCoeficienteInterpolacao call. After
            /// that call, it is the same array object the caller receives through the out
            /// parameter.
            /// </summary>
            public static double[] coeficientesAngularAtualModificado = new double[4];
            /// <summary>
            /// Inside CalculaCoeficienteInterpolacao, the out parameter of the same name hides this
            /// field, so that method writes only the parameter.
            /// </summary>
            public static double[] coeficientesCalibracao = new double[1];

            /// <summary>
            /// This computes a mean-to-peak slope for one axis (0 longitudinal, 1 transversal, 2
            /// vertical). It fills the before and after error boxes. It returns false, without a
            /// result, if the grid has no rows or any row lacks a valid value.
            /// </summary>
            public static bool CalculaCoeficienteInterpolacao(DataGridView dataGrid, TextBox medioAntes, TextBox maximoAntes, TextBox medioDepois, TextBox maximoDepois, int eixoCalibrando, out double[] coeficientesCalibracao)
            {
                // An out parameter must be assigned before any return, so the early false returns
                // hand back an empty four-element array.
                coeficientesCalibracao = new double[4];
                //valores medidos digitados
                ValorMedidoCalibracao.Clear();

                //erros
                int rows = dataGrid.RowCount;
                // Average and Max further down throw on an empty array, so an empty grid is
                // rejected here.
                if (rows == 0) { MessageBox.Show("Não há aquisições na tabela.", "Valor não inserido", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
                double[] erro = new double[rows];

                for (int i = 0; i < rows; i++)
                {
                    string value;

                    try
                    {
                        // Column 3 is the reference the operator types. atualizaTabelaVibracao
                        // leaves it blank when it builds the row.
                        value = (dataGrid.Rows[i].Cells[3].Value).ToString();

                        // Calling ToString on an empty column 2 cell throws, and the catch below
                        // reports it as an error in that row.
                        dataGrid.Rows[i].Cells[2].Value.ToString();
                    }
                    catch
                    {
                        MessageBox.Show("Erro no valor na linha " + (i + 1).ToString() + ".", "Valor não inserido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // A blank reference stops the calculation and names the row number, counted
                    // from one.
                    if (value == "") { MessageBox.Show("Não foi inserido nenhum valor na linha " + (i + 1).ToString() + ".", "Valor não inserido", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                    double referencia;
                    // TryParse uses the current culture, while column 2 is parsed as en-US on the
                    // next lines.
                    if (!Double.TryParse(value, out referencia)) { MessageBox.Show("Erro no valor na linha " + (i + 1).ToString() + ".", "Valor não inserido", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
                    ValorMedidoCalibracao.Add(referencia);


                    // This is the "before" error: the percentage difference of column 2 (the
                    // current conversion, written with en-US formatting) from the typed reference
                    // in column 3. For example, 10.5 against 10 gives 5.00.
                    double valor = (Double.Parse(dataGrid.Rows[i].Cells[2].Value.ToString(), System.Globalization.CultureInfo.GetCultureInfo("en-US")) - referencia) / referencia * 100;
                    // The signed error is shown in column 4, and only its absolute value is kept
                    // in erro for the average and maximum.
                    erro[i] = valor;

                    dataGrid.Rows[i].Cells[4].Value = valor.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));

                    //acha o módulo do erro (o valor não importa o sinal) (para saber os limites)
                    erro[i] = Math.Abs(erro[i]);
                }

                //verifica qual o eixo a ser calibrado



                //pegar os valores digitais correspondentes
                double[] leituraDigital = new double[rows];

                // Vpico[i] is the reference divided by the mean-to-peak digits, which gives value
                // per digit for that acquisition.
                double[] Vpico = new double[rows];

                double[] PicoSuperior = new double[rows];
                double[] PicoInferior = new double[rows];

                // Each axis list must hold at least as many entries as the grid has rows,
                // otherwise indexing throws. Only axes 0, 1 and 2 fill these arrays.
                for (int i = 0; i < rows; i++)
                {
                    switch (eixoCalibrando)
                    {
                        case 0:
                            PicoSuperior[i] = LongitudinalPicoSuperiorMediaDigitos[i];
                            PicoInferior[i] = LongitudinalPicoInferiorMediaDigitos[i];

                            leituraDigital[i] = LongitudinalMeanToPeakDigitos[i];

                            // For example, a reference of 5.0 against 100 digits gives 0.05.
                            Vpico[i] = ValorMedidoCalibracao[i] / leituraDigital[i];
                            break;
                        case 1:
                            PicoSuperior[i] = TransversalPicoSuperiorMediaDigitos[i];
                            PicoInferior[i] = TransversalPicoInferiorMediaDigitos[i];

                            leituraDigital[i] = TransversalMeanToPeakDigitos[i];

                            Vpico[i] = ValorMedidoCalibracao[i] / leituraDigital[i];
                            break;
                        case 2:
                            PicoSuperior[i] = VerticalPicoSuperiorMediaDigitos[i];
                            PicoInferior[i] = VerticalPicoInferiorMediaDigitos[i];

                            leituraDigital[i] = VerticalMeanToPeakDigitos[i];

                            Vpico[i] = ValorMedidoCalibracao[i] / leituraDigital[i];
                            break;
                    }
                }

                //coeficientes para teste somente do mean to peak
                double[] coeficienteAngularMeanToPeak = new double[4];

                // The offset term is the average slope times −2047. For a slope of 0.0505 this is
                // −103.3735.
                coeficienteAngularMeanToPeak[0] = Vpico.Average() * -2047.0;
                
                // The slope is the plain mean of the per-row ratios. Ratios of 0.05 and 0.051 give
                // 0.0505.
                coeficienteAngularMeanToPeak[1] = Vpico.Average();
                
                coeficienteAngularMeanToPeak[2] = 0.0;

                coeficienteAngularMeanToPeak[3] = 0.0;

                // This assigns a reference, not a copy, so later changes to this static field's
                // array also change what the caller got.
                coeficientesAngularAtualModificado = coeficienteAngularMeanToPeak;

                double[] fInt = new double[PicoSuperior.Length];

                for (int i = 0; i < PicoSuperior.Length; i++)
                {
                    // Only the slope is applied, with no offset, because the reading is already a
                    // mean-to-peak difference. For example, 100 digits × 0.0505 = 5.05.
                    double meanToPeak = leituraDigital[i] * coeficienteAngularMeanToPeak[1];

                    fInt[i] = ((meanToPeak - ValorMedidoCalibracao[i]) / ValorMedidoCalibracao[i]) * 100;

                    //preenche a tabela com os valores e cálculos das linearizações
                    dataGrid.Rows[i].Cells[6].Value = meanToPeak.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                    // Against a reference of 5.0 that gives (5.05 − 5.0) / 5.0 × 100 = 1.00,
                    // written signed to column 7.
                    dataGrid.Rows[i].Cells[7].Value = fInt[i].ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));

                    // The absolute value is taken after the cell is written, so the grid shows the
                    // sign while the summary boxes use magnitudes.
                    fInt[i] = Math.Abs(fInt[i]);

                }

                //Preenche os campos de labels de média e porcentagem máximas e mínimas
                medioAntes.Text = erro.Average().ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                // The before and after boxes both show the mean and the maximum of absolute
                // percent errors, the before ones from erro and the after ones from fInt.
                maximoAntes.Text = erro.Max().ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                medioDepois.Text = fInt.Average().ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                maximoDepois.Text = fInt.Max().ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US"));

                // The caller receives the same array that is stored in
                // coeficientesAngularAtualModificado.
                coeficientesCalibracao = coeficientesAngularAtualModificado;

                return true;
        }
            /// <summary>
            /// Rebuilds the grid with one row per acquisition for the chosen axis. Each row holds
            /// the time, the frequency, the mean-to-peak scaled by the axis's current slope, two
            /// blank cells for the reference and the before error, and the spread as a percent.
            /// </summary>
            public static void atualizaTabelaVibracao(DataGridView MyDataGrid, int eixoCalibrando)
            {
                //declaracao das variáveis locais
                //high = pico superior
                //valorEixo = mean to peak

                //digito
                List<double> valorEixo = new List<double>();
                // The peak values collected here don't reach the grid, which only uses the count
                // of valorEixo.
                List<double> high = new List<double>();

                List<double> frequencia = new List<double>();
                List<double> valorMeanToPeak = new List<double>();
                List<double> valorMeanToPeakStd = new List<double>();


                // The longitudinal count sets the row count for every axis, so all axis lists must
                // be the same length.
                for (int i = 0; i < LongitudinalPicoSuperiorMediaDigitos.Count; i++)
                {
                    double eixoCalibradoDigito = 0.0;
                    double eixoCalibradoDigitoInferior = 0.0;
                    double diferenca = 0.0;
                    double diferencaStd = 0.0;

                    switch (eixoCalibrando)
                    {
                        case 0:
                            eixoCalibradoDigito = LongitudinalPicoSuperiorMediaDigitos[i];
                            eixoCalibradoDigitoInferior = LongitudinalPicoInferiorMediaDigitos[i];

                            diferenca = LongitudinalMeanToPeakDigitos[i];
                            diferencaStd = LongitudinalMeanToPeakDigitosStd[i];

                            // The standard deviation becomes a percent of the mean-to-peak. For
                            // example, 2 digits over 50 gives 4.
                            diferencaStd = (diferencaStd / diferenca) * 100.0;

                            // The peaks go through the axis's full polynomial, offset included,
                            // via ConvertDigitosValor.
                            eixoCalibradoDigito = Calibracao.ConvertDigitosValor(eixoCalibradoDigito, "Longitudinal");
                            eixoCalibradoDigitoInferior = Calibracao.ConvertDigitosValor(eixoCalibradoDigitoInferior, "Longitudinal");

                            // Index 1 of the axis coefficients is the slope, matching how
                            // CalculaCoeficienteInterpolacao scales mean-to-peak.
                            diferenca = diferenca * ComunicacaoVELLAVO.CoeficientesCalibracaoLongitudinal[1];
                            frequencia.Add(FrequenciaMediaLogitudinal[i]);
                            break;
                        case 1:
                            eixoCalibradoDigito = TransversalPicoSuperiorMediaDigitos[i];
                            eixoCalibradoDigitoInferior = TransversalPicoInferiorMediaDigitos[i];

                            diferenca = TransversalMeanToPeakDigitos[i];
                            diferencaStd = TransversalMeanToPeakDigitosStd[i];

                            diferencaStd = (diferencaStd / diferenca) * 100.0;

                            eixoCalibradoDigito = Calibracao.ConvertDigitosValor(eixoCalibradoDigito, "Transversal");
                            eixoCalibradoDigitoInferior = Calibracao.ConvertDigitosValor(eixoCalibradoDigitoInferior, "Transversal");

                            diferenca = diferenca * ComunicacaoVELLAVO.CoeficientesCalibracaoTransversal[1];

                            frequencia.Add(FrequenciaMediaTransversal[i]);
                            break;
                        case 2:
                            eixoCalibradoDigito = VerticalPicoSuperiorMediaDigitos[i];
                            eixoCalibradoDigitoInferior = VerticalPicoInferiorMediaDigitos[i];

                            diferenca = VerticalMeanToPeakDigitos[i];
                            diferencaStd = VerticalMeanToPeakDigitosStd[i];

                            diferencaStd = (diferencaStd / diferenca) * 100.0;

                            eixoCalibradoDigito = Calibracao.ConvertDigitosValor(eixoCalibradoDigito, "Vertical");
                            eixoCalibradoDigitoInferior = Calibracao.ConvertDigitosValor(eixoCalibradoDigitoInferior, "Vertical");

                            diferenca = diferenca * ComunicacaoVELLAVO.CoeficientesCalibracaoVertical[1];

                            frequencia.Add(FrequenciaMediaVertical[i]);
                            break;
                    }

                    // With an upper peak u and a lower peak l, this is (u − l) / 2. For example, u
                    // = 3 and l = −2 give 2.5.
                    double leituraMedia = (new double[] { eixoCalibradoDigito, eixoCalibradoDigitoInferior * -1.0 }).Average();

                    // This reduces to (u + l) / 2, the midpoint. For example, u = 3 and l = −2
                    // give 0.5.
                    double leituraPico = ((eixoCalibradoDigito + eixoCalibradoDigitoInferior * -1.0) / 2) + eixoCalibradoDigitoInferior;


                    valorEixo.Add(leituraMedia);
                    high.Add(leituraPico);
                    valorMeanToPeak.Add(diferenca);
                    valorMeanToPeakStd.Add(diferencaStd);
                }
                
                // The grid is cleared first, so repeated calls replace the rows instead of
                // appending to them.
                MyDataGrid.Rows.Clear();
                
                for (int i = 0; i < valorEixo.Count; i++)
                {
                    // Six cells are filled, with columns 3 and 4 left empty.
                    // CalculaCoeficienteInterpolacao later reads column 3 and writes columns 4, 6
                    // and 7. The percent cell uses the current culture, unlike the en-US
                    // mean-to-peak cell.
                    MyDataGrid.Rows.Add(new object[] { TimeAquisicao[i].ToString("HH:mm:ss"), frequencia[i].ToString("0"), valorMeanToPeak[i].ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")), "", "", valorMeanToPeakStd[i].ToString("0.00") });
                }
            }

        }

        //Variaveis globais da Calibração

        public static bool modoCalibracao = false;
        public static bool modoCalibracaoAquisicao = false;
        public static DataGridView dataGridCalib;
        
        
        /// <summary>
        /// Converts a raw digit reading into a calibrated value by evaluating the channel's
        /// coefficient polynomial, in ascending power order. Out-of-range convergence, temperature
        /// or humidity readings give NaN.
        /// </summary>
        public static double ConvertDigitosValor(double point, string tipo)
        {
            // An unrecognized tipo keeps these zero-filled arrays, so the result is 0 for any
            // point.
            double[] coeficiente_angular = new double[4];
            double[] limitesInf = new double[4];

            //pega o coeficiente angular do tipo dependendo da variável tipo

            switch (tipo)
            {
                case "Longitudinal":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoLongitudinal;
                    break;

                case "Transversal":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoTransversal;
                    break;

                case "Vertical":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoVertical;
                    break;

                case "Tensao":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoTensao;
                    break;

                case "Convergencia1":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1;
                    limitesInf = ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia1Limites;
                    break;

                case "Convergencia2":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2;
                    limitesInf = ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia2Limites;
                    break;

                case "Convergencia3":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3;
                    limitesInf = ComunicacaoVELLAVO.CoeficientesCalibracaoConvergencia3Limites;
                    break;

                case "Temperatura":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoTemperatura;
                    break;

                case "Umidade":
                    coeficiente_angular = ComunicacaoVELLAVO.CoeficientesCalibracaoUmidade;
                    break;
            }

            // Only readings from 850 to 4060 inclusive are accepted for the convergence channels.
            // Anything outside returns NaN before any coefficients are used.
            if (tipo == "Convergencia1" || tipo == "Convergencia2" || tipo == "Convergencia3")
            {
                //Limita a escala do transdutor de deslocamento de convergência
                if (point < 850 || point > 4060)
                {
                    return Double.NaN;
                }

                // The conversion runs in two stages: the reading goes through the channel
                // polynomial, and that result goes through the Limites polynomial. For example,
                // point 2000 with coefficients [0, 0.01] gives 20, and limits [1, 1] turn that
                // into 21.
                double linearizacao = Evaluate.Polynomial(Evaluate.Polynomial(point, coeficiente_angular), limitesInf);

                // A negative converted distance is reported as NaN rather than returned.
                if (linearizacao < 0d)
                {
                    return Double.NaN;
                }
                else
                {
                    return linearizacao;
                }                
            }

            if (tipo == "Temperatura" || tipo == "Umidade")
            {
                // A reading above 60000, or exactly zero, gives NaN. All other readings fall
                // through to the plain polynomial.
                if (point > 60000.0 || point == 0)
                {
                    return Double.NaN;
                }
            }

            // This covers the axis, Tensao, temperature and humidity channels with a single
            // polynomial stage and no limits stage.
            return Evaluate.Polynomial(point, coeficiente_angular);
        }

    }

}
