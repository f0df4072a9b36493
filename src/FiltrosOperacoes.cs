using MathNet.Numerics.IntegralTransforms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using MathNet.Numerics.Interpolation;
using MathNet.Numerics.Statistics;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics;
using System.Numerics;

namespace FENLAVEL
{
    public class FiltrosOperacoes
    {
        /// <summary>
        ///  A função recebe três arrays, um de tempo, um de tempo da calibração e um de dados
        ///  e o ordena de acordo com o tempo de menor para o maior
        /// </summary>
        /// <param name="timeOriginal"></param>
        /// <param name="dataCalibracaoOriginal"></param>
        /// <param name="dataOriginal"></param>
        /// <param name="timeOrdenado"></param>
        /// <param name="dataCalibracaoOrdenado"></param>
        /// <param name="DataOrdenado"></param>
        public static void ordenaEmOrdemCrescente(XDate[] timeOriginal, XDate[] dataCalibracaoOriginal, double[] dataOriginal,
                                                  out XDate[] timeOrdenado, out XDate[] dataCalibracaoOrdenado, out double[] DataOrdenado)
        {

            // Sorts three parallel arrays by the times in timeOriginal, smallest first; the inputs
            // are left untouched and each output is a new array.
            double[] timeOriginalLF = new double[timeOriginal.Length];
            double[] timeOriginalLFcal;


            for (int i = 0; i < timeOriginal.Length; i++)
            {
                // XLDate is the numeric date value ZedGraph uses, so sorting on it orders the
                // points by time.
                timeOriginalLF[i] = timeOriginal[i].XLDate;
            }

            timeOriginalLFcal = new double[timeOriginal.Length];
            Array.Copy(timeOriginalLF, 0, timeOriginalLFcal, 0, timeOriginalLF.Length);
            timeOrdenado = new XDate[timeOriginal.Length];
            Array.Copy(timeOriginal, 0, timeOrdenado, 0, timeOriginal.Length);

            // Array.Sort with a keys array reorders the items array to match the keys, so each
            // array needs its own fresh copy of the time keys; reusing a sorted key array would
            // leave the next array unsorted.
            Array.Sort(timeOriginalLFcal, timeOrdenado);

            // The keys are copied again because the previous sort already put them in order.
            timeOriginalLFcal = new double[timeOriginal.Length];
            Array.Copy(timeOriginalLF, 0, timeOriginalLFcal, 0, timeOriginalLF.Length);
            // dataCalibracaoOriginal is sorted by the keys of timeOriginal, so it must have the
            // same length as timeOriginal or Array.Sort throws.
            dataCalibracaoOrdenado = new XDate[dataCalibracaoOriginal.Length];
            Array.Copy(dataCalibracaoOriginal, 0, dataCalibracaoOrdenado, 0, dataCalibracaoOriginal.Length);

            Array.Sort(timeOriginalLFcal, dataCalibracaoOrdenado);

            timeOriginalLFcal = new double[timeOriginal.Length];
            Array.Copy(timeOriginalLF, 0, timeOriginalLFcal, 0, timeOriginalLF.Length);
            // dataOriginal is also ordered by the times of timeOriginal and must match its length.
            DataOrdenado = new double[dataOriginal.Length];
            Array.Copy(dataOriginal, 0, DataOrdenado, 0, dataOriginal.Length);

            Array.Sort(timeOriginalLFcal, DataOrdenado);
        }
        /// <summary>
        ///  Esta função recebe a janela de filtro e processa o filtro de média de 2 Ordem sobre os dados 
        ///  de convergência 1, 2 e 3 e re plota seu gráfico
        /// </summary>
        public static void FiltrarConvergencia(int janelaFiltro, bool removerDC)
        {
            // Each signal is filtered with zero phase, so the filtered curve stays aligned with
            // its times; each Time list must not be longer than its data list.
            double[] valorConvergenciaFiltrado1 = FiltroMediaZeroFase(LOG.ConvergenciaAmbiente.Convergencia1.ToArray(), janelaFiltro, removerDC, false);
            double[] valorConvergenciaFiltrado2 = FiltroMediaZeroFase(LOG.ConvergenciaAmbiente.Convergencia2.ToArray(), janelaFiltro, removerDC, false);
            double[] valorConvergenciaFiltrado3 = FiltroMediaZeroFase(LOG.ConvergenciaAmbiente.Convergencia3.ToArray(), janelaFiltro, removerDC, false);

            // Limpa o gráfico da convergência que será atualizada;
            Graficos.curve_Convergencia[0].Clear();
            Graficos.curve_Convergencia[1].Clear();
            Graficos.curve_Convergencia[2].Clear();

            // Reseta o valor plotado dos arrays filtrados.
            LOG.ConvergenciaAmbiente.Convergencia1Plotado.Clear();
            LOG.ConvergenciaAmbiente.Convergencia2Plotado.Clear();
            LOG.ConvergenciaAmbiente.Convergencia3Plotado.Clear();

            // Passa os dados filtrados pra o gráfico
            for (int i = 0; i < LOG.ConvergenciaAmbiente.Convergencia1Time.Count; i++)
            {
                // The filtered values are kept in the Plotado lists so later steps use what is
                // shown, not the raw data.
                Graficos.curve_Convergencia[0].Add(LOG.ConvergenciaAmbiente.Convergencia1Time[i], valorConvergenciaFiltrado1[i]);
                LOG.ConvergenciaAmbiente.Convergencia1Plotado.Add(valorConvergenciaFiltrado1[i]);
            }


            for (int i = 0; i < LOG.ConvergenciaAmbiente.Convergencia2Time.Count; i++)
            {
                Graficos.curve_Convergencia[1].Add(LOG.ConvergenciaAmbiente.Convergencia2Time[i], valorConvergenciaFiltrado2[i]);
                LOG.ConvergenciaAmbiente.Convergencia2Plotado.Add(valorConvergenciaFiltrado2[i]);
            }


            for (int i = 0; i < LOG.ConvergenciaAmbiente.Convergencia3Time.Count; i++)
            {
                Graficos.curve_Convergencia[2].Add(LOG.ConvergenciaAmbiente.Convergencia3Time[i], valorConvergenciaFiltrado3[i]);
                LOG.ConvergenciaAmbiente.Convergencia3Plotado.Add(valorConvergenciaFiltrado3[i]);
            }
        }
        /// <summary>
        /// Esta função recebe a janela de filtro e processa o filtro de média de 2 Ordem sobre os dados 
        ///  de temperatura, tensão e umidade e os re plota
        /// </summary>
        public static void FiltrarAmbiente(int janelaFiltro)
        {
            // Environmental data never has its DC removed, so the curves keep their real levels.
            double[] valorTemperaturaFiltrado = FiltroMediaZeroFase(LOG.ConvergenciaAmbiente.Temperatura.ToArray(), janelaFiltro, false, false);
            double[] valorUmidadeFiltrado = FiltroMediaZeroFase(LOG.ConvergenciaAmbiente.Umidade.ToArray(), janelaFiltro, false, false);
            double[] valorTensaoFiltrado = FiltroMediaZeroFase(LOG.ConvergenciaAmbiente.Tensao.ToArray(), janelaFiltro, false, false);

            // Limpa o gráfico da convergência que será atualizada;
            Graficos.curve_Ambiente[0].Clear();
            Graficos.curve_Ambiente[1].Clear();
            Graficos.curve_Ambiente[2].Clear();


            // Passa os dados filtrados pra o gráfico
            for (int i = 0; i < LOG.ConvergenciaAmbiente.TemperaturaTime.Count; i++)
            {
                Graficos.curve_Ambiente[0].Add(LOG.ConvergenciaAmbiente.TemperaturaTime[i], valorTemperaturaFiltrado[i]);
            }


            for (int i = 0; i < LOG.ConvergenciaAmbiente.UmidadeTime.Count; i++)
            {
                Graficos.curve_Ambiente[1].Add(LOG.ConvergenciaAmbiente.UmidadeTime[i], valorUmidadeFiltrado[i]);
            }


            for (int i = 0; i < LOG.ConvergenciaAmbiente.TensaoTime.Count; i++)
            {
                Graficos.curve_Ambiente[2].Add(LOG.ConvergenciaAmbiente.TensaoTime[i], valorTensaoFiltrado[i]);
            }
        }
        /// <summary>
        /// Computa uma integral dos dados recebidos
        /// </summary>
        /// <param name="time"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static double[] integraData(double[] time, double[] data)
        {
            double[] dataIntegrada = new double[data.Length];
            double areadataIntegrada = 0;

            // Running trapezoid integral: entry i holds the area from time[0] to time[i + 1]. With
            // data {2, 4, 6} and time {0, 1, 2} the steps are 3 and 5, giving {3, 8, 8}.
            for (int i = 0; i < data.Length - 1; i++)
            {
                dataIntegrada[i] = areadataIntegrada + ((data[i + 1] + data[i]) / 2 * (time[i + 1] - time[i]));
                areadataIntegrada = dataIntegrada[i];

            }
            // The last entry repeats the one before so the output keeps the input length; data
            // needs at least two points or this index is negative.
            dataIntegrada[data.Length - 1] = dataIntegrada[data.Length - 2];

            return dataIntegrada;
        }
        /// <summary>
        /// Computa uma derivada do dado recebido
        /// </summary>
        /// <param name="time"></param>
        /// <param name="dadoDerivar"></param>
        /// <returns></returns>
        public static double[] DerivaDado(double[] time, double[] dadoDerivar)
        {
            double[] dadoDerivado = new double[dadoDerivar.Length];
            // Forward difference: entry i is the slope between points i and i + 1, so equal
            // consecutive times give an infinite or NaN slope.
            for (int i = 0; i < dadoDerivar.Length - 1; i++)
            {
                dadoDerivado[i] = ((dadoDerivar[i + 1] - dadoDerivar[i]) / (time[i + 1] - time[i]));
            }
            // The last slope is repeated to keep the output the same length as the input, which
            // needs at least two points.
            dadoDerivado[dadoDerivar.Length - 1] = dadoDerivado[dadoDerivar.Length - 2];

            return dadoDerivado;
        }
        /// <summary>
        ///  Esta funçãoo realiza um filtro de média. Este filtro funciona com uma média de X valores 
        ///  onde X é definido pelo utilizador na função anterior. A média pode ser realizada com dois níveis de
        ///  respetivamente, 2 filtros e inverter o array 
        /// </summary>
        /// <param name="dadosRecebidos"></param>
        /// <param name="tamanhoJanela"></param>
        /// <returns></returns>
        public static double[] FiltroMediaZeroFase(double[] dadosRecebidos, int tamanhoJanela, bool removerDC, bool vibracao)
        {
            // CHeck de erros
            if (dadosRecebidos.Length < 2)
            {
                // Arrays with fewer than two points come back as the same instance, not a copy,
                // and no DC removal is applied to them.
                return dadosRecebidos;
            }
            double[] dadoAuxiliarFiltro = new double[dadosRecebidos.Length];
            Array.Copy(dadosRecebidos, 0, dadoAuxiliarFiltro, 0, dadoAuxiliarFiltro.Length);
            double[] dadoFiltrado = new double[dadosRecebidos.Length];
            double[] dadoDCRemovido = new double[dadosRecebidos.Length];
            double[] mediacalculo;

            //Serão realizados dois filtros
            if (tamanhoJanela > 1)
            {
                // Check de possíveis erros 
                if (tamanhoJanela > dadosRecebidos.Length) tamanhoJanela = dadosRecebidos.Length;
                {
                    // Loop que realiza os dois filtros e a reversão do array
                    // primeira iteração realiza o filtro e inverte o array
                    // segunda iteração realiza o segundo filtro e volta a inverter o array
                    int tamanhoJanelaAuxiliar;
                    // Two passes of a trailing moving average with a reversal after each pass make
                    // a zero-phase filter: the second pass runs over the reversed signal, so the
                    // lag of the first is cancelled and the final reverse restores the original
                    // order.
                    for (int iteracao = 0; iteracao < 2; iteracao++)
                    {
                        for (int i = 0; i < dadoAuxiliarFiltro.Length; i++)
                        {

                            tamanhoJanelaAuxiliar = tamanhoJanela;
                            // At the start the window shrinks to the samples available: with a
                            // window of 5, index 0 averages 1 value, index 1 averages 2, and from
                            // index 4 on every output averages 5.
                            if (i < tamanhoJanela - 1)
                            {
                                tamanhoJanelaAuxiliar = i + 1;
                            }
                            mediacalculo = new double[tamanhoJanelaAuxiliar];
                            Array.Copy(dadoAuxiliarFiltro, i - (tamanhoJanelaAuxiliar - 1), mediacalculo, 0, tamanhoJanelaAuxiliar);
                            dadoFiltrado[i] = mediacalculo.Average();
                        }
                        // After the first pass dadoFiltrado is reversed and copied into
                        // dadoAuxiliarFiltro, so the second pass filters the reversed curve; the
                        // reverse after the second pass is what puts the result back in time
                        // order.
                        Array.Reverse(dadoFiltrado);
                        if (iteracao == 0)
                        {
                            // Only the first pass feeds the buffer; the second pass writes into
                            // dadoFiltrado alone, which already holds the final result after its
                            // reverse.
                            Array.Copy(dadoFiltrado, 0, dadoAuxiliarFiltro, 0, dadoAuxiliarFiltro.Length);
                        }

                    }
                }
            }
            else
            {
                // Caso contrário o array é apenas copiado
                Array.Copy(dadoAuxiliarFiltro, 0, dadoFiltrado, 0, dadoAuxiliarFiltro.Length);
            }
            if (removerDC)
            {
                double mediaRemoverDC;
                if (vibracao && (usarTodoSinalParaRemoverDC == false))
                {

                    double[] dado50pontosIniciais = new double[Math.Min(50, dadoFiltrado.Length)];
                    // Only the first 50 samples are averaged here; a window shorter than 50
                    // points averages all of them.
                    Array.Copy(dadoFiltrado, 0, dado50pontosIniciais, 0, dado50pontosIniciais.Length);
                    mediaRemoverDC = dado50pontosIniciais.Average();
                }
                else
                {
                    mediaRemoverDC = dadoFiltrado.Average();
                }
                // A média é removida do dado para remover o nível DC do sinal
                for (int i = 0; i < dadosRecebidos.Length; i++)
                {
                    dadoDCRemovido[i] = dadoFiltrado[i] - mediaRemoverDC;
                }

                return dadoDCRemovido;
            }
            else
            {
                return dadoFiltrado;
            }

        }
        /// <summary>
        /// Esta função interpola os dados do LOG para que realize cálculos sobre o dado interpolado com a tabela de calibração sem ter
        /// que sobre refinar os gráficos já plotados
        /// </summary>
        /// <param name="xValue"></param>
        /// <param name="yValue"></param>
        /// <param name="xValueNew"></param>
        /// <returns></returns>
        public static double[] InterpolaDadosCubicSpline(double[] xValue, double[] yValue, double[] xValueNew)
        {
            double[] yValueNew = new double[xValueNew.Length];
            // The cubic spline needs xValue in increasing order with the same length as yValue.
            var interp = Interpolate.CubicSpline(xValue, yValue);

            for (int i = 0; i < xValueNew.Length; i++)
            {
                yValueNew[i] = (interp.Interpolate(xValueNew[i]));
            }

            return yValueNew;

        }
        public static double[] InterpolaDadosLinear(double[] xValue, double[] yValue, double[] xValueNew)
        {
            double[] yValueNew = new double[xValueNew.Length];
            // Outside the range of xValue the linear interpolation goes past the end points
            // instead of clamping.
            var interp = Interpolate.Linear(xValue, yValue);

            for (int i = 0; i < xValueNew.Length; i++)
            {
                yValueNew[i] = (interp.Interpolate(xValueNew[i]));
            }

            return yValueNew;

        }
        /// <summary>
        ///  Realiza o cálculo da Fourier (FFT) do sinal recebido
        /// </summary>
        /// <param name="dados"></param>
        /// <returns></returns>
        public static Complex[] CalculaFFTComplex(double[] dados)
        {

            Complex[] dadosComplex = new Complex[dados.Length];

            for (int i = 0; i < dados.Length; i++)
            {
                dadosComplex[i] = new Complex(dados[i], 0);
            }

            // NaiveForward computes the transform directly, with time growing with the square of
            // the length, so long windows are slow.
            return Fourier.NaiveForward(dadosComplex, FourierOptions.AsymmetricScaling);

        }

