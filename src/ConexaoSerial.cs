using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace FENLAVEL
{
    public class ConexaoSerial
    {
        public static bool inicia_conexao(SerialPort Serial)
        {
            //Fecha a porta serial caso ela esteja aberta
            if (Serial.IsOpen) { try { Serial.Close(); } catch { MessageBox.Show("Não foi possível liberar a porta serial", "Erro na Porta Serial", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; } }
            //Deifinintindo a Baud Rate da conexão
            Serial.BaudRate = 115200;
            //Tamanho do buffer de leitura da porta serial
            Serial.ReadBufferSize = 50000;
            //Definindo Timeout para leitura e escrita da porta.
            Serial.ReadTimeout = 20;
            // The 20 ms timeouts keep each silent port from stalling the scan for long.
            Serial.WriteTimeout = 20;
            foreach (String portName in SerialPort.GetPortNames())
            {
                // Any exception on a port, such as a busy port or a read timeout, is swallowed so
                // the next port is tried; the connected flag, set after the presence reply, is reset.
                try
                {
                    //Fecha porta caso ainda esteja aberta
                    if (Serial.IsOpen) { Serial.Close(); }
                    //Código utilizado para identificar a porta serial.
                    Serial.PortName = portName;
                    Serial.Open();
                    //Limpando buffers de entrada e saida da comunicação pela porta serial.
                    Serial.DiscardOutBuffer();
                    Serial.DiscardInBuffer();
                    byte[] dados = { 0x5D, 0x5D, 0x5D };
                    // Retries the presence query at most four times while the reply is still the
                    // three-byte 0x5D placeholder; the loop stops early once any byte changes.
                    for (int i = 0; ((dados[0] == 0x5D) && (dados[1] == 0x5D) && (dados[2] == 0x5D) && (i < 4)); i++) { dados = ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LerPresencaoVELLAVO, Serial); }
                    // The device is accepted only on an exact three-byte reply "-CY"; any other
                    // reply leaves the port open and the loop moves on to the next port.
                    if ((dados.Length == 3) && (dados[0] == '-') && (dados[1] == 'C') && (dados[2] == 'Y'))
                    {
                        ComunicacaoVELLAVO.VELLAVOConectado = true;

                        byte[] RegistroVELLAVO = { 0x5D, 0x5D, 0x5D };
                        //Pede os registros ate 4x, caso ocorra algum erro...
                        for (int i = 0; ((RegistroVELLAVO[0] == 0x5D) && (RegistroVELLAVO[1] == 0x5D) && (RegistroVELLAVO[2] == 0x5D) && (i < 4)); i++) { RegistroVELLAVO = ComunicacaoVELLAVO.AcessarModificarDados.LerDadosVELLAVO(ComunicacaoVELLAVO.AcessarModificarDados.LerBlocosRegistro, Serial); }
                        // A three-byte reply made only of 0x5B and 0x5D bytes is treated as a
                        // failed register read, so the search aborts without trying the remaining
                        // ports.
                        if (RegistroVELLAVO.Length == 3)
                        {
                            if ((RegistroVELLAVO[0] == 0x5B) || (RegistroVELLAVO[0] == 0x5D))
                            {
                                if ((RegistroVELLAVO[1] == 0x5B) || (RegistroVELLAVO[1] == 0x5D))
                                {
                                    if ((RegistroVELLAVO[2] == 0x5B) || (RegistroVELLAVO[2] == 0x5D))
                                    {
                                        // The flag was set true before the register read, so every
                                        // failure path after it must reset it.
                                        ComunicacaoVELLAVO.VELLAVOConectado = false;
                                        MessageBox.Show("Não foi possível receber os dados do sistema", "Erro na comunicação serial", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                            }
                        }
                        ComunicacaoVELLAVO.RegistroDoSistema = RegistroVELLAVO;
                        LOG.AvaliaPacoteRegistro(RegistroVELLAVO);
                        // The firmware version checked here is the one set by
                        // AvaliaPacoteRegistro, so the registers must be logged before this loop
                        // runs.
                        foreach (string versao in FENLAVEL.firmwareVELLAVOPermitido)
                        {
                            if (ComunicacaoVELLAVO.FirmwareVELLAVO == versao) { return true; }
                        }
                        MessageBox.Show("A versão do software gravada no VELLAVO é incompatível com essa interface gráfica. \n\rEntre em contato com o fornecedor para atualização do Sistema." +"\r\nVersão do Firmware no VELLAVO : " + ComunicacaoVELLAVO.FirmwareVELLAVO, "Versões imcompatíveis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ComunicacaoVELLAVO.VELLAVOConectado = false;
                        return false;                        
                    }
                }
                catch (Exception)
                {
                    ComunicacaoVELLAVO.VELLAVOConectado = false;
                }

            }
            // Reached when no port answered "-CY", including when the machine has no serial ports.
            MessageBox.Show("Não foi possível receber os dados do sistema", "Sistema não encontrado", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        public static void termina_conexao(SerialPort Serial)
        {
            try
            {
                Serial.Close();                
                ComunicacaoVELLAVO.VELLAVOConectado = false;
            }
            catch (Exception) { }
        }

    }
}
