/*
 * Keeps the program's charts in static ZedGraph panes, controls and point lists, and supplies the
 * routines that build, rescale, annotate and export them. ConfiguraGraficosPadrao stacks up to
 * three panes in a MasterPane, each drawing one of the static PointPairList entries.
 * PlotaCurvaNormaZc and ConfiguraGraficoNormaZc build the single log-log norm chart. Curve data
 * reaches the panes through those shared lists: other code fills them, the Clear methods empty
 * them, and ResetarGraficosLimitesEixos fits the axes to what they hold. The two save methods
 * restyle panes for print, write PNG files and then put the screen styling back, so they must run
 * on charts that are already configured.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.IO.Ports;
using System.Linq;

namespace FENLAVEL
{
    /// <summary>
    /// Every member is static, so the panes and lists here are one shared set for the whole
    /// program. Methods that touch a ZedGraphControl make WinForms drawing calls and belong on the
    /// thread that created that control.
    /// </summary>
    public class Graficos
    {
        /// <summary>
        /// Each array holds three panes, one per stacked chart. ConfiguraGraficosPadrao replaces
        /// the entries in place with new GraphPane objects, so after that call code must read the
        /// array element again instead of keeping an older reference.
        /// </summary>
        public static GraphPane[] pane_AceleracaoTempo = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_AceleracaoFrequencia = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_VelocidadeTempo = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_VelocidadeFrequencia = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_DeslocamentoTempo = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_DeslocamentoFrequencia = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_VibracaoResultante = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_SelfTest = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_Convergencia = { new GraphPane(), new GraphPane(), new GraphPane() };
        public static GraphPane[] pane_Ambiente = { new GraphPane(), new GraphPane(), new GraphPane() };
        /// <summary>
        /// Single pane for the norm chart; PlotaCurvaNormaZc writes its axis ranges and log axis
        /// types here.
        /// </summary>
        public static GraphPane pane_NormaZc = new GraphPane();

        /// <summary>
        /// These stay null until assigned; every method in this class takes its control as a
        /// parameter instead of reading these fields.
        /// </summary>
        public static ZedGraphControl GraficoAceleracaoTempo;
        public static ZedGraphControl GraficoAceleracaoFrequencia;
        public static ZedGraphControl GraficoVelocidadeTempo;
        public static ZedGraphControl GraficoVelocidadeFrequencia;
        public static ZedGraphControl GraficoDeslocamentoTempo;
        public static ZedGraphControl GraficoDeslocamentoFrequencia;
        public static ZedGraphControl GraficoVibracaoResultante;
        public static ZedGraphControl GraficoSelfTest;
        public static ZedGraphControl GraficoNorma;
        public static ZedGraphControl GraficoConvergencia;
        public static ZedGraphControl GraficoAmbiente;

        /// <summary>
        /// Index i of each list feeds pane i of the matching pane array, because
        /// ConfiguraGraficosPadrao pairs MyCurve[i] with MyPane[i]. Clearing these lists is how
        /// ClearCurvesVibracao and ClearCurvesConvergenciaAmbiente reset the data.
        /// </summary>
        public static PointPairList[] curve_AceleracaoTempo = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_AceleracaoFrequencia = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_VelocidadeTempo = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_VelocidadeFrequencia = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_DeslocamentoTempo = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_DeslocamentoFrequencia = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_SelfTest = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_VibracaoResultante = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_Convergencia = { new PointPairList(), new PointPairList(), new PointPairList() };
        public static PointPairList[] curve_Ambiente = { new PointPairList(), new PointPairList(), new PointPairList() };
        /// <summary>
        /// For the norm chart, these three lists become the Long., Tran. and Vert. star-symbol
        /// curves added by PlotaCurvaNormaZc and ConfiguraGraficoNormaZc.
        /// </summary>
        public static PointPairList[] curve_NormaZc = { new PointPairList(), new PointPairList(), new PointPairList() };

        /// <summary>
        /// These stay null until assigned; they are passed in as MyMasterPane to
        /// ConfiguraGraficosPadrao and salvarGraficos3Panes.
        /// </summary>
        public static MasterPane masterpane_AceleracaoTempo;
        public static MasterPane masterpane_AceleracaoFrequencia;
        public static MasterPane masterpane_VelocidadeTempo;
        public static MasterPane masterpane_VelocidadeFrequencia;
        public static MasterPane masterpane_DeslocamentoTempo;
        public static MasterPane masterpane_DeslocamentoFrequencia;
        public static MasterPane masterpane_VibracaoResultante;
        public static MasterPane masterpane_SelfTest;
        public static MasterPane masterpane_Convergencia;
        public static MasterPane masterpane_Ambiente;

        public static TextObj textIndicadorGrafico = new TextObj("Pico", 0.1, 0.1);
        /// <summary>
        /// Shared arrow that fotmatSetaGrafico overwrites with a new object on each call.
        /// PlotarPontosVibracaoNaConvergencia adds whatever this field holds right after each such
        /// call.
        /// </summary>
        public static ArrowObj arrowtIndicadorGrafico = new ArrowObj(Color.Black, 35f, 1.5, 0.7, 1.5, 0.6);

        /// <summary>
        /// Builds a new ArrowObj with its tail at (posX, posY + deltaY) and its head of the given
        /// size at (posX, posY), and stores it in arrowtIndicadorGrafico. Each call makes a new
        /// object, so arrows already added to a pane keep their own positions. Example: posY 0.002
        /// and deltaY 0.0001 give a tail at 0.0021 and a tip at 0.002.
        /// </summary>
        public static void fotmatSetaGrafico(double posX, double posY, float size, float deltaY)
        {
            arrowtIndicadorGrafico = new ArrowObj(Color.Black, size, posX, posY + deltaY, posX, posY);
            // Places the arrow in axis data units, so it follows the scale when the axes are
            // rescaled.
            arrowtIndicadorGrafico.Location.CoordinateFrame = CoordType.AxisXYScale;
        }

        /// <summary>
        /// Fits the axes of each group MyPane[k] and redraws through MyGraph[k], so the two arrays
        /// must be parallel. A limiteEixoX of {0, 0} switches X back to automatic; any other pair
        /// fixes X to [limiteEixoX[0], limiteEixoX[1]]. Y is then fitted to the points of each
        /// pane's first curve that lie strictly inside the X scale, padded by 20% of their range.
        /// With eixoYMesmaEscala, all panes of a group share one Y range; otherwise each pane gets
        /// its own.
        /// </summary>
        public static void ResetarGraficosLimitesEixos(List<GraphPane[]> MyPane, ZedGraphControl[] MyGraph, Boolean eixoYMesmaEscala, double[] limiteEixoX)
        {
            List<double> minY = new List<double>();
            List<double> maxY = new List<double>();

            if (eixoYMesmaEscala == true)
            {
                for (int k = 0; k < MyPane.Count(); k++)
                {
                    minY.Clear();
                    maxY.Clear();
                    for (int pn = 0; pn < MyPane[k].Length; pn++)
                    {
                        // In this branch AxisChange runs before the Y search, so with automatic X
                        // the scale Min and Max read below are freshly computed.
                        if ((limiteEixoX[0] == 0) && (limiteEixoX[1] == 0))
                        {
                            MyPane[k][pn].XAxis.Scale.MaxAuto = true;
                            MyPane[k][pn].XAxis.Scale.MinAuto = true;
                            MyGraph[k].Invalidate();
                            MyGraph[k].AxisChange();
                        }
                        else
                        {
                            MyPane[k][pn].XAxis.Scale.Min = limiteEixoX[0];
                            MyPane[k][pn].XAxis.Scale.Max = limiteEixoX[1];
                            MyGraph[k].Invalidate();
                            MyGraph[k].AxisChange();
                        }

                        CurveItem curve;
                        double yMin = Double.MaxValue;
                        double yMax = Double.MinValue;
                        // Only the first curve of each pane is measured, so every pane needs at
                        // least one curve. A curve with one point or none adds nothing to the
                        // shared range.
                        curve = MyPane[k][pn].CurveList[0];
                        if (curve.Points.Count > 1)
                        {
                            // The first point seeds the minimum and maximum even when its X lies
                            // outside the window, so it always counts toward the shared range.
                            yMin = Math.Min(curve.Points[0].Y, yMin);
                            yMax = Math.Max(curve.Points[0].Y, yMax);
                            for (int i = 0; i < curve.Points.Count; i++)
                            {
                                // The strict comparisons leave out points that sit exactly on the
                                // window edges.
                                if ((curve.Points[i].X > MyPane[k][pn].XAxis.Scale.Min) && (curve.Points[i].X < MyPane[k][pn].XAxis.Scale.Max))
                                {
                                    yMin = Math.Min(curve.Points[i].Y, yMin);
                                    yMax = Math.Max(curve.Points[i].Y, yMax);
                                }
                            }
                            minY.Add(yMin);
                            maxY.Add(yMax);
                        }
                    }
                    double minimoEixoY = 0;
                    double maximoEixoY = 0;

                    // If no pane contributed, the Y scales stay as they were. Example: pane minima
                    // 1 and -3 and maxima 4 and 6 give delta 9 and a shared Y axis from -4.8 to
                    // 7.8.
                    if (minY.Count > 0)
                    {
                        minimoEixoY = minY.Min();
                        maximoEixoY = maxY.Max();
                        double delta = maximoEixoY - minimoEixoY;
                        for (int pn = 0; pn < MyPane[k].Length; pn++)
                        {
                            MyPane[k][pn].YAxis.Scale.Min = minimoEixoY - 0.2 * delta;
                            MyPane[k][pn].YAxis.Scale.Max = maximoEixoY + 0.2 * delta;
                        }
                    }
                    MyGraph[k].Invalidate();
                    MyGraph[k].AxisChange();
                }
            }
            else
            {
                for (int k = 0; k < MyPane.Count(); k++)
                {
                    for (int pn = 0; pn < MyPane[k].Length; pn++)
                    {
                        CurveItem curve;
                        double yMin = Double.MaxValue;
                        double yMax = Double.MinValue;
                        double delta = 0;
                        // Fallback span, used when every point in the window has the same Y value.
                        double deltapercent = 1.0;
                        curve = MyPane[k][pn].CurveList[0];

                        // No AxisChange runs in this branch before the search, so the X window
                        // read below is whatever Min and Max the scale currently holds.
                        if ((limiteEixoX[0] == 0) && (limiteEixoX[1] == 0))
                        {
                            MyPane[k][pn].XAxis.Scale.MaxAuto = true;
                            MyPane[k][pn].XAxis.Scale.MinAuto = true;
                        }
                        else
                        {
                            MyPane[k][pn].XAxis.Scale.Min = limiteEixoX[0];
                            MyPane[k][pn].XAxis.Scale.Max = limiteEixoX[1];
                        }
                        if (curve.Points.Count > 1)
                        {
                            for (int i = 0; i < curve.Points.Count; i++)
                            {
                                if ((curve.Points[i].X > MyPane[k][pn].XAxis.Scale.Min) && (curve.Points[i].X < MyPane[k][pn].XAxis.Scale.Max))
                                {
                                    yMin = Math.Min(curve.Points[i].Y, yMin);
                                    yMax = Math.Max(curve.Points[i].Y, yMax);
                                }
                            }
                            // With no point inside the X window the Y scale is left as it was.
                            if (yMin > yMax)
                            {
                                continue;
                            }
                            // Example: points from 2 to 7 give delta 5 and a Y axis from 1 to 8. A
                            // flat line at 3 uses delta 1 and shows 2.8 to 3.2.
                            delta = yMax - yMin;
                            if (delta == 0)
                            {
                                delta = deltapercent;
                            }
                            MyPane[k][pn].YAxis.Scale.Min = (yMin - 0.2 * delta);
                            MyPane[k][pn].YAxis.Scale.Max = (yMax + 0.2 * delta);
                        }
                    }
                    MyGraph[k].Invalidate();
                    MyGraph[k].AxisChange();
                }
            }
        }
        /// <summary>
        /// Exports the three stacked panes of MyGraph as PNG images named after nomeArquivo. It
        /// applies a print style first (white fill, fontEixoy font size, thicker lines and borders,
        /// hidden extra Y axes, coloured footer captions) and undoes it at the end. With
        /// redimensionarGrafico it writes a half-width full view with a shaded band, plus a "Zoom"
        /// image limited to that band; otherwise it writes one full-width image. It expects three
        /// panes, each with a LineItem as its first curve, and three entries in nomeGraficos.
        /// </summary>
        public static void salvarGraficos3Panes(ZedGraphControl MyGraph, MasterPane MyMasterPane, GraphPane[] MyPane, double larguraFigura, double alturaFigura,
            int fontEixoy, string[] nomeGraficos, string nomeArquivo, int espessuraDeLinha, int espessuraEixo, bool redimensionarGrafico, double[] limitesEixoX)
        {
            Color[] coresGrafico = { Color.Blue, Color.Red, Color.Green };
            // Saves the X title font size of pane 0 before the fonts change. At the end, every
            // pane's axis titles and scale labels are set back to this single value.
            float fontEixo = MyPane[0].XAxis.Title.FontSpec.Size;
            MyMasterPane.Fill = new Fill(Color.White);
            MyMasterPane.Fill.Color = Color.White;
            for (int i = 0; i < 3; i++)
            {
                MyPane[i].Chart.Fill = new Fill(Color.White);
                MyPane[i].Fill.Color = Color.White;
                MyPane[i].XAxis.Title.FontSpec.Size = fontEixoy;
                MyPane[i].XAxis.Scale.FontSpec.Size = fontEixoy;
                MyPane[i].YAxis.Title.FontSpec.Size = fontEixoy;
                MyPane[i].YAxis.Scale.FontSpec.Size = fontEixoy;
                MyPane[i].YAxis.Scale.FontSpec.FontColor = Color.Black;
                MyPane[i].YAxis.Title.FontSpec.FontColor = Color.Black;
                MyPane[i].Chart.Border.Width = espessuraEixo;
                ((LineItem)MyGraph.MasterPane.PaneList[i].CurveList[0]).Line.Width = espessuraDeLinha;
                for (int z = 1; z < MyPane[i].YAxisList.Count; z++)
                {
                    MyPane[i].YAxisList[z].IsVisible = false;
                }

                // The last segment of nomeArquivo after splitting on backslashes decides SelfTest
                // styling: Y tick labels become transparent and shrink to size 1 so they take
                // almost no room. A name ending in "\SelfTest" matches; "SelfTest2" does not.
                if (nomeArquivo.Split("\\".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Last() == "SelfTest")
                {
                    MyPane[i].YAxis.Scale.FontSpec.FontColor = Color.Transparent;
                    MyPane[i].YAxis.Scale.FontSpec.Size = 1;
                }
            }


            TextObj[] text_graficosFooter = { new TextObj(), new TextObj(), new TextObj() };
            // The captions go on the master pane, not on the individual panes, at X 0.78 and these
            // Y positions, one per pane, in that pane's curve colour and at a third of fontEixoy.
            // The restore loop removes them again.
            double[] total_deltaY_Footer = { 0.07, 0.405, 0.74 }; ;
            for (int i = 0; i < 3; i++)
            {
                text_graficosFooter[i] = new TextObj(nomeGraficos[i], 0.01, 0.01, CoordType.ChartFraction, AlignH.Left, AlignV.Center);
                text_graficosFooter[i].FontSpec.Fill.IsVisible = false;
                text_graficosFooter[i].FontSpec.Border.IsVisible = false;
                text_graficosFooter[i].FontSpec.FontColor = coresGrafico[i];
                text_graficosFooter[i].FontSpec.IsBold = false;
                text_graficosFooter[i].Location.X = 0.78;
                text_graficosFooter[i].Location.Y = total_deltaY_Footer[i];
                text_graficosFooter[i].FontSpec.Size = fontEixoy / 3;
                MyMasterPane.GraphObjList.Add(text_graficosFooter[i]);
            }
            // Refresh and AxisChange apply the new fonts and widths before any image is taken.
            MyGraph.Refresh();
            MyGraph.Invalidate();
            MyGraph.AxisChange();
            if (redimensionarGrafico == true)
            {
                // The Cross values of the second and third Y axes of pane 0 give the band's left
                // edge and its width in X units. This branch therefore needs the two extra axes
                // that ConfiguraGraficosPadrao adds when comBarrasEixoY is set.
                double inicioFaixaX = MyPane[0].YAxisList[1].Cross;
                double topoFaixaY = 300;
                double larguraFaixa = MyPane[0].YAxisList[2].Cross - MyPane[0].YAxisList[1].Cross;
                double alturaFaixa = 600;
                // One BoxObj instance goes onto all three panes and is removed right after the
                // first image, so only the full view shows it.
                BoxObj boxobj_Shapexy = new BoxObj(inicioFaixaX, topoFaixaY, larguraFaixa, alturaFaixa, Color.Empty, Color.FromArgb(150, Color.LightGray));
                boxobj_Shapexy.Fill = new Fill(Color.LightGray);
                boxobj_Shapexy.ZOrder = ZOrder.E_BehindCurves;
                boxobj_Shapexy.IsClippedToChartRect = true;
                boxobj_Shapexy.Location.CoordinateFrame = CoordType.AxisXYScale;

                for (int i = 0; i < 3; i++)
                {
                    MyPane[i].GraphObjList.Add(boxobj_Shapexy);
                }
                MyGraph.Refresh();
                // Dividing by 25.4 and multiplying by 300 turns the figure size, taken as
                // millimetres, into pixels at 300 dpi. Example: width 160 and height 120 give
                // 160/2/25.4*300 = 944 by 120/25.4*300 = 1417 pixels.
                using (Image imagem = MyGraph.MasterPane.GetImage((int)((larguraFigura / 2.0) / 25.4 * 300), (int)(alturaFigura / 25.4 * 300), 300, true))
                {
                    // Backslashes in nomeArquivo become the platform separator, so names built
                    // with '\' also work where another separator applies.
                    imagem.Save(nomeArquivo.Replace('\\', System.IO.Path.DirectorySeparatorChar) + ".png", System.Drawing.Imaging.ImageFormat.Png);
                }
                for (int i = 0; i < 3; i++)
                {
                    MyPane[i].GraphObjList.Remove(boxobj_Shapexy);
                }
                List<GraphPane[]> MyPane1 = new List<GraphPane[]>() { MyPane };
                ZedGraphControl[] MyGraph1 = new ZedGraphControl[] { MyGraph };
                // Narrows X to the band and gives all three panes one shared Y range for the zoom
                // image. The call after the save sets X back to automatic.
                ResetarGraficosLimitesEixos(MyPane1, MyGraph1, true, new double[] { MyPane[0].YAxisList[1].Cross, MyPane[0].YAxisList[2].Cross }); ;

                using (Image imagem = MyGraph.MasterPane.GetImage((int)((larguraFigura / 2.0) / 25.4 * 300), (int)(alturaFigura / 25.4 * 300), 300, true))
                {
                    imagem.Save(nomeArquivo.Replace('\\', System.IO.Path.DirectorySeparatorChar) + "Zoom.png", System.Drawing.Imaging.ImageFormat.Png);
                }
                ResetarGraficosLimitesEixos(MyPane1, MyGraph1, true, new double[] { 0, 0 });

            }
            else
            {
                // A zero upper limit means no X window was requested, so the current axes are
                // kept. Otherwise each pane gets its own Y fit inside the window, and that window
                // stays on the panes after the method returns.
                if (limitesEixoX[1] != 0)
                {
                    List<GraphPane[]> MyPane1 = new List<GraphPane[]>() { MyPane };
                    ZedGraphControl[] MyGraph1 = new ZedGraphControl[] { MyGraph };
                    ResetarGraficosLimitesEixos(MyPane1, MyGraph1, false, limitesEixoX);
                }

                using (Image imagem = MyGraph.MasterPane.GetImage((int)(larguraFigura / 25.4 * 300), (int)(alturaFigura / 25.4 * 300), 300, true))
                {
                    imagem.Save(nomeArquivo.Replace('\\', System.IO.Path.DirectorySeparatorChar) + ".png", System.Drawing.Imaging.ImageFormat.Png);
                }
            }

            // Restores the screen style. Line and border widths go back to a fixed 1, not to their
            // values before the call, and the X minor grid and Y major grid are switched on
            // regardless of their earlier state.
            MyMasterPane.Fill = new Fill(Color.LemonChiffon);
            MyMasterPane.Fill.Color = Color.LemonChiffon;
            for (int i = 0; i < 3; i++)
            {
                MyPane[i].Chart.Fill = new Fill(Color.LemonChiffon);
                MyPane[i].Fill.Color = Color.LemonChiffon;
                MyPane[i].XAxis.Title.FontSpec.Size = fontEixo;
                MyPane[i].XAxis.Scale.FontSpec.Size = fontEixo;
                MyPane[i].YAxis.Title.FontSpec.Size = fontEixo;
                MyPane[i].YAxis.Scale.FontSpec.Size = fontEixo;
                MyPane[i].XAxis.MinorGrid.IsVisible = true;
                MyPane[i].YAxis.MajorGrid.IsVisible = true;
                MyPane[i].YAxis.Scale.FontSpec.FontColor = coresGrafico[i];
                MyPane[i].YAxis.Title.FontSpec.FontColor = coresGrafico[i];
                MyPane[i].Chart.Border.Width = 1;
                ((LineItem)MyGraph.MasterPane.PaneList[i].CurveList[0]).Line.Width = 1;
                MyMasterPane.GraphObjList.Remove(text_graficosFooter[i]);
                for (int z = 1; z < MyPane[i].YAxisList.Count; z++)
                {
                    MyPane[i].YAxisList[z].IsVisible = true;
                }

            }
            // SelfTest charts then get a stripped screen style: no minor grids, transparent tick
            // labels, and ticks drawn inward.
            if (nomeArquivo.Split("\\".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Last() == "SelfTest")
            {
                for (int i = 0; i < 3; i++)
                {
                    MyPane[i].XAxis.MinorGrid.IsVisible = false;
                    MyPane[i].YAxis.MinorGrid.IsVisible = false;

                    MyPane[i].XAxis.Scale.FontSpec.FontColor = Color.Transparent;
                    MyPane[i].YAxis.Scale.FontSpec.FontColor = Color.Transparent;

                    MyPane[i].XAxis.MajorTic.IsOutside = false;
                    MyPane[i].YAxis.MajorTic.IsOutside = false;
                    MyPane[i].XAxis.MinorTic.IsOutside = false;
                    MyPane[i].YAxis.MinorTic.IsOutside = false;

                    MyPane[i].YAxis.Scale.FontSpec.Size = 1;
                }

            }
            MyGraph.Refresh();
        }

        /// <summary>
        /// Exports the norm chart as one PNG with print styling, then restores the screen style.
        /// The first three curves of the first pane are treated as the symbol-only point sets,
        /// whose symbol size and border become tamanhoSimbolo. Every later curve is treated as a
        /// line whose width becomes espessuraEixo, which matches the order in which
        /// PlotaCurvaNormaZc adds curves. MyPane must be that same first pane of MyGraph. A
        /// temporary caption is placed at chart fraction (0.88, 0.86) and removed before returning.
        /// </summary>
        public static void salvarGraficoVibracaoNorma(ZedGraphControl MyGraph, GraphPane MyPane, double larguraFigura, double alturaFigura, int fontEixoy, string nomeArquivo, int tamanhoSimbolo, int espessuraEixo)
        {
            float fontEixo = MyPane.XAxis.Title.FontSpec.Size;
            MyPane.Fill = new Fill(Color.White);
            MyPane.Fill.Color = Color.White;
            MyPane.Chart.Fill = new Fill(Color.White);
            MyPane.Fill.Color = Color.White;
            MyPane.XAxis.Title.FontSpec.Size = fontEixoy;
            MyPane.XAxis.Scale.FontSpec.Size = fontEixoy;
            MyPane.YAxis.Title.FontSpec.Size = fontEixoy;
            MyPane.YAxis.Scale.FontSpec.Size = fontEixoy;
            MyPane.Chart.Border.Width = espessuraEixo;
            for (int i = 0; i < 3; i++)
            {
                ((LineItem)MyGraph.MasterPane.PaneList[0].CurveList[i]).Symbol.Size = tamanhoSimbolo;
                ((LineItem)MyGraph.MasterPane.PaneList[0].CurveList[i]).Symbol.Border.Width = tamanhoSimbolo;
            }
            for (int i = 3; i < MyGraph.MasterPane.PaneList[0].CurveList.Count; i++)
            {
                ((LineItem)MyGraph.MasterPane.PaneList[0].CurveList[i]).Line.Width = espessuraEixo;
            }
            MyPane.Legend.Fill = new Fill(Color.White);
            MyPane.Legend.FontSpec.Size = fontEixoy;
            MyPane.Title.FontSpec.Size = fontEixoy;
            // The caption value is the X position of the vertical marker line that
            // PlotaCurvaNormaZc and ConfiguraGraficoNormaZc draw.
            TextObj text0 = new TextObj("> " + Convert.ToString(ComunicacaoVELLAVO.frequenciaAquisicao / 4), 0.01, 0.01, CoordType.ChartFraction, AlignH.Left, AlignV.Center);
            text0.FontSpec.Fill.IsVisible = false;
            text0.FontSpec.Border.IsVisible = false;
            text0.FontSpec.IsBold = false;
            text0.Location.X = 0.88;
            text0.Location.Y = 0.86;
            text0.FontSpec.Size = fontEixoy;
            MyPane.GraphObjList.Add(text0);
            MyGraph.Refresh();
            // Uses the same millimetre-to-pixel conversion at 300 dpi as salvarGraficos3Panes, at
            // full width.
            using (Image imagem = MyGraph.MasterPane.GetImage((int)(larguraFigura / 25.4 * 300), (int)(alturaFigura / 25.4 * 300), 300, true))
            {
                imagem.Save(nomeArquivo.Replace('\\', System.IO.Path.DirectorySeparatorChar) + ".png", System.Drawing.Imaging.ImageFormat.Png);
            }

            MyPane.Fill = new Fill(Color.LemonChiffon);
            MyPane.Fill.Color = Color.LemonChiffon;
            MyPane.Chart.Fill = new Fill(Color.LemonChiffon);
            MyPane.Fill.Color = Color.LemonChiffon;
            MyPane.XAxis.Title.FontSpec.Size = fontEixo;
            MyPane.XAxis.Scale.FontSpec.Size = fontEixo;
            MyPane.YAxis.Title.FontSpec.Size = fontEixo;
            MyPane.YAxis.Scale.FontSpec.Size = fontEixo;
            MyPane.Chart.Border.Width = 1;
            // Symbol size 7, border width 1 and line width 1 are fixed values, not the ones in
            // place before the call.
            for (int i = 0; i < 3; i++)
            {
                ((LineItem)MyGraph.MasterPane.PaneList[0].CurveList[i]).Symbol.Size = 7;
                ((LineItem)MyGraph.MasterPane.PaneList[0].CurveList[i]).Symbol.Border.Width = 1;
            }
            for (int i = 3; i < MyGraph.MasterPane.PaneList[0].CurveList.Count; i++)
            {
                ((LineItem)MyGraph.MasterPane.PaneList[0].CurveList[i]).Line.Width = 1f;
            }
            MyPane.Legend.Fill = new Fill(Color.LemonChiffon);
            MyPane.Legend.FontSpec.Size = fontEixo;
            MyPane.Title.FontSpec.Size = fontEixo;
            // Removes the object at index 0, which is text0 only if the pane's GraphObjList was
            // empty before the save.
            MyPane.GraphObjList.RemoveAt(0);
            MyGraph.Refresh();
        }

        /// <summary>
        /// Empties all three lists of every vibration chart, including the norm chart's point
        /// lists. Panes, graph objects and the convergence and ambient lists are left untouched,
        /// and nothing is redrawn here.
        /// </summary>
        public static void ClearCurvesVibracao()
        {
            for (int i = 0; i < 3; i++)
            {
                curve_AceleracaoTempo[i].Clear();
                curve_AceleracaoFrequencia[i].Clear();
                curve_VelocidadeTempo[i].Clear();
                curve_VelocidadeFrequencia[i].Clear();
                curve_DeslocamentoTempo[i].Clear();
                curve_DeslocamentoFrequencia[i].Clear();
                curve_VibracaoResultante[i].Clear();
                curve_SelfTest[i].Clear();
                curve_NormaZc[i].Clear();
            }
        }

        /// <summary>
        /// Empties the convergence and ambient data and deletes every graph object, such as the
        /// vibration arrows, from the three convergence panes. Graph objects on the ambient panes
        /// stay.
        /// </summary>
        public static void ClearCurvesConvergenciaAmbiente()
        {
            curve_Convergencia[0].Clear();
            curve_Convergencia[1].Clear();
            curve_Convergencia[2].Clear();

            curve_Ambiente[0].Clear();
            curve_Ambiente[1].Clear();
            curve_Ambiente[2].Clear();

            for (int i = 0; i < 3; i++)
            {
                while (pane_Convergencia[i].GraphObjList.Count > 0)
                {
                    pane_Convergencia[i].GraphObjList.RemoveAt(0);
                }
            }

        }

        /// <summary>
        /// Marks each vibration timestamp on each of the three convergence curves with an arrow.
        /// For series n, X is the XLDate of each entry in ConvergencianTime and Y is
        /// ConvergencianPlotado. FiltrosOperacoes.InterpolaDadosLinear gives the curve's value at
        /// every XLDataPontosVibracao timestamp. Timestamps outside the series' time span are set
        /// to the series mean and counted as failures. A series with fewer than two points gets no
        /// arrows.
        /// </summary>
        public static void PlotarPontosVibracaoNaConvergencia(bool SemDC, bool exibirMensagemResultado)
        {
            // Clearing first stops repeated calls from stacking arrows on top of those from
            // earlier runs.
            for (int i = 0; i < 3; i++)
            {
                while (pane_Convergencia[i].GraphObjList.Count > 0)
                {
                    pane_Convergencia[i].GraphObjList.RemoveAt(0);
                }
            }

            int falhasPontosConvergencia1 = 0;
            int falhasPontosConvergencia2 = 0;
            int falhasPontosConvergencia3 = 0;
            double[] yy1 = LOG.ConvergenciaAmbiente.Convergencia1Plotado.ToArray();
            double[] yy2 = LOG.ConvergenciaAmbiente.Convergencia2Plotado.ToArray();
            double[] yy3 = LOG.ConvergenciaAmbiente.Convergencia3Plotado.ToArray();

            double[] xx1 = new double[] { 0 };
            double[] xx2 = new double[] { 0 };
            double[] xx3 = new double[] { 0 };
            double[] yy1Interpolado = new double[] { 0 };
            double[] yy2Interpolado = new double[] { 0 };
            double[] yy3Interpolado = new double[] { 0 };

            // Convergencia1Time must have at least as many entries as Convergencia1Plotado,
            // because xx1 is indexed up to yy1's length.
            if (yy1.Length > 1)
            {
                xx1 = new double[yy1.Length];
                for (int i = 0; i < yy1.Length; i++)
                {
                    xx1[i] = (LOG.ConvergenciaAmbiente.Convergencia1Time[i].XLDate);
                }

                yy1Interpolado = FiltrosOperacoes.InterpolaDadosLinear(xx1, yy1, LOG.ConvergenciaAmbiente.XLDataPontosVibracao.ToArray());
                double minn1 = xx1.Min();
                double maxx1 = xx1.Max();
                double mediaY1 = yy1.Average();
                // Example: a series spanning X 100 to 200 with mean 5, and vibration points at 150
                // and 250, gives the interpolated value at 150 and 5 at 250, with one failure
                // counted.
                for (int i = 0; i < yy1Interpolado.Length; i++)
                {
                    if ((LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i] < minn1) || (LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i] > maxx1))
                    {
                        yy1Interpolado[i] = mediaY1;
                        falhasPontosConvergencia1 += 1;
                    }
                }
                // The loop bound is pontosVibracaoTime.Count, while the indexes go into
                // XLDataPontosVibracao and yy1Interpolado, so both must be at least that long.
                // Each arrow rises 0.1e-3 Y units above its point. fotmatSetaGrafico must run
                // before each Add because it replaces arrowtIndicadorGrafico.
                for (int i = 0; i < LOG.ConvergenciaAmbiente.pontosVibracaoTime.Count; i++)
                {
                    fotmatSetaGrafico(LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i], (float)(yy1Interpolado[i]), 40, 0.1e-3f);
                    pane_Convergencia[0].GraphObjList.Add(arrowtIndicadorGrafico);
                }
            }

            if (yy2.Length > 1)
            {
                xx2 = new double[yy2.Length];
                for (int i = 0; i < yy2.Length; i++)
                {
                    xx2[i] = (LOG.ConvergenciaAmbiente.Convergencia2Time[i].XLDate);
                }

                yy2Interpolado = FiltrosOperacoes.InterpolaDadosLinear(xx2, yy2, LOG.ConvergenciaAmbiente.XLDataPontosVibracao.ToArray());
                double minn2 = xx2.Min();
                double maxx2 = xx2.Max();
                double mediaY2 = yy2.Average();
                for (int i = 0; i < yy2Interpolado.Length; i++)
                {
                    if ((LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i] < minn2) || (LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i] > maxx2))
                    {
                        yy2Interpolado[i] = mediaY2;
                        falhasPontosConvergencia2 += 1;

                    }
                }
                for (int i = 0; i < LOG.ConvergenciaAmbiente.pontosVibracaoTime.Count; i++)
                {
                    fotmatSetaGrafico(LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i], (float)(yy2Interpolado[i]), 40, 0.1e-3f);
                    pane_Convergencia[1].GraphObjList.Add(arrowtIndicadorGrafico);
                }
            }

            if (yy3.Length > 1)
            {

                xx3 = new double[yy3.Length];
                for (int i = 0; i < yy3.Length; i++)
                {
                    xx3[i] = (LOG.ConvergenciaAmbiente.Convergencia3Time[i].XLDate);
                }

                yy3Interpolado = FiltrosOperacoes.InterpolaDadosLinear(xx3, yy3, LOG.ConvergenciaAmbiente.XLDataPontosVibracao.ToArray());
                double minn3 = xx3.Min();
                double maxx3 = xx3.Max();
                double mediaY3 = yy3.Average();
                for (int i = 0; i < yy3Interpolado.Length; i++)
                {
                    if ((LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i] < minn3) || (LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i] > maxx3))
                    {
                        yy3Interpolado[i] = mediaY3;
                        falhasPontosConvergencia3 += 1;
                    }
                }
                for (int i = 0; i < LOG.ConvergenciaAmbiente.pontosVibracaoTime.Count; i++)
                {
                    fotmatSetaGrafico(LOG.ConvergenciaAmbiente.XLDataPontosVibracao[i], (float)(yy3Interpolado[i]), 40, 0.1e-3f);
                    pane_Convergencia[2].GraphObjList.Add(arrowtIndicadorGrafico);
                }
            }
            // Reports the smallest failure count of the three series: failures of 2, 0 and 5
            // report 0, and a skipped series keeps a count of 0. The point total shown is the
            // length of series 1's interpolation, which stays 1 when series 1 was skipped.
            double totalFalhasConvergencia = new double[] { falhasPontosConvergencia1, falhasPontosConvergencia2, falhasPontosConvergencia3 }.Min();
            if (exibirMensagemResultado == true)
            {
                MessageBox.Show("Foram carregados " + yy1Interpolado.Length.ToString() + " pontos de vibração, sendo " + totalFalhasConvergencia.ToString() + " fora dos limites dos dados de convergência plotadas.", "Pontos encontrados",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
            }



        }

        /// <summary>
        /// Rebuilds MyMasterPane as a single column of panes, one per entry of LabelEixoY, each
        /// drawing MyCurve[i] in blue, red or green under that Y label. LabelEixoY can hold at most
        /// three labels because the colour table has three, and MyPane and MyCurve must be at least
        /// as long. The pane array entries are replaced with new objects, so a static pane_ array
        /// passed in is updated for every other method here. A tipoEixoX of "data" gives a date X
        /// axis; graficoLinha false draws star symbols with no line.
        /// </summary>
        public static void ConfiguraGraficosPadrao(MasterPane MyMasterPane, GraphPane[] MyPane, PointPairList[] MyCurve, ZedGraphControl MyGraph, string[] LabelEixoY, bool comBarrasEixoY, string tipoEixoX, int fontGeral, bool graficoLinha)
        {
            Color[] coresGrafico = { Color.Blue, Color.Red, Color.Green };

            // Clearing first avoids duplicate panes when the same master pane is configured again.
            MyMasterPane.PaneList.Clear();
            MyMasterPane.Title.IsVisible = false;
            MyMasterPane.Title.Text = "";
            MyMasterPane.Border.IsVisible = false;
            MyMasterPane.Fill.Color = Color.LemonChiffon;
            MyMasterPane.Margin.All = 0;
            MyMasterPane.InnerPaneGap = 0;
            MyMasterPane.TitleGap = 0;

            for (int i = 0; i < LabelEixoY.Length; i++)
            {
                MyPane[i] = new GraphPane(new RectangleF(10, 10, 10, 10), "", "", "");
                MyPane[i].Fill.Color = Color.LemonChiffon;
                MyPane[i].Chart.Fill = new Fill(Color.LemonChiffon);
                MyPane[i].IsAlignGrids = true;
                MyPane[i].Border.IsVisible = false;
                // A near-zero title font keeps each pane's title from taking space in the stack.
                MyPane[i].Title.FontSpec.Size = 0.0001f;

                MyPane[i].XAxis.Title.FontSpec.Size = fontGeral;
                MyPane[i].XAxis.Title.IsVisible = false;
                MyPane[i].XAxis.Scale.FontSpec.Size = fontGeral;
                MyPane[i].XAxis.MajorTic.IsOutside = true;
                MyPane[i].XAxis.MinorTic.IsOutside = true;

                MyPane[i].XAxis.MajorTic.IsOpposite = true;
                MyPane[i].XAxis.MinorTic.IsOpposite = true;

                MyPane[i].XAxis.MajorGrid.IsVisible = true;
                MyPane[i].XAxis.MinorGrid.IsVisible = true;
                if (tipoEixoX == "data")
                {
                    MyPane[i].XAxis.Type = AxisType.Date;
                    MyPane[i].XAxis.Scale.Format = "dd/MMM HH:mm:ss";
                }

                MyPane[i].YAxis.Title.Text = LabelEixoY[i];
                MyPane[i].YAxis.Title.FontSpec.FontColor = coresGrafico[i];
                MyPane[i].YAxis.Title.FontSpec.Size = fontGeral;
                MyPane[i].YAxis.Title.FontSpec.IsBold = false;
                MyPane[i].YAxis.Scale.FontSpec.Size = fontGeral;
                MyPane[i].YAxis.Scale.FontSpec.FontColor = coresGrafico[i];
                MyPane[i].YAxis.MajorTic.IsOutside = true;
                MyPane[i].YAxis.MinorTic.IsOutside = true;
                MyPane[i].YAxis.MajorTic.IsOpposite = true;
                MyPane[i].YAxis.MinorTic.IsOpposite = true;
                MyPane[i].YAxis.MajorGrid.IsVisible = true;
                MyPane[i].YAxis.MinorGrid.IsVisible = false;

                MyPane[i].YAxis.Scale.IsSkipLastLabel = true;
                // These control settings do not depend on i, so each pass sets them again to the
                // same values.
                MyGraph.IsShowContextMenu = false;
                MyGraph.IsShowPointValues = true;
                MyGraph.PointValueFormat = "0.000";
                MyGraph.PointDateFormat = "dd/MMM/yy hh:mm:ss";
                MyPane[i].Legend.IsVisible = false;


                // The two extra Y axes are drawn as vertical marker lines, starting at X 0.2 and
                // 1. salvarGraficos3Panes reads their Cross values as the shaded band and zoom
                // window, and hides and re-shows every Y axis after index 0.
                if (comBarrasEixoY == true)
                {
                    
                    
                    int indiceEixoY = MyPane[i].AddYAxis("");
                    MyPane[i].YAxisList[indiceEixoY].Scale.IsVisible = false; //Usando o Eixo Y2                    
                    MyPane[i].YAxisList[indiceEixoY].MajorTic.IsAllTics = false;
                    MyPane[i].YAxisList[indiceEixoY].MinorTic.IsAllTics = false;
                    MyPane[i].YAxisList[indiceEixoY].Cross = 0.2;
                    MyPane[i].YAxisList[indiceEixoY].MajorGrid.IsZeroLine = false;

                    indiceEixoY = MyPane[i].AddYAxis("");
                    MyPane[i].YAxisList[indiceEixoY].Scale.IsVisible = false; //Usando o Eixo Y3                    

                    MyPane[i].YAxisList[indiceEixoY].MajorTic.IsAllTics = false;
                    MyPane[i].YAxisList[indiceEixoY].MinorTic.IsAllTics = false;
                    MyPane[i].YAxisList[indiceEixoY].Cross = 1;
                    MyPane[i].YAxisList[indiceEixoY].MajorGrid.IsZeroLine = false;
                }


                MyMasterPane.Add(MyPane[i]);

                if (graficoLinha == true)
                {
                    MyPane[i].AddCurve("", MyCurve[i], coresGrafico[i], SymbolType.None);
                }
                else
                {
                    MyPane[i].AddCurve("", MyCurve[i], coresGrafico[i], SymbolType.Star).Line.IsVisible = false;
                }
            }

            // SetLayout needs a Graphics from the control to measure fonts and split its area into
            // the single column. AxisChange then computes the scales for the new panes.
            using (Graphics g = MyGraph.CreateGraphics())
            {
                MyMasterPane.SetLayout(g, PaneLayout.SingleColumn);
                MyMasterPane.AxisChange(g);
            }

            MyGraph.Invalidate();
            MyGraph.AxisChange();
        }

        /// <summary>
        /// Redraws the norm chart. It removes every curve, re-adds the three star-only point sets,
        /// then adds one black limit line per name in norma, styled by that name's position (solid,
        /// dash, dot, dash-dot, dash-dot-dot); norma can therefore hold at most five names. A
        /// vertical line at frequenciaAquisicao / 4 is added last. Axis limits and log scales are
        /// written to the static pane_NormaZc, so they apply to MyPane only when the caller passes
        /// that pane.
        /// </summary>
        public static void PlotaCurvaNormaZc(GraphPane MyPane, PointPairList[] MyCurve, ZedGraphControl MyGraph, string[] norma)
        {

            Color[] coresGrafico = { Color.Blue, Color.Red, Color.Green };
            string[] labeleixos = { "Long.", "Tran.", "Vert." };
            DashStyle[] estiloCurva = { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot };
            MyPane.CurveList.Clear();
            for (int t = 0; t < 3; t++)
            {
                LineItem myCurvePanel = MyPane.AddCurve(labeleixos[t], MyCurve[t], coresGrafico[t], SymbolType.Star);
                myCurvePanel.Line.IsVisible = false;

            }
            // Lowered below to the smallest frequency of any chosen norm, so the X axis starts
            // where the earliest limit line starts.
            double limiteMinimoDoEixoX = 260;//Incializando na frequencia maxima possivel
            double[] fpArrayCurvasNorma = { 0 };
            double[] spArrayCurvasNorma = { 0 };
            for (int k = 0; k < norma.Length; k++)
            {
                // An unknown name falls through to default and reuses the previous entry's tables,
                // or the single point 0 if it is the first entry.
                switch (norma[k])
                {
                    case "USBM RI8507":
                        fpArrayCurvasNorma = new double[] { 1.0, 4.0, 15.0, 40.0, 250.0, 1000.0, 40.0, 15.0, 10.0, 2.7 };
                        spArrayCurvasNorma = new double[] { 0.18, 0.75, 0.75, 2, 2, 2, 2, 0.75, 0.5, 0.5 };
                        // The values of these two tables are multiplied by 25.4 in place before
                        // plotting; for example 0.75 becomes 19.05 and 2 becomes 50.8.
                        for (int i = 0; i < spArrayCurvasNorma.Length; i++)
                        {
                            spArrayCurvasNorma[i] = spArrayCurvasNorma[i] * 25.4;
                        }
                        break;
                    case "OSMRE":
                        fpArrayCurvasNorma = new double[] { 1.0, 4.0, 12.0, 30.0, 250.0, 1000.0 };
                        spArrayCurvasNorma = new double[] { 0.18, 0.75, 0.75, 2, 2, 2 };
                        for (int i = 0; i < spArrayCurvasNorma.Length; i++)
                        {
                            spArrayCurvasNorma[i] = spArrayCurvasNorma[i] * 25.4;
                        }
                        break;
                    case "NBR 9653/2005 (Norma Brasileira)":
                        fpArrayCurvasNorma = new double[] { 4.0, 15.0, 40.0, 250.0, 1000.0 };
                        spArrayCurvasNorma = new double[] { 15.0, 20.0, 50.0, 50.0, 50.0 };
                        break;
                    case "DIN 4150 (Norma Alemã) Industrial":
                        fpArrayCurvasNorma = new double[] { 1.0, 10.0, 50.0, 100.0, 1000.0 };
                        spArrayCurvasNorma = new double[] { 20.0, 20.0, 40.0, 50.0, 50.0 };
                        break;
                    case "DIN 4150 (Norma Alemã) Habitações":
                        fpArrayCurvasNorma = new double[] { 1.0, 10.0, 50.0, 100.0, 1000.0 };
                        spArrayCurvasNorma = new double[] { 5.0, 5.0, 15.0, 20.0, 20.0 };
                        break;
                    case "DIN 4150 (Norma Alemã) Edifícios delicados":
                        fpArrayCurvasNorma = new double[] { 1.0, 10.0, 50.0, 100.0, 1000.0 };
                        spArrayCurvasNorma = new double[] { 3.0, 3.0, 8.0, 10.0, 10.0 };
                        break;
                    default:
                        break;
                }
                // Example: choosing only the NBR entry sets the X minimum to 4; adding a DIN entry
                // lowers it to 1.
                if (fpArrayCurvasNorma.Min() < limiteMinimoDoEixoX)
                {
                    limiteMinimoDoEixoX = fpArrayCurvasNorma.Min();
                }

                PointPairList list = new PointPairList();
                for (int i = 0; i < fpArrayCurvasNorma.Length; i++)
                {
                    list.Add(fpArrayCurvasNorma[i], spArrayCurvasNorma[i]);
                }
                // Limit lines are all black and differ only in dash style; they have no legend
                // text.
                MyPane.AddCurve("", list, Color.Black, SymbolType.None).Line.Style = estiloCurva[k];
            }
            PointPairList list_meidasCriticas = new PointPairList();
            // Spanning Y from 0.001 to 10000 makes the line cross the whole 0.5 to 200 log range
            // at frequenciaAquisicao / 4.
            list_meidasCriticas.Add(ComunicacaoVELLAVO.frequenciaAquisicao / 4, 0.001);
            list_meidasCriticas.Add(ComunicacaoVELLAVO.frequenciaAquisicao / 4, 10000);

            MyPane.AddCurve("", list_meidasCriticas, Color.Black, SymbolType.Star);

            pane_NormaZc.XAxis.Scale.Min = limiteMinimoDoEixoX;
            // X ends 20% beyond the marker line, so the line sits inside the plotted range.
            pane_NormaZc.XAxis.Scale.Max = ComunicacaoVELLAVO.frequenciaAquisicao / 4 * 1.2;
            pane_NormaZc.YAxis.Scale.Min = 0.5;
            pane_NormaZc.YAxis.Scale.Max = 200;
            pane_NormaZc.YAxis.Type = AxisType.Log;
            pane_NormaZc.XAxis.Type = AxisType.Log;
        }

        /// <summary>
        /// Sets up the norm chart for the screen: title, axis titles, font size 16, legend at
        /// bottom centre, and no zoom, pan or context menu, so the fixed log ranges stay as set. It
        /// adds the three star-only point curves with legend labels and the vertical line at
        /// frequenciaAquisicao / 4. It does not clear existing curves, so calling it twice adds
        /// them twice; PlotaCurvaNormaZc clears and re-adds everything.
        /// </summary>
        public static void ConfiguraGraficoNormaZc(GraphPane MyPane, PointPairList[] MyCurve, ZedGraphControl MyGraph, string titleGraph, string titleY)
        {
            int fontGeral = 16;
            Color[] coresGrafico = { Color.Blue, Color.Red, Color.Green };
            string[] labeleixos = { "Longit.", "Transv.", "Vert." };

            MyPane.Title.IsVisible = true;
            MyPane.Title.Text = titleGraph;
            MyPane.Title.FontSpec.Size = fontGeral;
            MyPane.Title.FontSpec.IsBold = false;
            MyPane.Border.IsVisible = false;
            MyPane.Fill.Color = Color.LemonChiffon;
            MyPane.Chart.Fill = new Fill(Color.LemonChiffon);
            MyPane.Margin.All = 2;

            MyPane.XAxis.Title.Text = "Frequência [Hz]";
            MyPane.XAxis.Title.FontSpec.Size = fontGeral;
            MyPane.XAxis.Title.FontSpec.IsBold = false;
            MyPane.XAxis.Scale.FontSpec.Size = fontGeral;
            MyPane.XAxis.MajorTic.IsOutside = true;
            MyPane.XAxis.MajorGrid.IsVisible = true;
            MyPane.XAxis.MinorTic.IsOutside = true;
            MyPane.XAxis.MinorGrid.IsVisible = true;

            MyPane.YAxis.Title.Text = titleY;
            MyPane.YAxis.Title.FontSpec.Size = fontGeral;
            MyPane.YAxis.Title.FontSpec.IsBold = false;
            MyPane.YAxis.Scale.FontSpec.Size = fontGeral;
            MyPane.YAxis.MajorGrid.IsVisible = true;
            MyPane.YAxis.MajorTic.IsOpposite = true;
            MyPane.YAxis.MinorGrid.IsVisible = true;
            MyPane.YAxis.MinorTic.IsOpposite = true;
            MyPane.Legend.IsVisible = true;
            MyPane.Legend.Border.IsVisible = false;
            MyPane.Legend.Fill = new Fill(Color.LemonChiffon);
            MyPane.Legend.Position = LegendPos.BottomCenter;
            MyPane.Legend.FontSpec.Size = fontGeral; ;


            MyGraph.IsEnableWheelZoom = false;
            MyGraph.ZoomButtons = MouseButtons.None;
            MyGraph.ZoomButtons2 = MouseButtons.None;
            MyGraph.IsEnableHPan = false;
            MyGraph.IsEnableVPan = false;
            MyGraph.IsEnableZoom = false;
            MyGraph.IsShowContextMenu = false;
            MyGraph.PointValueFormat = "0.00";


            for (int t = 0; t < 3; t++)
            {
                LineItem myCurvePanel = MyPane.AddCurve(labeleixos[t], MyCurve[t], coresGrafico[t], SymbolType.Star);
                myCurvePanel.Line.IsVisible = false;
            }
            PointPairList list_meidasCriticas = new PointPairList();
            list_meidasCriticas.Add(ComunicacaoVELLAVO.frequenciaAquisicao / 4, 0.001);
            list_meidasCriticas.Add(ComunicacaoVELLAVO.frequenciaAquisicao / 4, 10000);
            MyPane.AddCurve("", list_meidasCriticas, Color.Black, SymbolType.Star);
        }

    }
}