        public static double[] CalculaFFTReal(double[] dados)
        {

            double[] dadosRealFFT = new double[dados.Length];
            Complex[] dadosComplex = new Complex[dados.Length];
            Complex[] dadosComplexFFT;

            for (int i = 0; i < dados.Length; i++)
            {
                dadosComplex[i] = new Complex(dados[i], 0);
            }

            dadosComplexFFT = Fourier.NaiveForward(dadosComplex, FourierOptions.AsymmetricScaling);
            
            for (int i = 0; i < dados.Length; i++)
            {
                // Each magnitude is divided by half the number of samples to turn the bin into an
                // amplitude; the integer division means an odd length is divided by one less, and
                // a single sample divides by zero.
                dadosRealFFT[i] = (dadosComplexFFT[i].Magnitude)/(dados.Length/2);
            }


            return dadosRealFFT;

        }
        public static double[] CalculaInvFFT(Complex[] dadosComplex)
        {
            double[] dadosReal = new double[dadosComplex.Length];
            // The inverse uses the same scaling as the forward transform, so a round trip gives
            // back the original samples; only the real part is returned.
            Complex[] dadosComplexIFFT = Fourier.NaiveInverse(dadosComplex, FourierOptions.AsymmetricScaling);

            for (int i = 0; i < dadosComplex.Length; i++)
            {
                dadosReal[i] = dadosComplexIFFT[i].Real;
            }

            return dadosReal;
        }
        /// <summary>
        /// Processa o cálculo da Taxa de Cruzamento Por Zero
        /// </summary>
        /// <param name="time"></param>
        /// <param name="Longitudinal"></param>
        /// <param name="Transversal"></param>
        /// <param name="Vertical"></param>
        public static void CalculoZC(double[] time, double[] Longitudinal, double[] Transversal, double[] Vertical)
        {
            // Limpa as listas de múltiplos cálculos
            LOG.Vibracao.frequenciaZcLongitudinal.Clear();
            LOG.Vibracao.magnitudeZcLongitudinal.Clear();
            LOG.Vibracao.frequenciaZcTransversal.Clear();
            LOG.Vibracao.magnitudeZcTransversal.Clear();
            LOG.Vibracao.frequenciaZcVertical.Clear();
            LOG.Vibracao.magnitudeZcVertical.Clear();
            LOG.Vibracao.integracaoLongitudinalZc.Clear();
            LOG.Vibracao.integracaoTransversalZc.Clear();
            LOG.Vibracao.integracaotoVerticalZc.Clear();
            // Reseta os valores de máximos
            LOG.Vibracao.magnitudeZcLongitudinalMaxValue = 0;
            LOG.Vibracao.magnitudeZcLongitudinalMaxFrequencia = 0;
            LOG.Vibracao.magnitudeZcTransversalMaxValue = 0;
            LOG.Vibracao.magnitudeZcTransversalMaxFrequencia = 0;
            LOG.Vibracao.magnitudeZcVerticalMaxValue = 0;
            LOG.Vibracao.magnitudeZcVerticalMaxFrequencia = 0;
            double magnitudeZc = 0;
            double tempoZCAnterior = 0;
            double diferencialTempo;

            // Lista usada para calcular a integral
            List<double> CalculoIntegraltZc = new List<double>();

            // Calcula os valores da Zc e da Integração da Longitudinal
            for (int i = 0; i < time.Length - 1; i++)
            {
                // Calculo da integral para orientação Longitudinal
                CalculoIntegraltZc.Add((Longitudinal[i] + Longitudinal[i + 1]) / 2 * (time[i + 1] - time[i]));


                // The peak magnitude is the largest absolute sample since the previous crossing
                // and is reset to 0 after each crossing.
                if (Math.Abs(Longitudinal[i]) > magnitudeZc)
                {
                    magnitudeZc = Math.Abs(Longitudinal[i]);
                }
                // Quando a multiplicação entre dois pontos seguidos de Longitudinal forem menor que 0 
                // significa que estes pontos "cruzaram o zero" então realizaremos os cálculos
                // da Zc da integração para este trecho e outras informações necessárias
                if (Longitudinal[i] * Longitudinal[i + 1] < 0)
                {
                    // Time and value are swapped here so the linear interpolation, evaluated at
                    // value 0, returns the time where the straight line between the two samples
                    // crosses zero.
                    double[] tempoZc = InterpolaDadosLinear(new double[] { Longitudinal[i + 1], Longitudinal[i] }, new double[] { time[i + 1], time[i] }, new double[] { 0 });
                    // The first crossing is measured from time 0, not from time[0], so its
                    // interval depends on where the time axis starts.
                    diferencialTempo = tempoZc[0] - tempoZCAnterior;

                    // 1 / 2 * diferencial de tempo resulta na próxima frequência
                    LOG.Vibracao.frequenciaZcLongitudinal.Add(1 / (2 * diferencialTempo));
                    // O valor da magnitude é atribuido a lista
                    LOG.Vibracao.magnitudeZcLongitudinal.Add(magnitudeZc);
                    // caso a magnitude Z de CALCULADO seja maior do que o pico anterior o novo valor de pico é passado
                    if (magnitudeZc > LOG.Vibracao.magnitudeZcLongitudinalMaxValue)
                    {
                        LOG.Vibracao.magnitudeZcLongitudinalMaxValue = magnitudeZc;
                        LOG.Vibracao.magnitudeZcLongitudinalMaxFrequencia = 1 / (2 * diferencialTempo);
                    }
                    // reseta a magnitude de pico
                    magnitudeZc = 0;
                    // Passa com tempo para a variável do tempo da última Zc
                    tempoZCAnterior = tempoZc[0];

                    // Troca o último valor que estava na lista do calculo do Zc pelo valor
                    // de acordo com os pontos da interpolação
                    CalculoIntegraltZc.RemoveAt(CalculoIntegraltZc.Count - 1);
                    CalculoIntegraltZc.Add((Longitudinal[i] / 2) * (tempoZc[0] - time[i]));
                    // Integralzc é a média do cálculo da integral de todos os pontos
                    double integralZc = CalculoIntegraltZc.Sum() / 2;
                    // Reseta a lista de cálculo da integral
                    CalculoIntegraltZc.Clear();

                    // Passa o cálculo para a lista da integral da longitudinal por Zc. no valor absoluto
                    LOG.Vibracao.integracaoLongitudinalZc.Add(Math.Abs(integralZc));

                }

            }
            // Each axis starts from the same state, so the crossing time, peak and area list are
            // reset before the next loop.
            tempoZCAnterior = 0;
            magnitudeZc = 0;
            CalculoIntegraltZc.Clear();
            // O mesmo processo para a Orientação Transversal
            for (int i = 0; i < time.Length - 1; i++)
            {
                CalculoIntegraltZc.Add((Transversal[i] + Transversal[i + 1]) / 2 * (time[i + 1] - time[i]));
                if (Math.Abs(Transversal[i]) > magnitudeZc)
                {
                    magnitudeZc = Math.Abs(Transversal[i]);
                }

                if (Transversal[i] * Transversal[i + 1] < 0)
                {
                    double[] tempoZc = InterpolaDadosLinear(new double[] { Transversal[i + 1], Transversal[i] }, new double[] { time[i + 1], time[i] }, new double[] { 0 });

                    diferencialTempo = tempoZc[0] - tempoZCAnterior;
                    LOG.Vibracao.frequenciaZcTransversal.Add(1 / (2 * diferencialTempo));
                    LOG.Vibracao.magnitudeZcTransversal.Add(magnitudeZc);
                    if (magnitudeZc > LOG.Vibracao.magnitudeZcTransversalMaxValue)
                    {
                        LOG.Vibracao.magnitudeZcTransversalMaxValue = magnitudeZc;
                        LOG.Vibracao.magnitudeZcTransversalMaxFrequencia = 1 / (2 * diferencialTempo);
                    }
                    magnitudeZc = 0;
                    CalculoIntegraltZc.RemoveAt(CalculoIntegraltZc.Count - 1);
                    CalculoIntegraltZc.Add((Transversal[i] / 2) * (tempoZc[0] - time[i]));
                    tempoZCAnterior = tempoZc[0];
                    double integralZc = CalculoIntegraltZc.Sum() / 2;

                    CalculoIntegraltZc.Clear();

                    LOG.Vibracao.integracaoTransversalZc.Add(Math.Abs(integralZc));
                }

            }
            tempoZCAnterior = 0;
            magnitudeZc=0;
            CalculoIntegraltZc.Clear();
            // O mesmo processo para a Orientação Vertical
            for (int i = 0; i < time.Length - 1; i++)
            {

                CalculoIntegraltZc.Add((Vertical[i] + Vertical[i + 1]) / 2 * (time[i + 1] - time[i]));
                if (Math.Abs(Vertical[i]) > magnitudeZc)
                {
                    magnitudeZc = Math.Abs(Vertical[i]);
                }

                if (Vertical[i] * Vertical[i + 1] < 0)
                {
                    double[] tempoZc = InterpolaDadosLinear(new double[] { Vertical[i + 1], Vertical[i] }, new double[] { time[i + 1], time[i] }, new double[] { 0 });

                    diferencialTempo = tempoZc[0] - tempoZCAnterior;
                    LOG.Vibracao.frequenciaZcVertical.Add(1 / (2 * diferencialTempo));
                    LOG.Vibracao.magnitudeZcVertical.Add(magnitudeZc);
                    if (magnitudeZc > LOG.Vibracao.magnitudeZcVerticalMaxValue)
                    {
                        LOG.Vibracao.magnitudeZcVerticalMaxValue = magnitudeZc;
                        LOG.Vibracao.magnitudeZcVerticalMaxFrequencia = 1 / (2 * diferencialTempo);
                    }
                    magnitudeZc = 0;
                    tempoZCAnterior = tempoZc[0];
                    CalculoIntegraltZc.RemoveAt(CalculoIntegraltZc.Count - 1);
                    CalculoIntegraltZc.Add((Vertical[i] / 2) * (tempoZc[0] - time[i]));
                    double integralZc = CalculoIntegraltZc.Sum() / 2;

                    CalculoIntegraltZc.Clear();

                    LOG.Vibracao.integracaotoVerticalZc.Add(Math.Abs(integralZc));
                }

            }
            tempoZCAnterior = 0;
            magnitudeZc = 0;
            CalculoIntegraltZc.Clear();

        }
        /// <summary>
        /// Atualiza os gráficos de FFT de acordo com os tempos de inicio e fim selecionados pelo utilizador 
        /// no gráfico de Transladação
        /// </summary>
        /// <param name="timeInicialIndice"></param>
        /// <param name="timeFinalIndice"></param>
        public static void AtualizaFFT(int timeInicialIndice, int timeFinalIndice)
        {
            // Atualiza o tamanho do array que receberá os dados da FFT
            int tamanhoArrayFFT = timeFinalIndice - timeInicialIndice;

            // Primeiro serão definidos os dados selecionados na janela de Transladação apenas para realizar os cálculos
            double[] arrayDadosLongitudinaldaJanela = LOG.Vibracao.Longitudinal.ToArray();

            // Cria os arrays que receberão os pontos a serem utilizados para processar a FFT
            double[] dadoTempLongitudinal = new double[tamanhoArrayFFT];


            double[] arrayTempodaJanela = LOG.Vibracao.tempoVetorVibracao.ToArray();
            double[] arrayDadosTransversaldaJanela = LOG.Vibracao.Transversal.ToArray();
            double[] arrayDadosVerticaldaJanela = LOG.Vibracao.Vertical.ToArray();

            double[] dadoTempTransversal = new double[tamanhoArrayFFT];
            double[] dadoTempVertical = new double[tamanhoArrayFFT];

            double[] tempodaJanela = new double[tamanhoArrayFFT];



            // Copia os dados nos pontos indicados pelo usuario nos gráficos de aceleração para as três orientações
            Array.Copy(arrayTempodaJanela, timeInicialIndice, tempodaJanela, 0, tamanhoArrayFFT);
            Array.Copy(arrayDadosLongitudinaldaJanela, timeInicialIndice, dadoTempLongitudinal, 0, tamanhoArrayFFT);
            Array.Copy(arrayDadosTransversaldaJanela, timeInicialIndice, dadoTempTransversal, 0, tamanhoArrayFFT);
            Array.Copy(arrayDadosVerticaldaJanela, timeInicialIndice, dadoTempVertical, 0, tamanhoArrayFFT);


            // Prepara o dado para o calculo da FFT. Quando configurado para remover DC, o programa remove a média dos 50 primeiros pontos do sinal,
            // e remove a média de todo o sinal caso contrário
            double[] fftvibracaoLongitudinal = FiltroMediaZeroFase(dadoTempLongitudinal, 1, true, true);
            double[] fftvibracaoTransversal = FiltroMediaZeroFase(dadoTempTransversal, 1, true, true);
            double[] fftvibracaoVertical = FiltroMediaZeroFase(dadoTempVertical, 1, true, true);

            double[] fftLongitudinal = CalculaFFTReal(fftvibracaoLongitudinal);
            double[] fftTransversal = CalculaFFTReal(fftvibracaoTransversal);
            double[] fftVertical = CalculaFFTReal(fftvibracaoVertical);

            // CLimpa os gráficos de FFT
            Graficos.curve_AceleracaoFrequencia[0].Clear();
            Graficos.curve_AceleracaoFrequencia[1].Clear();
            Graficos.curve_AceleracaoFrequencia[2].Clear();

            // CLimpa os gráficos de FFT
            Graficos.curve_VelocidadeFrequencia[0].Clear();
            Graficos.curve_VelocidadeFrequencia[1].Clear();
            Graficos.curve_VelocidadeFrequencia[2].Clear();

            // CLimpa os gráficos de FFT
            Graficos.curve_DeslocamentoFrequencia[0].Clear();
            Graficos.curve_DeslocamentoFrequencia[1].Clear();
            Graficos.curve_DeslocamentoFrequencia[2].Clear();

            // Limpa os arrays de tempo e dos resultandos da FFT
            LOG.Vibracao.FFTFrequencia.Clear();
            LOG.Vibracao.FFTLongitudinalAcel.Clear();
            LOG.Vibracao.FFTTransversalAcel.Clear();
            LOG.Vibracao.FFTVerticalAcel.Clear();
            LOG.Vibracao.FFTLongitudinalVel.Clear();
            LOG.Vibracao.FFTTransversalVel.Clear();
            LOG.Vibracao.FFTVerticalVel.Clear();
            LOG.Vibracao.FFTLongitudinalDesl.Clear();
            LOG.Vibracao.FFTTransversalDesl.Clear();
            LOG.Vibracao.FFTVerticalDesl.Clear();

            int maxIndex;

            // Como o studio 104 manda os dados em g's é necessário converter estes dados para os valores em mm/s e etc
            if (ComunicacaoVELLAVO.TipoSensor == 0)
            {
                // Como a FFT gera um sinal que varia tanto do lado positivo como no lado negativo do frequêncimetro 
                // apenas o lado positivo será utilizado, sendo assim como o are é de 8000 pontos apenas 2000 (Um quarto) serão utilizados
                for (int i = 0; i < fftLongitudinal.Length / 4; i++)
                {
                    // Como no lado positivo os pontos iniciam em 0 Hz é necessário definir, a partir do tempo de inicio e fim dos segundos
                    // selecionados, qual a frequência de cada ponto
                    double frequencia = ((tempodaJanela[i] - tempodaJanela.First()) / (tempodaJanela.Last() - tempodaJanela.First())) * ComunicacaoVELLAVO.frequenciaAquisicao;
                    // Razão e proporção de cada pixel no gráfico do FFT na coordenada X = a 1 Hz / 1 pixel
                    // Com isso se os == 0 Hz significa que existe um DC (média) no sinal ele será removido
                    if (frequencia > 2)
                    {
                        LOG.Vibracao.FFTFrequencia.Add(frequencia);
                        LOG.Vibracao.FFTLongitudinalAcel.Add(fftLongitudinal[i]);
                        LOG.Vibracao.FFTTransversalAcel.Add(fftTransversal[i]);
                        LOG.Vibracao.FFTVerticalAcel.Add(fftVertical[i]);
                        // For sensor type 0 the stored spectrum is acceleration; velocity divides
                        // it by the frequency and displacement by the frequency squared.
                        LOG.Vibracao.FFTLongitudinalVel.Add(fftLongitudinal[i] / frequencia);
                        LOG.Vibracao.FFTTransversalVel.Add(fftTransversal[i] / frequencia);
                        LOG.Vibracao.FFTVerticalVel.Add(fftVertical[i] / frequencia);
                        LOG.Vibracao.FFTLongitudinalDesl.Add(fftLongitudinal[i] / (frequencia * frequencia));
                        LOG.Vibracao.FFTTransversalDesl.Add(fftTransversal[i] / (frequencia * frequencia));
                        LOG.Vibracao.FFTVerticalDesl.Add(fftVertical[i] / (frequencia * frequencia));
                    }
                }
            }

            // Quando o sensor selecionado for o antigo o studio permite os dois tipos de medição
            if (ComunicacaoVELLAVO.TipoSensor == 1)
            {
                for (int i = 0; i < fftLongitudinal.Length / 4; i++)
                {
                    // Razão entre o máximo e o mínimo é feita para definir em qual frequência está um determinado ponto
                    double frequencia = ((tempodaJanela[i] - tempodaJanela.First()) / (tempodaJanela.Last() - tempodaJanela.First())) * ComunicacaoVELLAVO.frequenciaAquisicao;
                    // Se os == 0 Hz significa que existe um DC (média) no sinal ele será removido
                    if (frequencia > 2)
                    {
                        LOG.Vibracao.FFTFrequencia.Add(frequencia);
                        // For sensor type 1 the stored spectrum is velocity: acceleration
                        // multiplies it by 2·π·f and divides by 1000, and displacement divides it
                        // by 2·π·f.
                        LOG.Vibracao.FFTLongitudinalAcel.Add(fftLongitudinal[i] * (frequencia * 2 * Math.PI) / 1000);
                        LOG.Vibracao.FFTTransversalAcel.Add(fftTransversal[i] * (frequencia * 2 * Math.PI) / 1000);
                        LOG.Vibracao.FFTVerticalAcel.Add(fftVertical[i] * (frequencia * 2 * Math.PI) / 1000);
                        LOG.Vibracao.FFTLongitudinalVel.Add(fftLongitudinal[i]);
                        LOG.Vibracao.FFTTransversalVel.Add(fftTransversal[i]);
                        LOG.Vibracao.FFTVerticalVel.Add(fftVertical[i]);
                        LOG.Vibracao.FFTLongitudinalDesl.Add(fftLongitudinal[i] / (frequencia * 2 * Math.PI));
                        LOG.Vibracao.FFTTransversalDesl.Add(fftTransversal[i] / (frequencia * 2 * Math.PI));
                        LOG.Vibracao.FFTVerticalDesl.Add(fftVertical[i] / (frequencia * 2 * Math.PI));
                    }
                }

            }

            // Plota os dados nos gráficos

            for (int i = 1; i < LOG.Vibracao.FFTFrequencia.Count; i++)
            {
                Graficos.curve_AceleracaoFrequencia[0].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTLongitudinalAcel[i]);
                Graficos.curve_AceleracaoFrequencia[1].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTTransversalAcel[i]);
                Graficos.curve_AceleracaoFrequencia[2].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTVerticalAcel[i]);
                Graficos.curve_VelocidadeFrequencia[0].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTLongitudinalVel[i]);
                Graficos.curve_VelocidadeFrequencia[1].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTTransversalVel[i]);
                Graficos.curve_VelocidadeFrequencia[2].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTVerticalVel[i]);
                Graficos.curve_DeslocamentoFrequencia[0].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTLongitudinalDesl[i]);
                Graficos.curve_DeslocamentoFrequencia[1].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTTransversalDesl[i]);
                Graficos.curve_DeslocamentoFrequencia[2].Add(LOG.Vibracao.FFTFrequencia[i], LOG.Vibracao.FFTVerticalDesl[i]);
            }


            // são feitos os cálculos os picos dos dados da FFT e plotados em seus respectivos gráficos
            double fftmax;
            {
                fftmax = LOG.Vibracao.FFTLongitudinalAcel.Max();
                // IndexOf returns the first point holding the maximum, so with equal peaks the
                // lowest frequency is labelled.
                maxIndex = LOG.Vibracao.FFTLongitudinalAcel.IndexOf(fftmax);

                // fotmatSetaGrafico places the shared arrow at the peak; the same object is then
                // added to every pane below.
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);

                LOG.Vibracao.picoFFTlongidinalAcelValue = fftmax;
                LOG.Vibracao.picoFFTlongidinalAcelFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                // Each pane holds at most the one arrow, so a present arrow is removed before the
                // new one is added; a pane with any other object count keeps growing.
                if ((Graficos.pane_AceleracaoFrequencia[0].GraphObjList.Count) == 1)
                {
                    Graficos.pane_AceleracaoFrequencia[0].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_AceleracaoFrequencia[0].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                // The en-US culture fixes the decimal point in the label whatever the machine
                // culture is.
                caixasTextosPicos[0].Text = "Pico:" + fftmax.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";
            }
            fftmax = LOG.Vibracao.FFTTransversalAcel.Max();
            maxIndex = LOG.Vibracao.FFTTransversalAcel.IndexOf(fftmax);
            {
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);
                LOG.Vibracao.picoFFTtransversalAcelValue = fftmax;
                LOG.Vibracao.picoFFTtransversalAcelFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                if ((Graficos.pane_AceleracaoFrequencia[1].GraphObjList.Count) == 1)
                {
                    Graficos.pane_AceleracaoFrequencia[1].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_AceleracaoFrequencia[1].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                caixasTextosPicos[1].Text = "Pico:" + fftmax.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";
            }
            fftmax = LOG.Vibracao.FFTVerticalAcel.Max();
            maxIndex = LOG.Vibracao.FFTVerticalAcel.IndexOf(fftmax);
            {
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);
                LOG.Vibracao.picoFFTverticalAcelValue = fftmax;
                LOG.Vibracao.picoFFTverticalAcelFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                if ((Graficos.pane_AceleracaoFrequencia[2].GraphObjList.Count) == 1)
                {
                    Graficos.pane_AceleracaoFrequencia[2].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_AceleracaoFrequencia[2].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                caixasTextosPicos[2].Text = "Pico:" + fftmax.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";

            }



            fftmax = LOG.Vibracao.FFTLongitudinalVel.Max();
            maxIndex = LOG.Vibracao.FFTLongitudinalVel.IndexOf(fftmax);
            {
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);

                LOG.Vibracao.picoFFTlongidinalVelValue = fftmax;
                LOG.Vibracao.picoFFTlongidinalVelFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                if ((Graficos.pane_VelocidadeFrequencia[0].GraphObjList.Count) == 1)
                {
                    Graficos.pane_VelocidadeFrequencia[0].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_VelocidadeFrequencia[0].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                caixasTextosPicos[3].Text = "Pico:" + fftmax.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";
            }
            fftmax = LOG.Vibracao.FFTTransversalVel.Max();
            maxIndex = LOG.Vibracao.FFTTransversalVel.IndexOf(fftmax);
            {
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);
                LOG.Vibracao.picoFFTtransversalVelValue = fftmax;
                LOG.Vibracao.picoFFTtransversalVelFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                if ((Graficos.pane_VelocidadeFrequencia[1].GraphObjList.Count) == 1)
                {
                    Graficos.pane_VelocidadeFrequencia[1].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_VelocidadeFrequencia[1].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                caixasTextosPicos[4].Text = "Pico:" + fftmax.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";
            }
            fftmax = LOG.Vibracao.FFTVerticalVel.Max();
            maxIndex = LOG.Vibracao.FFTVerticalVel.IndexOf(fftmax);
            {
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);
                LOG.Vibracao.picoFFTverticalVelValue = fftmax;
                LOG.Vibracao.picoFFTverticalVelFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                if ((Graficos.pane_VelocidadeFrequencia[2].GraphObjList.Count) == 1)
                {
                    Graficos.pane_VelocidadeFrequencia[2].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_VelocidadeFrequencia[2].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                caixasTextosPicos[5].Text = "Pico:" + fftmax.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";

            }


            fftmax = LOG.Vibracao.FFTLongitudinalDesl.Max();
            maxIndex = LOG.Vibracao.FFTLongitudinalDesl.IndexOf(fftmax);
            {
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);

                LOG.Vibracao.picoFFTlongidinalDeslValue = fftmax;
                LOG.Vibracao.picoFFTlongidinalDeslFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                if ((Graficos.pane_DeslocamentoFrequencia[0].GraphObjList.Count) == 1)
                {
                    Graficos.pane_DeslocamentoFrequencia[0].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_DeslocamentoFrequencia[0].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                // Displacement labels use three decimals because these values are smaller than
                // acceleration and velocity.
                caixasTextosPicos[6].Text = "Pico:" + fftmax.ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";
            }
            fftmax = LOG.Vibracao.FFTTransversalDesl.Max();
            maxIndex = LOG.Vibracao.FFTTransversalDesl.IndexOf(fftmax);
            {
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);
                LOG.Vibracao.picoFFTtransversalDeslValue = fftmax;
                LOG.Vibracao.picoFFTtransversalDeslFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                if ((Graficos.pane_DeslocamentoFrequencia[1].GraphObjList.Count) == 1)
                {
                    Graficos.pane_DeslocamentoFrequencia[1].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_DeslocamentoFrequencia[1].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                caixasTextosPicos[7].Text = "Pico:" + fftmax.ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";
            }
            fftmax = LOG.Vibracao.FFTVerticalDesl.Max();
            maxIndex = LOG.Vibracao.FFTVerticalDesl.IndexOf(fftmax);
            {
                Graficos.fotmatSetaGrafico((float)LOG.Vibracao.FFTFrequencia[maxIndex], (float)fftmax, 35f, 0.00001f);
                LOG.Vibracao.picoFFTverticalDeslValue = fftmax;
                LOG.Vibracao.picoFFTverticalDeslFrequencia = LOG.Vibracao.FFTFrequencia[maxIndex];
                if ((Graficos.pane_DeslocamentoFrequencia[2].GraphObjList.Count) == 1)
                {
                    Graficos.pane_DeslocamentoFrequencia[2].GraphObjList.RemoveAt(0);
                }
                Graficos.pane_DeslocamentoFrequencia[2].GraphObjList.Add(Graficos.arrowtIndicadorGrafico);
                caixasTextosPicos[8].Text = "Pico:" + fftmax.ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo("en-US")) + "@" + LOG.Vibracao.FFTFrequencia[maxIndex].ToString("0") + "Hz";

            }
        }
        /// <summary>
        /// Esta função realiza a remoção do DriftDC do sinal durante as gravações das vibrações. Isso pode ocorrer devido á am magnetização,
        /// reaquecimento de circuitos elétricos ou tenções mecânicas induzidas pelo processo de fabricação
        /// </summary>
        /// <param name="dados"></param>
        /// <param name="step"></param>
        /// <returns></returns>

        public static double[] removeDriftDoSinal(double[] dados, int step)
        {
            // Devido ao filtro que serão utilizados, os pontos iniciais ficarão zerados, estes pontos iniciais serão repostos depois
            int tamanhoArrayDeArranque = 100;
            double[] dadoGeralGravacao = new double[dados.Length];
            //  Estes pontos iniciais serão utilizados para analisar apenas com uma janela de 15 pontos 
            double[] dadoTemporario = new double[tamanhoArrayDeArranque];
            Array.Copy(dados, 0, dadoTemporario, 0, tamanhoArrayDeArranque);
            double[] dadoFiltradoTemp = FiltroMediaZeroFase(dadoTemporario, 15, false, false);
            for (int i = 0; i < tamanhoArrayDeArranque; i++)
                dadoGeralGravacao[i] = dadoTemporario[i] - dadoFiltradoTemp[i];

            // Demais pontos são tratados com o filtro escolhido pelo utilizador 
            double[] dadoHistoricoRestante = new double[dados.Length - tamanhoArrayDeArranque];
            Array.Copy(dados, tamanhoArrayDeArranque, dadoHistoricoRestante, 0, dados.Length - tamanhoArrayDeArranque);
            double[] dadoFiltradoHist = FiltroMediaZeroFase(dadoHistoricoRestante, step, false, false);

            for (int i = 0; i < dadoHistoricoRestante.Length; i++)
            {
                // The drift is what the moving average keeps, so subtracting the filtered curve
                // from each point leaves only the faster variation.
                dadoGeralGravacao[tamanhoArrayDeArranque + i] = dadoHistoricoRestante[i] - dadoFiltradoHist[i];
            }

            return dadoGeralGravacao;
        }
        public static void CalculaPicos(double[] dados, double[] tempo, out double frequencia, out double mediaPicosSuperior, out double mediaPicosInferior, out double meanToPeak, out double meantoPeakSTD)
        {
            List<double> picoSuperior = new List<double>();
            List<double> picoInferior = new List<double>();
            List<double> tempoPicoSuperior = new List<double>();
            List<double> tempoPicoInferior = new List<double>();

            double mediaDados = dados.Average();


            // o DC é removido do sinal parar calcular os picos
            for (int nAmostra = 0; nAmostra < dados.Length; nAmostra++)
            {
                // The mean is subtracted in place, so the caller's array is changed; the mean is
                // added back only to the stored peaks.
                dados[nAmostra] = dados[nAmostra] - mediaDados;
            }

            //  os + 200 e os - 200 é devido ao filtro médio que puxa os picos iniciais e fianis para zero, este código realiza este desvio
            double[] dadosPicoCalculo = new double[dados.Length - 400];
            double[] tempoPicoCalculo = new double[dados.Length - 400];
            Array.Copy(dados, 200, dadosPicoCalculo, 0, dados.Length - 400);
            Array.Copy(tempo, 200, tempoPicoCalculo, 0, tempo.Length - 400);
            double picoCalculadoauxiliar = 0;
            double tempoCalculadoauxiliar = 0;

            // Processa o calculo dos picos positivos
            for (int nAmostra = 0; nAmostra < dadosPicoCalculo.Length - 1; nAmostra++)
            {
                // The running maximum starts at 0 and is kept until the sign changes; a peak is
                // stored only when it is positive, and the running value is then reset to 0.
                if (dadosPicoCalculo[nAmostra] >= picoCalculadoauxiliar)
                {
                    picoCalculadoauxiliar = dadosPicoCalculo[nAmostra];
                    tempoCalculadoauxiliar = tempoPicoCalculo[nAmostra];
                }
                // The sign change is checked on every sample, so the positive peak is taken at the
                // crossing that ends a positive stretch.
                if ((dadosPicoCalculo[nAmostra] * dadosPicoCalculo[nAmostra + 1] < 0) && (picoCalculadoauxiliar > 0))
                {
                    picoSuperior.Add(picoCalculadoauxiliar + mediaDados);
                    picoCalculadoauxiliar = 0;
                    tempoPicoSuperior.Add(tempoCalculadoauxiliar);

                }
            }
            picoCalculadoauxiliar = 0;
            // Processa o calculo dos picos negativos
            for (int nAmostra = 0; nAmostra < dadosPicoCalculo.Length - 1; nAmostra++)
            {
                if (dadosPicoCalculo[nAmostra] <= picoCalculadoauxiliar)
                {
                    picoCalculadoauxiliar = dadosPicoCalculo[nAmostra];
                    tempoCalculadoauxiliar = tempoPicoCalculo[nAmostra];
                }
                if ((dadosPicoCalculo[nAmostra] * dadosPicoCalculo[nAmostra + 1] < 0) && (picoCalculadoauxiliar < 0))
                {
                    picoInferior.Add(picoCalculadoauxiliar + mediaDados);
                    picoCalculadoauxiliar = 0;
                    tempoPicoInferior.Add(tempoCalculadoauxiliar);

                }
            }

            // O primeiro pico superior e inferior são descartados como não representativo do sinal,
            // pois seus picos são distorcidos por serem do início do sinal
            picoSuperior.RemoveAt(0);
            picoInferior.RemoveAt(0);

            // A média dos picos superior e inferior são realizadas até esta etapa
            mediaPicosSuperior = picoSuperior.ToArray().Average();
            mediaPicosInferior = picoInferior.ToArray().Average();

            // Mean to Peak é a média da metade da diferença entre cada pico superior e o pico inferior correspondente
            List<double> meanToPeakAll;
            meanToPeakAll = new List<double>();
            // Upper and lower peaks are paired by index and the last upper peak is skipped; there
            // must be at least as many lower peaks as this needs, and a single upper peak leaves
            // the list empty so Average() throws.
            for (int i = 0; i < picoSuperior.Count() - 1; i++)
            {
                // Half the peak-to-peak distance: an upper peak of 3 and a lower peak of -1 give
                // 2.
                meanToPeakAll.Add((picoSuperior[i] - picoInferior[i]) / 2);
            }
            meanToPeak = meanToPeakAll.ToArray().Average();

            // Desvio padrão é realizado com relação a média (Mean To Peak) calculada
            meantoPeakSTD = meanToPeakAll.ToArray().StandardDeviation();

            // O horario dos picos inferiores a partir do segundo pico é utilizado para calcular a frêquencia por
            // diferencial de tempo
            List<double> frequenciaAll;
            frequenciaAll = new List<double>();

            // The frequency comes from the spacing of lower peaks; peaks 0.02 s apart give 50 Hz.
            // The lower peak times still include the first peak that was dropped from the values.
            for (int i = 1; i < tempoPicoInferior.Count; i++)
            {

                frequenciaAll.Add(1 / (tempoPicoInferior[i] - tempoPicoInferior[i - 1]));
            }

            // With one interval or none the frequency is reported as 0, although a single interval
            // would be enough to compute a value.
            if (frequenciaAll.Count > 1)
            {
                frequencia = frequenciaAll.ToArray().Average();
            }
            else
            {
                frequencia = 0;
            }

        }
        /// <summary>
        /// Nine labels are expected in this order: acceleration, velocity and displacement, each
        /// with longitudinal, transversal and vertical.
        /// </summary>
        public static List<System.Windows.Forms.Label> caixasTextosPicos = new List<System.Windows.Forms.Label>();
        /// <summary>
        /// When true, the vibration DC removal averages the whole window instead of the first 50
        /// points.
        /// </summary>
        public static bool usarTodoSinalParaRemoverDC = false;
    }
}
