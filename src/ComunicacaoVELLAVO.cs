/*
 * Keeps the connected device's state in static fields and talks to it over a serial port using
 * three-byte command codes. AlterarRegistro patches a timestamp and four coefficients into a copy
 * of RegistroDoSistema. It writes that copy with GravarDadosVELLAVO, reads it back with
 * LerDadosVELLAVO and compares it byte by byte. It then sends the disconnect command, and only
 * after that replaces RegistroDoSistema. LerDadosVELLAVO collects reply bytes until a three-byte
 * end marker, and GravarDadosVELLAVO waits for a two-byte acknowledgement; RegistroDoSistema must
 * be loaded before AlterarRegistro is called.
 */
namespace FENLAVEL {
	using System;
	using System.IO.Ports;
	using System.Linq;
	using System.Collections.Generic;
	using System.Threading;
	using System.Windows.Forms;
	using ZedGraph;
	
	
	class ComunicacaoVELLAVO {
		#region Dados dos VELLAVO conectados 

		public static int frequenciaAquisicao = 1024; // default

		public static bool VELLAVOConectado = false;
		public static string NumeroSerieVELLAVO = "Erro Sn";
		public static string FirmwareVELLAVO = "Erro Fr";
		public static int TipoSensor = 1;
		public static string NumeroSerieSensorVibracao = "Erro Sn";
		public static string NumeroSerieConvergencia1 = "Erro Sn";
		public static string NumeroSerieConvergencia2 = "Erro Sn";
		public static string NumeroSerieConvergencia3 = "Erro Sn";
		public static string NumeroSerieTermoHigrometro = "Erro Sn";

		/// <summary>
		/// AlterarRegistro clones this as the base for a write and replaces it only after the
		/// write, read-back comparison and disconnect all succeed. Its length sets how many bytes
		/// are sent and compared.
		/// </summary>
		public static byte[] RegistroDoSistema;


		public static XDate dataCalibracaoSensorVibracao;
		public static XDate dataCalibracaoConvergencia1;
		public static XDate dataCalibracaoConvergencia2;
		public static XDate dataCalibracaoConvergencia3;
		public static XDate dataCalibracaoTermoHigrometro;
		public static XDate dataCalibracaoTensao;
		public static XDate dataAjusteganhoLongitudinal;
		public static XDate dataAjusteganhoTransversal;
		public static XDate dataAjusteganhoVertical;
		public static List<XDate> relacaoDeOndasApuradas = new List<XDate>();
		public static byte[] DigitosSelfTest;
		public static XDate periodoInicialApuracao;
		public static XDate periodoFinalApuracao;
		public static int numeroOndasApuradas;

		/// <summary>
		/// Four doubles per array, matching the four coefficients AlterarRegistro writes into each
		/// 32-byte register block.
		/// </summary>
		public static double[] CoeficientesCalibracaoLongitudinal = new double[4];
		public static double[] CoeficientesCalibracaoTransversal = new double[4];
		public static double[] CoeficientesCalibracaoVertical = new double[4];

		public static double[] CoeficientesCalibracaoConvergencia1 = new double[4];
		public static double[] CoeficientesCalibracaoConvergencia2 = new double[4];
		public static double[] CoeficientesCalibracaoConvergencia3 = new double[4];
		public static double[] CoeficientesCalibracaoTensao = new double[4];
		public static double[] CoeficientesCalibracaoConvergencia1Limites = new double[4];
		public static double[] CoeficientesCalibracaoConvergencia2Limites = new double[4];
		public static double[] CoeficientesCalibracaoConvergencia3Limites = new double[4];
		public static double[] CoeficientesCalibracaoTemperatura = new double[4];
		public static double[] CoeficientesCalibracaoUmidade = new double[4];
		
		public static bool SelfTestOK = true;

		public static TimeSpan OffsetDataVELLAVO = new TimeSpan(0);//offset entre a hora do sistema do pc e a hora do VELLAVO

		#endregion

		#region AlterarDadosVELLAVO

