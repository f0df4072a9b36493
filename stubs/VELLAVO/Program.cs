// Substituto do equipamento VELLAVO para testes (stubs/): não é o firmware real. Lê os comandos
// pela entrada padrão e responde pela saída padrão, que o socat liga a /dev/ttyUSB0. O registro,
// os ajustes da convergência, o self test, as gravações de vibração e os registros de
// convergência/ambiente são calculados aqui a partir das opções (--nome valor).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VELLAVOSubstituto
{
    class Program
    {
        static Dictionary<string, string> opcoes = new Dictionary<string, string> {
            { "serie", "VLV-0001" }, { "firmware", "VLV 3.0" }, { "sensor", "1" }, { "frequencia", "1024" },
            { "gravacoes", "3" }, { "segundos", "2" }, { "seno", "40" }, { "amplitude", "400" },
            { "registros", "48" }, { "intervalo", "30" }, { "soma", "0" }, { "corte", "0" }, { "registro", "5120" } };

        static byte[] registro = new byte[5120];
        // Ajustes dos limites da convergência 1, 2 e 3 (dois coeficientes cada).
        static double[] limites = { 0, 1, 0, 1, 0, 1 };
        static List<byte> selfTest = new List<byte>();
        static List<DateTime> datasGravacoes = new List<DateTime>();
        static List<byte> gravacoes = new List<byte>();
        static List<byte> registros = new List<byte>();
        static DateTime inicio = new DateTime(2026, 11, 2, 8, 0, 0);

        static int Opcao(string nome) { return int.Parse(opcoes[nome]); }

        static void Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                opcoes[args[i].TrimStart('-')] = args[i + 1];
            }
            MontaRegistro();
            GeraDados();

            Stream entrada = Console.OpenStandardInput();
            Stream saida = Console.OpenStandardOutput();
            List<byte> recebidos = new List<byte>();
            DateTime ultimoByte = DateTime.Now;
            int lido;
            while ((lido = entrada.ReadByte()) >= 0)
            {
                // Um silêncio separa um comando do resto que sobrou de outro.
                if ((DateTime.Now - ultimoByte).TotalMilliseconds > 100)
                {
                    recebidos.Clear();
                }
                ultimoByte = DateTime.Now;
                recebidos.Add((byte)lido);
                byte[] resposta = Responde(recebidos);
                if (resposta != null)
                {
                    saida.Write(resposta, 0, resposta.Length);
                    saida.Flush();
                    recebidos.Clear();
                }
            }
        }

        static byte Soma(IEnumerable<byte> dados)
        {
            byte soma = 0;
            foreach (byte b in dados) soma += b;
            return soma;
        }

        // Resposta de leitura: dados, sua soma e FD FF FE.
        static byte[] Quadro(IEnumerable<byte> dados)
        {
            List<byte> quadro = new List<byte>(dados);
            quadro.Add(Soma(quadro));
            quadro.AddRange(new byte[] { 0xFD, 0xFF, 0xFE });
            return quadro.ToArray();
        }

        // Os descarregamentos começam com o número de blocos de 512 bytes, em big-endian.
        static byte[] QuadroComBlocos(List<byte> dados)
        {
            int blocos = (dados.Count + 4 + 511) / 512;
            return Quadro(new byte[] { (byte)(blocos >> 24), (byte)(blocos >> 16), (byte)(blocos >> 8), (byte)blocos }.Concat(dados));
        }

        static byte[] Responde(List<byte> recebidos)
        {
            int n = recebidos.Count;
            if (n < 3 || recebidos[n - 2] != recebidos[n - 3] + 1 || recebidos[n - 1] != recebidos[n - 3] + 2)
            {
                return null;
            }
            byte comando = recebidos[n - 3];
            if (n == 3)
            {
                switch (comando)
                {
                    case 21: return Quadro(new byte[] { (byte)'-', (byte)'C', (byte)'Y' });
                    case 12: return Quadro(registro.Take(Opcao("registro")));
                    case 3: return Quadro(limites.SelectMany(BitConverter.GetBytes));
                    case 42: return Quadro(Periodo());
                    case 24: return Quadro(selfTest);
                    case 18: return QuadroComBlocos(gravacoes);
                    case 15: return QuadroComBlocos(registros);
                    case 33: return Quadro(new byte[] { 0x40 });
                    case 36: gravacoes.Clear(); datasGravacoes.Clear(); return Quadro(new byte[] { 0x40 });
                    case 39: registros.Clear(); return Quadro(new byte[] { 0x40 });
                }
                return null;
            }
            // Gravação: dados, sua soma e o comando; aceita com 40 40.
            List<byte> dados = recebidos.GetRange(0, n - 4);
            if (Soma(dados) != recebidos[n - 4])
            {
                return null;
            }
            if (comando == 140 && dados.Count == registro.Length)
            {
                registro = dados.ToArray();
                return new byte[] { 0x40, 0x40 };
            }
            if (comando == 146 && dados.Count == 1)
            {
                return new byte[] { 0x40, 0x40 };
            }
            return null;
        }

        static byte[] Data(DateTime data)
        {
            return new byte[] { (byte)(data.Year - 2000), (byte)data.Month, (byte)data.Day, (byte)data.Hour, (byte)data.Minute, (byte)data.Second };
        }

        static byte[] Periodo()
        {
            DateTime primeira = datasGravacoes.Count > 0 ? datasGravacoes.First() : inicio;
            DateTime ultima = datasGravacoes.Count > 0 ? datasGravacoes.Last() : inicio;
            int ondas = datasGravacoes.Count;
            return Data(primeira).Concat(Data(ultima)).Concat(new byte[] { (byte)(ondas >> 24), (byte)(ondas >> 16), (byte)(ondas >> 8), (byte)ondas }).ToArray();
        }

        static void EscreveTexto(int posicao, string texto)
        {
            // Um byte com o tamanho mais um, depois os caracteres.
            registro[posicao] = (byte)(texto.Length + 1);
            for (int i = 0; i < texto.Length; i++) registro[posicao + 1 + i] = (byte)texto[i];
        }

        static void MontaRegistro()
        {
            string serie = opcoes["serie"];
            string[] sensores = { serie, "SV-" + serie, "C1-" + serie, "C2-" + serie, "C3-" + serie, "TH-" + serie, "TS-" + serie };
            for (int i = 0; i < sensores.Length; i++) EscreveTexto(31 * (i + 1), sensores[i]);
            registro[248] = (byte)Opcao("sensor");
            EscreveTexto(249, opcoes["firmware"]);
            registro[280] = (byte)(Opcao("frequencia") >> 8);
            registro[281] = (byte)Opcao("frequencia");
            // Datas de ajuste e de calibração: 9 campos de 6 bytes a partir de 1282.
            for (int i = 0; i < 9; i++) Data(new DateTime(2026, 1, 15, 10, 0, 0)).CopyTo(registro, 1282 + 6 * i);
            // Coeficientes (4 doubles por canal) a partir de 3336: três eixos da vibração,
            // convergência 1 a 3, temperatura, umidade e tensão.
            double escala = Opcao("sensor") == 1 ? 0.05 : 0.01;
            double[][] coeficientes = {
                new[] { -2047 * escala, escala, 0, 0 }, new[] { -2047 * escala, escala, 0, 0 }, new[] { -2047 * escala, escala, 0, 0 },
                new[] { -10.625, 0.0125, 0, 0 }, new[] { -10.625, 0.0125, 0, 0 }, new[] { -10.625, 0.0125, 0, 0 },
                new[] { -40, 0.025, 0, 0 }, new[] { 0, 0.025, 0, 0.0 }, new[] { 0, 0.005, 0, 0.0 } };
            for (int i = 0; i < coeficientes.Length; i++)
            {
                for (int j = 0; j < 4; j++) BitConverter.GetBytes(coeficientes[i][j]).CopyTo(registro, 3336 + 32 * i + 8 * j);
            }
        }

        // Quadro de 10 bytes: três amostras de 16 bits, sua soma e 35 33 64.
        static void AdicionaAmostras(List<byte> destino, int longitudinal, int transversal, int vertical)
        {
            byte[] amostras = { (byte)(longitudinal >> 8), (byte)longitudinal, (byte)(transversal >> 8), (byte)transversal, (byte)(vertical >> 8), (byte)vertical };
            destino.AddRange(amostras);
            destino.Add(Soma(amostras));
            destino.AddRange(new byte[] { 35, 33, 64 });
        }

        static void GeraDados()
        {
            for (int i = 0; i < 256; i++)
            {
                int degrau = 2047 + (int)(800 * Math.Exp(-i / 20.0));
                AdicionaAmostras(selfTest, degrau, degrau, degrau);
            }

            // Cada gravação: 35 36 37, data, tensão da bateria em dígitos e um seno nos três eixos.
            int frequencia = Opcao("frequencia");
            double seno = Opcao("seno");
            double amplitude = Opcao("amplitude");
            for (int g = 0; g < Opcao("gravacoes"); g++)
            {
                DateTime data = inicio.AddHours(2 * (g + 1)).AddSeconds(17);
                datasGravacoes.Add(data);
                gravacoes.AddRange(new byte[] { 35, 36, 37 });
                gravacoes.AddRange(Data(data));
                gravacoes.AddRange(new byte[] { 2400 >> 8, 2400 & 0xFF });
                for (int i = 0; i < frequencia * Opcao("segundos"); i++)
                {
                    double onda = Math.Sin(2 * Math.PI * seno * i / frequencia);
                    AdicionaAmostras(gravacoes, 2047 + (int)Math.Round(amplitude * onda), 2047 + (int)Math.Round(amplitude / 2 * onda), 2047 + (int)Math.Round(amplitude / 4 * onda));
                }
            }

            // Registro de 21 bytes: data, seis leituras de 16 bits, sua soma (mais --soma) e 40 21 23.
            for (int i = 0; i < Opcao("registros"); i++)
            {
                int[] leituras = { 2000 + 4 * i, 2500 - 3 * i, 3000 + (int)(50 * Math.Sin(2 * Math.PI * i / 24)),
                    2400 + (int)(80 * Math.Sin(2 * Math.PI * i / 48)), 2400 + (int)(200 * Math.Cos(2 * Math.PI * i / 48)), 2400 - i };
                List<byte> dados = new List<byte>(Data(inicio.AddMinutes(Opcao("intervalo") * i)));
                foreach (int leitura in leituras) dados.AddRange(new byte[] { (byte)(leitura >> 8), (byte)leitura });
                registros.AddRange(dados);
                registros.Add((byte)(Soma(dados) + Opcao("soma")));
                registros.AddRange(new byte[] { 0x40, 0x21, 0x23 });
            }
            // --corte tira bytes do fim, como um último registro que chegou pela metade.
            registros.RemoveRange(registros.Count - Opcao("corte"), Opcao("corte"));
        }
    }
}
