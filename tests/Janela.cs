/*
 * Runs each test against a fresh main window on its own STA thread. Shared static state is cleared
 * and the VELLAVO folder tree is rebuilt empty on every run. A 100 ms WinForms timer answers the
 * modal dialogs the program opens, which lets the blocking clicks return. Any exception from the
 * test is rethrown on the calling thread after cleanup. Because all of this state is static and on
 * disk, the assembly attribute turns off parallel test runs. Substituto starts and stops a stub
 * script through bash and fails the test if the script exits with a nonzero code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENLAVEL.Tests
{
    /// <summary>
    /// Executa um teste na janela principal real, numa thread STA, e responde às janelas modais
    /// que o programa abre: fecha cada MessageBox guardando título e texto, aceita ou cancela a
    /// escolha de pasta e digita nas caixas de arquivo os nomes da fila Arquivos.
    /// </summary>
    static class Janela
    {
        /// <summary>
        /// Title and text of each message box are kept in the order the boxes appeared, one entry
        /// in each list per box.
        /// </summary>
        public static List<string> Titulos = new List<string>();
        public static List<string> Mensagens = new List<string>();
        /// <summary>
        /// One name is dequeued per file dialog; when the queue is empty, the dialog is cancelled.
        /// </summary>
        public static Queue<string> Arquivos = new Queue<string>();
        public static bool CancelarPasta;

        /// <summary>A pasta pessoal dos testes (HOME em testes.runsettings).</summary>
        public static string Documentos = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string PastaVibracao = Path.Combine(Documentos, "VELLAVO", "LOGs", "Vibracao");
        public static string PastaConvergencia = Path.Combine(Documentos, "VELLAVO", "LOGs", "ConvergenciaAmbiente");

        public static void Executa(Action<FENLAVEL> teste)
        {
            Exception erro = null;
            Thread thread = new Thread(() =>
            {
                Titulos.Clear();
                Mensagens.Clear();
                Arquivos.Clear();
                CancelarPasta = false;
                if (Directory.Exists(Path.Combine(Documentos, "VELLAVO")))
                {
                    Directory.Delete(Path.Combine(Documentos, "VELLAVO"), true);
                }
                Directory.CreateDirectory(PastaVibracao);
                Directory.CreateDirectory(PastaConvergencia);
                FENLAVEL janela = new FENLAVEL();
                // This timer only ticks while the thread pumps messages, which in practice means
                // inside a modal dialog's loop. That is when Responde gets to close the dialog.
                System.Windows.Forms.Timer respostas = new System.Windows.Forms.Timer { Interval = 100 };
                respostas.Tick += (s, e) => Responde();
                respostas.Start();
                janela.Show();
                try
                {
                    // The exception is caught here so the cleanup below still runs; an unhandled
                    // exception on this thread would end the whole process.
                    teste(janela);
                }
                catch (Exception ex)
                {
                    erro = ex;
                }
                respostas.Stop();
                Controle<System.Windows.Forms.Timer>(janela, "timerLink").Enabled = false;
                Controle<System.IO.Ports.SerialPort>(janela, "serialPortVELLAVO").Close();
                janela.Close();
            });
            // WinForms windows and common dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (erro != null)
            {
                // ExceptionDispatchInfo keeps the test's original stack trace when rethrowing.
                ExceptionDispatchInfo.Capture(erro).Throw();
            }
        }

        static void Responde()
        {
            // The open forms are copied to a list first, because closing a dialog changes
            // Application.OpenForms during the loop.
            foreach (Form dialogo in Application.OpenForms.Cast<Form>().ToList())
            {
                // The internal form types are matched by name, because they are not public types.
                if (dialogo.GetType().Name == "MessageBoxForm")
                {
                    Titulos.Add(dialogo.Text);
                    FieldInfo texto = dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // An empty string is stored when the field is missing, so Mensagens stays
                    // index-aligned with Titulos.
                    Mensagens.Add(texto == null ? "" : (string)texto.GetValue(dialogo));
                    dialogo.DialogResult = DialogResult.OK;
                }
                else if (dialogo.GetType().Name == "DialogForm")
                {
                    // A folder browser is recognised by its tree view, and the outcome is chosen
                    // by CancelarPasta.
                    if (dialogo.Controls.Cast<Control>().Any(c => c.GetType().Name == "FolderBrowserTreeView"))
                    {
                        dialogo.DialogResult = CancelarPasta ? DialogResult.Cancel : DialogResult.OK;
                    }
                    else if (Arquivos.Count == 0)
                    {
                        dialogo.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                    }
                    else
                    {
                        // The file-name box is the exact ComboBox type (subclasses are excluded)
                        // with the lowest TabIndex.
                        dialogo.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.TabIndex).First().Text = Arquivos.Dequeue();
                        dialogo.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    }
                }
            }
        }

        /// <summary>Um controle privado da janela, visível ou não.</summary>
        public static T Controle<T>(FENLAVEL janela, string nome)
        {
            // A wrong name makes GetField return null and GetValue then throw, while a wrong T
            // throws on the cast.
            return (T)typeof(FENLAVEL).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(janela);
        }

        /// <summary>Clica num botão da janela como o usuário, mesmo numa aba que não está à vista.</summary>
        public static void Clica(FENLAVEL janela, string botao)
        {
            Button controle = Controle<Button>(janela, botao);
            // OnClick is invoked directly because PerformClick does nothing on a control that
            // cannot be selected. Any dialog the click opens is answered by the timer before this
            // call returns.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controle, new object[] { EventArgs.Empty });
        }
    }

    /// <summary>Liga e desliga o substituto do VELLAVO (stubs/vellavo.sh) atrás de /dev/ttyUSB0.</summary>
    static class Substituto
    {
        static string script = Path.Combine(Raiz(), "stubs", "vellavo.sh");

        static string Raiz()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            // A stubs folder must exist in some ancestor of the base directory, because the loop
            // has no other stopping condition.
            while (!Directory.Exists(Path.Combine(pasta, "stubs")))
            {
                // The trailing slash is trimmed first; otherwise GetDirectoryName would return the
                // same folder and the loop would never climb.
                pasta = Path.GetDirectoryName(pasta.TrimEnd('/'));
            }
            return pasta;
        }

        public static void Inicia(params string[] opcoes)
        {
            // Inicia("a", "b") runs "start a b", and with no options it runs "start " with a
            // trailing space.
            Executa("start " + string.Join(" ", opcoes));
        }

        public static void Para()
        {
            Executa("stop");
        }

        static void Executa(string argumentos)
        {
            Process processo = Process.Start(new ProcessStartInfo("bash", script + " " + argumentos) { UseShellExecute = false });
            processo.WaitForExit();
            // A nonzero exit code from the script fails the calling test.
            Assert.Equal(0, processo.ExitCode);
        }
    }
}