		/// <summary>
		/// Writes a timestamp and four coefficients for slot posicaoAlterar (0 to 8) into the
		/// device register. Returns true only if the write is acknowledged, every read-back byte
		/// matches and the disconnect is acknowledged. Each failure after the connection opens
		/// shows a message box before returning false.
		/// </summary>
		public static bool AlterarRegistro(int posicaoAlterar, double[] coeficienteInterpolacao, SerialPort Serial) {

			// A copy of RegistroDoSistema, so the stored register changes only after the device
			// accepts the write below.
			byte[] comandoModificaRegistro = (byte[])RegistroDoSistema.Clone();

			int indiceRegistro = 0;
			int indiceValoresRegistro = 0;
			int inicioBloco = 1300;

			// Timestamps are 6 bytes each from offset 1300: slots 0, 1 and 2 share 1300, slot 3
			// uses 1306, slot 4 uses 1312, slot 5 uses 1318, slots 6 and 7 share 1324, and slot 8
			// uses 1330. Writing any slot of a shared group restamps the whole group. For a value
			// outside 0 to 8 both indexes stay 0, and the writes land at the start of the copy.
			if (posicaoAlterar == 0 || posicaoAlterar == 1 || posicaoAlterar == 2)
				indiceRegistro = inicioBloco;
			if (posicaoAlterar == 3)
				indiceRegistro = inicioBloco + 6;
			if (posicaoAlterar == 4)
				indiceRegistro = inicioBloco + 6 + 6;
			if (posicaoAlterar == 5)
				indiceRegistro = inicioBloco + 6 + 6 + 6;
			if (posicaoAlterar == 6 || posicaoAlterar == 7)
				indiceRegistro = inicioBloco + 6 + 6 + 6 + 6;
			if (posicaoAlterar == 8)
				indiceRegistro = inicioBloco + 6 + 6 + 6 + 6 + 6;

			// Coefficient blocks start at 1300 + 36 + 2000 = 3336 and take 32 bytes per slot, for
			// four 8-byte doubles. For example, slot 3 starts at 3336 + 96 = 3432, and slot 8 ends
			// at 3624, so the register needs at least that many bytes.
			inicioBloco = inicioBloco + 36 + 2000;

			if (posicaoAlterar == 0)
				indiceValoresRegistro = inicioBloco;
			if (posicaoAlterar == 1)
				indiceValoresRegistro = inicioBloco + 32;
			if (posicaoAlterar == 2)
				indiceValoresRegistro = inicioBloco + 32 + 32;
			if (posicaoAlterar == 3)
				indiceValoresRegistro = inicioBloco + 32 + 32 + 32;
			if (posicaoAlterar == 4)
				indiceValoresRegistro = inicioBloco + 32 + 32 + 32 + 32;
			if (posicaoAlterar == 5)
				indiceValoresRegistro = inicioBloco + 32 + 32 + 32 + 32 + 32;
			if (posicaoAlterar == 6)
				indiceValoresRegistro = inicioBloco + 32 + 32 + 32 + 32 + 32 + 32;
			if (posicaoAlterar == 7)
				indiceValoresRegistro = inicioBloco + 32 + 32 + 32 + 32 + 32 + 32 + 32;
			if (posicaoAlterar == 8)
				indiceValoresRegistro = inicioBloco + 32 + 32 + 32 + 32 + 32 + 32 + 32 + 32;

			DateTime datanow = DateTime.Now;
			byte[] timestampVELLAVO = new byte[6];

			// The year is stored minus 2000 in a single byte, followed by month, day, hour, minute
			// and second, all in the PC's local time.
			timestampVELLAVO[0] = (byte)(datanow.Year - 2000);
			timestampVELLAVO[1] = (byte)datanow.Month;
			timestampVELLAVO[2] = (byte)datanow.Day;
			timestampVELLAVO[3] = (byte)datanow.Hour;
			timestampVELLAVO[4] = (byte)datanow.Minute;
			timestampVELLAVO[5] = (byte)datanow.Second;

			for (int i = 0; i < 6; i++) {
				comandoModificaRegistro[indiceRegistro] = timestampVELLAVO[i];
				indiceRegistro++;
			}

			// Exactly four coefficients are read from coeficienteInterpolacao. Each is written in
			// BitConverter's native byte order.
			for (int i = 0; i < 4; i++) {
				byte[] coeficiente = BitConverter.GetBytes(coeficienteInterpolacao[i]);

				for (int j = 0; j < 8; j++) {
					comandoModificaRegistro[indiceValoresRegistro] = coeficiente[j];
					indiceValoresRegistro++;
				}
			}

			int resposta;
			// If the connection cannot be opened, the method returns false without showing a
			// message of its own.
			if (ConexaoSerial.inicia_conexao(Serial)) {

				resposta = 0;
				int tentativas = 0;
				// Up to four write attempts are made. GravarDadosVELLAVO returns 64 on
				// acknowledgement, 0x21 on any other two-byte reply and 0 on timeout.
				while (resposta != 64 && tentativas < 4) {
					resposta = AcessarModificarDados.GravarDadosVELLAVO(AcessarModificarDados.AlterarBlocosRegistro, comandoModificaRegistro, Serial);
					tentativas++;
				}

				Thread.Sleep(100);

				if (resposta == 64) {

					byte[] recebePacoteR = AcessarModificarDados.LerDadosVELLAVO(AcessarModificarDados.LerBlocosRegistro, Serial);

					// The read-back must hold at least 5120 bytes. The three-byte array
					// LerDadosVELLAVO returns on timeout or checksum mismatch also ends here.
					if (recebePacoteR.Length < 5120) {
						MessageBox.Show("Após a gravação do VELLAVO retorno um registro menor que o enviado\r\nTente novamente.", "Erro ao atualizar o VELLAVO", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// Only the first comandoModificaRegistro.Length bytes of the read-back are
					// compared, and anything after them is ignored.
					byte[] recebePacoteRRE = new byte[comandoModificaRegistro.Length];
					Array.Copy(recebePacoteR, 0, recebePacoteRRE, 0, comandoModificaRegistro.Length);

					for (int i = 0; i < comandoModificaRegistro.Length; i++) {
						if (comandoModificaRegistro[i] != recebePacoteRRE[i]) {
							MessageBox.Show("Após a gravação do VELLAVO retorno um registro diferente do gravado.", "Erro ao atualizar o VELLAVO", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					}

					resposta = 0;
					tentativas = 0;
					while (resposta != 64 && tentativas < 4) {
						// Sends the disconnect command with the single data byte 1, again with up
						// to four attempts. Even with a matching read-back, RegistroDoSistema is
						// updated only if this command is acknowledged.
						resposta = AcessarModificarDados.GravarDadosVELLAVO(AcessarModificarDados.DesconectarDoVELLAVO, new byte[]{ 1 }, Serial);
						tentativas++;
					}

					if (resposta == 64) {
						RegistroDoSistema = comandoModificaRegistro;
						LOG.AvaliaPacoteRegistro(comandoModificaRegistro);
						MessageBox.Show("Dados atualizados corretamente.", "Dados Atualizados", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return true;
					} else {
						MessageBox.Show("Ocorreu um problema ao atualizar os dados, verifique se a operação ocorreu corretamente.", "Erro ao atualizar o VELLAVO", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				} else {
					MessageBox.Show("Ocorreu um problema ao atualizar os dados, sistema não atualizado.", "Erro ao atualizar o VELLAVO", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			} else {
				return false;
			}
		}

		#endregion

		#region Descarregar, Atualizar data e hora e Desconectar dos VELLAVO

		/// <summary>
		/// Classe que tem os métodos de acesso aos VELLAVO.
		/// </summary>
		public class AcessarModificarDados {
			public static int IntervaloLeituraConvergenciaAtualIndice = 0;
			public static int TriggerAtualIndice = 0;
			public static int TempoVibracaoAtualIndice = 0;

			/// <summary>
			/// Each command is three consecutive byte values: reads use 0 to 44 and changes use 128
			/// to 148. LerDadosVELLAVO checks only the first byte. With 18 or 15 it shows a
			/// progress window and reads a length prefix, and with 18, 15 or 24 it skips the
			/// checksum check.
			/// </summary>
			public static byte[] LerDataHora = new byte[] {
				0,
				1,
				2
			};
			public static byte[] LerAjustesLimitesConvergencia = new byte[] {
				3,
				4,
				5
			};
			public static byte[] LerTempoLeituraConvergencia = new byte[] {
				6,
				7,
				8
			};
			public static byte[] LerTrigger = new byte[] {
				9,
				10,
				11
			};
			public static byte[] LerBlocosRegistro = new byte[] {
				12,
				13,
				14
			};
			public static byte[] LerDadosConvergenciaAmbiente = new byte[]{
				15,
				16,
				17
			};
			public static byte[] LerDadosVibracao = new byte[] {
				18,
				19,
				20
			};
			public static byte[] LerPresencaoVELLAVO = new byte[] {
				21,
				22,
				23
			};
			public static byte[] LerSelfTest = new byte[] {
				24,
				25,
				26
			};
			public static byte[] LerTempoVibracao = new byte[] {
				27,
				28,
				29
			};
			public static byte[] MantemLinkComVELLAVO = new byte[]{
				33,
				34,
				35
			};
			public static byte[] LimpaDadosVibracao = new byte[] {
				36,
				37,
				38
			};
			public static byte[] LimpaDadosConvergencia = new byte[] {
				39,
				40,
				41
			};
			public static byte[] LerOndasApuradasNoPeriodo = new byte[] {
				42,
				43,
				44
			};

			public static byte[] AlterarDataHora = new byte[]{
				128,
				129,
				130
			};
			public static byte[] AlterarAjustesLimitesConvergencia = new byte[]{
				131,
				132,
				133
			};
			public static byte[] AlterarTempoLeituraConvergencia = new byte[]{
				134,
				135,
				136
			};
			public static byte[] AlterarTrigger = new byte[]{
				137,
				138,
				139
			};
			public static byte[] AlterarBlocosRegistro = new byte[]{
				140,
				141,
				142
			};
			public static byte[] AlterarTempoVibracao = new byte[]{
				143,
				144,
				145
			};
			public static byte[] DesconectarDoVELLAVO = new byte[]{
				146,
				147,
				148
			};
			
			public static bool modoCalibracao = false;

			/// <summary>
			/// Sends the three command bytes one at a time with 1 ms pauses, then gathers replies
			/// until the buffer ends with FD FF FE. On success it returns the reply without its
			/// last four bytes, which are the checksum byte and the marker. It returns {0x5D, 0x5D,
			/// 0x5D} if discarding the buffers throws, if the reply times out, or if the checksum
			/// does not match.
			/// </summary>
			public static byte[] LerDadosVELLAVO(byte[] pergunta, System.IO.Ports.SerialPort Serial) {

				int i = 0;
				int esperasem = 0;
				byte soma = 0;
				bool tempoEsgotado = false;
				byte[] retFunc = new byte[] { 0x5D, 0x5D, 0x5D };
				List<byte> resposta = new List<byte>();

				try {
					Serial.DiscardOutBuffer();
					Serial.DiscardInBuffer();
				} catch {
					System.Threading.Thread.Sleep(50);
					return new byte[] { 0x5D, 0x5D, 0x5D };
				}

				int porcentagemcompleta = 0;

				double bytesaserlido = 0;

				MensagemBarraProgresso MsgBarraProgresso = new MensagemBarraProgresso();
				// Only the two download commands, 18 and 15, get the progress window, and every
				// later step that touches it repeats the same test.
				if (pergunta[0] == 18 || pergunta[0] == 15) {
					MsgBarraProgresso.LabelText = "Aguarde, descarregando dados.";
					MsgBarraProgresso.TitleText = "Descarregando dados";
					MsgBarraProgresso.ProgressBarValueVisible = true;
					MsgBarraProgresso.Show();
					Application.DoEvents();
				}

				Serial.Write(pergunta, 0, 1);
				System.Threading.Thread.Sleep(1);
				Serial.Write(pergunta, 1, 1);
				System.Threading.Thread.Sleep(1);
				Serial.Write(pergunta, 2, 1);
				System.Threading.Thread.Sleep(1);

				#region tratamento da resposta
				// The i <= 2 test keeps the marker index checks in range until three bytes have
				// arrived. The loop ends either on the marker or through the timeout break.
				do {
					//Caso não chegue a resposta ao comando em até 100 milissegundos
					if (esperasem > 5) {
						retFunc = new byte[] { 0x5D, 0x5D, 0x5D };
						tempoEsgotado = true;
						if (pergunta[0] == 18 || pergunta[0] == 15) {
							MsgBarraProgresso.Close();
							Application.DoEvents();
						}
						break;
					}

					// Each pass drains whatever is buffered and resets esperasem. An empty pass
					// sleeps 20 ms, so six empty passes in a row, about 120 ms of silence, end the
					// read.
					int totalbytesrecebidos = Serial.BytesToRead;
					if (totalbytesrecebidos > 0) {
						byte[] perguntabloco = new byte[totalbytesrecebidos];
						Serial.Read(perguntabloco, 0, totalbytesrecebidos);
						resposta.AddRange(perguntabloco);
						i = i + perguntabloco.Count();
						esperasem = 0;
					} else {
						Thread.Sleep(20);
						esperasem = esperasem + 1;
					}

					if (pergunta[0] == 18 || pergunta[0] == 15) {
						if (i > 4) {
							// For the download commands the first four reply bytes are a
							// big-endian count of 512-byte blocks. For example, 00 00 01 02 gives
							// 258 blocks, or 132096 bytes. The count only sizes the progress bar
							// and is recomputed on every pass.
							bytesaserlido = (resposta[0] * Math.Pow(256, 3)) + (resposta[1] * Math.Pow(256, 2)) + (resposta[2] * Math.Pow(256, 1)) + (resposta[3] * Math.Pow(256, 0));
							bytesaserlido = bytesaserlido * 512;
						}
					}

					if (pergunta[0] == 18 || pergunta[0] == 15) {
						if (bytesaserlido > 0) {
							// Percent is bytes received over bytes expected. The bar moves only
							// when the new value is not below the current one, and the value is
							// capped at 100 before it is set.
							porcentagemcompleta = (int)((i / bytesaserlido) * 100.0);
							if (MsgBarraProgresso.ProgressBarValue < porcentagemcompleta + 1) {
								if (porcentagemcompleta > 100) {
									porcentagemcompleta = 100;
								}
								MsgBarraProgresso.ProgressBarValue = porcentagemcompleta;
								Application.DoEvents();
							}
						}
					}
				} while ((i <= 2) || (resposta[i - 3] != 0xFD) || (resposta[i - 2] != 0xFF) || (resposta[i - 1] != 0xFE));
				#endregion

				#region Cálculo do Checksum
				if (!tempoEsgotado) {
					// These replies are accepted without any checksum comparison, but their last
					// four bytes are still dropped.
					if (pergunta[0] == 18 || pergunta[0] == 15 || pergunta[0] == 24) {// Comando que não envia checksum

						byte[] arraArrumado = resposta.ToArray();
						retFunc = new byte[resposta.Count - 4];
						System.Array.Copy(arraArrumado, 0, retFunc, 0, resposta.Count - 4);

					} else {
						//Calcula o checksum da resposta
						for (int k = 0; k < resposta.Count - 4; k++) {
							// The checksum is the byte sum modulo 256 of everything before the
							// last four bytes, and it must equal the byte just before the marker.
							// For example, 0x80 + 0x90 = 0x110, which is kept as 0x10.
							soma = (byte)(soma + resposta[k]);
						}

						//Compara o Checksum calculado com o recebido
						if (soma == resposta[resposta.Count - 4]) {
							byte[] arraArrumado = resposta.ToArray();
							retFunc = new byte[resposta.Count - 4];
							System.Array.Copy(arraArrumado, 0, retFunc, 0, resposta.Count - 4);
						}
					}
				}
				#endregion

				if (pergunta[0] == 18 || pergunta[0] == 15) {
					MsgBarraProgresso.Close();
					Application.DoEvents();
				}

				// This 50 ms pause ends every completed read, whether it succeeded or failed.
				System.Threading.Thread.Sleep(50);
				return retFunc;
			}

			/// <summary>
			///	retornar 64 para gravar
			/// </summary>
			public static byte GravarDadosVELLAVO(byte[] identificador, byte[] dados, SerialPort Serial) {

				// Sends the data bytes, then their one-byte sum, then the three command bytes, and
				// reads a two-byte reply. Returns 0x40 (64) only for the reply 40 40, 0x21 for any
				// other pair, and 0 after six read exceptions. Each exception takes as long as the
				// port's read timeout, and exceptions from discarding the buffers are not caught
				// here.
				int esperasem = 0;
				byte[] receb = new byte[2];
				byte[] soma = new byte[2];
				byte receber = 0x21;

				Serial.DiscardOutBuffer();
				Serial.DiscardInBuffer();

				#region envia o checksum dos dados a serem gravados

				for (int i = 0; i < dados.Length; i++) {
					// The sum wraps modulo 256 in soma[0]; only that byte is sent, and soma[1]
					// stays 0.
					soma[0] = (byte)(soma[0] + dados[i]);
				}

				//enviar os dados a seram gravados
				for (int i = 0; i < dados.Length; i++) {
					Serial.Write(dados, i, 1);
				}

				Serial.Write(soma, 0, 1);
				System.Threading.Thread.Sleep(1);

				#endregion

				#region envia o identificador do comando

				for (int i = 0; i < identificador.Length; i++) {
					Serial.Write(identificador, i, 1);
					System.Threading.Thread.Sleep(1);
				}

				#endregion

				#region Espera a resposta do VELLAVO

				// Any two bytes read end the loop on the first pass; only a read exception makes
				// it try again.
				while (true) {
					if (esperasem > 5) {
						receber = 0x00;
						break;
					}

					try {
						receb[0] = (byte)Serial.ReadByte();		//retorna 64 para gravação
						receb[1] = (byte)Serial.ReadByte();

						if (receb[0] == 0x40 && receb[1] == 0x40) {
							receber = 0x40;
							break;
						} else {
							receber = 0x21;
						}
					} catch {
						esperasem = esperasem + 1;
						continue;
					}
					break;
				} // fim enquanto

				#endregion
				System.Threading.Thread.Sleep(50);
				return receber;
			} // fim do método
		}

		#endregion
	}
}
