using System;
using System.Collections.Generic;
using System.IO;

namespace FENLAVEL.Tests
{
    /// <summary>
    /// Monta arquivos .smdrvib e .smdrconv como o descarregamento os grava: registro de 5120
    /// bytes no leiaute que LOG.AvaliaPacoteRegistro lê, dados do equipamento, e Criptografar.
    /// </summary>
    static class Arquivos
    {
        public static byte[] Registro(int sensor, int frequencia, double escalaVibracao)
        {
            byte[] registro = new byte[5120];
            registro[248] = (byte)sensor;
            registro[280] = (byte)(frequencia >> 8);
            registro[281] = (byte)frequencia;
            for (int i = 0; i < 9; i++)
            {
                Data(new DateTime(2026, 1, 15, 10, 0, 0)).CopyTo(registro, 1282 + 6 * i);
            }
            // Eixos da vibração, convergência 1 a 3, temperatura, umidade e tensão.
            double[][] coeficientes = {
                new[] { -2047 * escalaVibracao, escalaVibracao }, new[] { -2047 * escalaVibracao, escalaVibracao }, new[] { -2047 * escalaVibracao, escalaVibracao },
                new[] { -10.0, 0.01 }, new[] { -10.0, 0.01 }, new[] { -10.0, 0.01 }, new[] { -40, 0.025 }, new[] { 0, 0.025 }, new[] { 0, 0.005 } };
            for (int i = 0; i < coeficientes.Length; i++)
            {
                BitConverter.GetBytes(coeficientes[i][0]).CopyTo(registro, 3336 + 32 * i);
                BitConverter.GetBytes(coeficientes[i][1]).CopyTo(registro, 3336 + 32 * i + 8);
            }
            return registro;
        }

        public static byte[] Data(DateTime data)
        {
            return new byte[] { (byte)(data.Year - 2000), (byte)data.Month, (byte)data.Day, (byte)data.Hour, (byte)data.Minute, (byte)data.Second };
        }

        static void Quadro(List<byte> destino, int longitudinal, int transversal, int vertical)
        {
            byte[] amostras = { (byte)(longitudinal >> 8), (byte)longitudinal, (byte)(transversal >> 8), (byte)transversal, (byte)(vertical >> 8), (byte)vertical };
            byte soma = 0;
            foreach (byte b in amostras) soma += b;
            destino.AddRange(amostras);
            destino.Add(soma);
            destino.AddRange(new byte[] { 35, 33, 64 });
        }

        /// <summary>
        /// Uma gravação de 2 s a 1024 Hz de um seno (amplitude em dígitos em torno de 2047) nos três
        /// eixos (transversal com metade, vertical com um quarto). tamanhoSelfTest muda o tamanho
        /// declarado do self test.
        /// </summary>
        public static string Vibracao(string nome, DateTime data, int sensor, double escala, double seno, double amplitude, int? tamanhoSelfTest = null)
        {
            List<byte> selfTest = new List<byte>();
            for (int i = 0; i < 64; i++)
            {
                Quadro(selfTest, 2047 + 10 * (64 - i), 2047, 2047);
            }
            List<byte> arquivo = new List<byte>(Registro(sensor, 1024, escala));
            arquivo.AddRange(Data(data));
            arquivo.AddRange(new byte[] { 2400 >> 8, 2400 & 0xFF });
            int tamanho = tamanhoSelfTest ?? selfTest.Count;
            arquivo.AddRange(new byte[] { (byte)(tamanho >> 24), (byte)(tamanho >> 16), (byte)(tamanho >> 8), (byte)tamanho });
            arquivo.AddRange(selfTest);
            for (int i = 0; i < 2048; i++)
            {
                double onda = Math.Sin(2 * Math.PI * seno * i / 1024);
                Quadro(arquivo, 2047 + (int)Math.Round(amplitude * onda), 2047 + (int)Math.Round(amplitude / 2 * onda), 2047 + (int)Math.Round(amplitude / 4 * onda));
            }
            string caminho = Path.Combine(Janela.PastaVibracao, nome);
            Criptografar.SalvaArquivoEncriptado(caminho, arquivo.ToArray());
            return caminho;
        }

        /// <summary>
        /// Um .smdrconv: os ajustes dos limites (seis doubles), o registro e os registros de 21
        /// bytes, cada um com a data e as seis leituras dadas.
        /// </summary>
        public static string Convergencia(string nome, double[] limites, params Tuple<DateTime, int[]>[] leituras)
        {
            List<byte> arquivo = new List<byte>();
            foreach (double limite in limites)
            {
                arquivo.AddRange(BitConverter.GetBytes(limite));
            }
            arquivo.AddRange(Registro(1, 1024, 0.05));
            arquivo.AddRange(new byte[] { 0, 0, 0, 1 });
            foreach (Tuple<DateTime, int[]> leitura in leituras)
            {
                List<byte> dados = new List<byte>(Data(leitura.Item1));
                foreach (int valor in leitura.Item2)
                {
                    dados.AddRange(new byte[] { (byte)(valor >> 8), (byte)valor });
                }
                byte soma = 0;
                foreach (byte b in dados) soma += b;
                arquivo.AddRange(dados);
                arquivo.Add(soma);
                arquivo.AddRange(new byte[] { 0x40, 0x21, 0x23 });
            }
            string caminho = Path.Combine(Janela.PastaConvergencia, nome);
            Criptografar.SalvaArquivoEncriptado(caminho, arquivo.ToArray());
            return caminho;
        }
    }
}
