/*
 * Shows a borderless, rounded launcher window that lists database folders found under Retaguarda
 * directories and starts AdaptiveReport.exe for the chosen one. The constructor makes sure the
 * default Adaptive Report.ini exists, reads it to find launcher roots and the report base path,
 * fills the list and reveals the controls. Typing in the search box filters the list. Selecting an
 * item sets BaseConexao, and double-click or Enter calls Abrir_Adaptive_Report. After a successful
 * start, the Tempo timer closes the window unless Não Fechar is checked. Closing cancels the first
 * request and fades the window out first.
 */
using System.Diagnostics;

namespace Abrir_Adaptive_Report
{
    /// <summary>
    /// Classe <see langword="public partial class"/> que representa a Interface da Tela_Abrir_Adaptive_Report
    /// </summary>
    public partial class Tela_Abrir_Adaptive_Report : Form
    {

        /// <summary>
        /// Launcher root folders with the trailing Retaguarda removed; every later lookup appends
        /// Retaguarda to them again.
        /// </summary>
        List<string> Lista_Caminho_Adaptive_Launcher;
        /// <summary>
        /// Name of the selected base folder. A blank value blocks Abrir_Adaptive_Report.
        /// </summary>
        string BaseConexao;
        /// <summary>
        /// Report base path read from the ini. It is written into a base's Adaptive.ini when that
        /// file holds a different working directory.
        /// </summary>
        string Caminho_Base_Relatorios;
        /// <summary>
        /// Unfiltered list of every base name found. txtPesquisa_TextChanged rebuilds the visible
        /// list from it, so it must keep all names even while the view is filtered.
        /// </summary>
        List<string> lstServidores_Nome;

        #region Eventos  Padrão do Windows        


        /// <summary>
        /// Used with SendMessage by mover_Janela_Windows so that dragging any wired control moves
        /// the borderless form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int IParam);

        #endregion

        #region DLLS

        /// <summary>
        /// Returns a region handle that Arredondar turns into the form's Region.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        #endregion

        /// <summary>
        /// Construtor da tela principal
        /// </summary>
        public Tela_Abrir_Adaptive_Report()
        {
            //Chama o designer para instanciar todos os componentes
            InitializeComponent();
            // Runs after InitializeComponent so Width and Height already hold the designer size
            // when the rounded region is cut.
            Arredondar();
            // Must exist before Ler_Base_Adaptive_Launcher, which adds every base name found to it.
            lstServidores_Nome = new List<string>();
            // Must run before reading, because Ler_Base_Adaptive_Launcher opens the same ini file.
            CriarConfiguracao();
            Ler_Base_Adaptive_Launcher();
            Listar_Servidores_Encontrado();
            if (ListaServidores.Items.Count > 0)
            {
                // Focus is retried through the timer rather than set here, because the form is not
                // shown yet and the search box cannot take focus.
                Tempo_Focus.Enabled = true;
            }

        }

        /// <summary>
        /// Esse metodo é chamado toda vez que o mouse descese sobre essa janela
        /// </summary>
        private void mover_Janela_Windows(object sender, MouseEventArgs e)
        {
            // Move a janela quando se mover com o mouse
            ReleaseCapture();
            // The capture is released first so the window takes over the drag from the control
            // that received the mouse-down.
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        internal void Arredondar()
        {
            Paint += new PaintEventHandler(set_background);
            FormBorderStyle = FormBorderStyle.None;
            // The region is fixed to the size at this moment; with no border the user cannot
            // resize the form, so the corners stay correct.
            Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 15, 15));
        }

        private void set_background(object sender, PaintEventArgs e)
        {
            // Covers the whole form so the gradient fills every pixel left inside the rounded
            // region.
            Rectangle recGradiente = new Rectangle(0,
                                                   0,
                                                   Width,
                                                   Height);


            using System.Drawing.Drawing2D.LinearGradientBrush gradiente = new System.Drawing.Drawing2D.LinearGradientBrush(recGradiente,
                                                                                                                       Color.LightGray,
                                                                                                                       Color.Black,
                                                                                                                       20f);
            // The using declaration disposes the brush when the handler returns, once per paint.
            e.Graphics.FillRectangle(gradiente, recGradiente);
        }

        /// <summary>
        /// verificar se o forme esta fechado atraves do opcity setando para 1 se ele nao esta fechado
        /// causando um efeito de fechamento
        /// </summary>
        private void Fechar_Janela_Closing(object sender, FormClosingEventArgs e)
        {

            // Opacity is 1 only on the first close request. After the fade it is 0, so the Close
            // call below passes through this check and the form really closes.
            if (this.Opacity == 1)
            {
                e.Cancel = true;
                // With i = 90, 80, …, 0 the loop runs ten steps of 0.1 opacity, with 20 ms between
                // them, for about 200 ms. It stops once i reaches -10.
                for (int i = 90; i > -10; i -= 10)
                {
                    this.Opacity = (double)i / 100;
                    System.Threading.Thread.Sleep(20);
                }
                this.Close();
            }
        }

        private void CriarConfiguracao()
        {
            var conf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Adaptive Report.ini");

            // An existing ini is never overwritten, so any edits the user made survive.
            if (File.Exists(conf))
            {
                return;
            }

            string[] Config_Arquivo = {
                  "[Configuracao] ",
                  "Caminho_Padrao = \"\"",
                  "Caminho_Base_Relatorios=C:\\Fabrica de Relatorios\\BasedeRelatorios",
            };

            var sw = new StreamWriter(conf);
            foreach (var s in Config_Arquivo)
            {
                sw.WriteLine(s);
            }
            sw.Flush();
            sw.Close();
        }

        private void Ler_Base_Adaptive_Launcher()
        {
            Lista_Caminho_Adaptive_Launcher = new List<string>();

            var Leitura = new LerGravarArquivoIni(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Adaptive Report.ini"));

            //Adiciona caminho padrao na lista
            try
            {
                // If reading the key or GetFullPath throws, nothing is added. The fallback folder
                // search below then runs, because it depends only on the list being empty.
                Lista_Caminho_Adaptive_Launcher.Add(Path.GetFullPath(Leitura.ReadString("Configuracao", "Caminho_Padrao").Trim()));
            }
            catch { }

            try
            {
                Caminho_Base_Relatorios = Leitura.ReadString("Configuracao", "Caminho_Base_Relatorios");
            }
            catch
            {

            }

            // The standard install folders are checked only when the ini gave no usable path.
            if (Lista_Caminho_Adaptive_Launcher.Count == 0)
            {
                //Lista de possiveis locais da instalação do adaptive Launcher
                List<string> Poss_Diretorios_Launcher = new List<string>();

                Poss_Diretorios_Launcher.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                                                          "Adaptive\\Launcher\\Retaguarda"));

                Poss_Diretorios_Launcher.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                                          "Adaptive\\Launcher\\Retaguarda"));

                foreach (var PosDir in Poss_Diretorios_Launcher)
                {
                    try
                    {
                        // The stored root has \Retaguarda removed, because the loop below and
                        // Abrir_Adaptive_Report add it back.
                        if (Directory.Exists(PosDir))
                            Lista_Caminho_Adaptive_Launcher.Add(PosDir.Replace("\\Retaguarda", ""));
                    }
                    catch { }
                }
            }

            //Adiciona o BaseConexao Encontradas na lista
            if (Lista_Caminho_Adaptive_Launcher.Count > 0)
            {
                foreach (var Caminho in Lista_Caminho_Adaptive_Launcher)
                {
                    string[] Servidores = new string[0];
                    try
                    {
                        // A root without a readable Retaguarda folder leaves the array empty and
                        // is skipped.
                        Servidores = Directory.GetDirectories($"{Caminho}\\Retaguarda");
                    }
                    catch { }

                    foreach (var Serv in Servidores)
                    {
                        try//Nesse bloco tenta usar esse indice
                        {
                            string[] Servidor_Split = Serv.Split('\\', '/');
                            // The last path segment is the base name. A name found under two roots
                            // is listed twice.
                            lstServidores_Nome.Add(Servidor_Split[Servidor_Split.Length - 1]);

                            ListViewItem lstServer = new ListViewItem();
                            lstServer.Text = Servidor_Split[Servidor_Split.Length - 1];
                            ListaServidores.Items.Add(lstServer);
                        }
                        catch { }//Caso ocorra algum erro ele não faz nada


                    }
                }
                // With exactly one base, it is preselected so the user can open it without
                // choosing.
                if (lstServidores_Nome.Count == 1)
                {
                    BaseConexao = lstServidores_Nome[0];
                }

            }

        }

        private void Listar_Servidores_Encontrado()
        {
            txtPesquisa.Visible = true;
            lblPesquisa.Visible = true;
            cbxNaoFechar.Visible = true;
            // Stops any pending auto-close. It also reveals controls that the designer starts
            // hidden.
            Tempo.Enabled = false;
            lblMensagem.Visible = true;
            ListaServidores.Visible = true;
            lblBasesDados.Visible = true;
            btnAbrirPetros.Visible = true;
        }


        private void Abrir_Adaptive_Report()
        {


            if (string.IsNullOrWhiteSpace(BaseConexao))
            {
                lblMensagem.Text = "Selecione uma Base";
            }
            else
            {

                //Verifica copmo é chamado o Adaptiver
                string Dir_Adaptive = "";
                string Caminho_AdaptiveReport = "";
                string Adaptive_Ini = "";

                //Faz Pesquisa nos diretorios base do Adaptive Launcher
                foreach (var Caminho in Lista_Caminho_Adaptive_Launcher)
                {
                    // Roots are tried in list order, and the first one holding both Adaptive.ini
                    // and AdaptiveReport.exe for this base wins.
                    var Cam_AdaptiveIni = Path.Combine(Caminho, $"Retaguarda\\{BaseConexao}\\Adaptive.ini");
                    var Cam_AdaptiveReport = Path.Combine(Caminho, $"Retaguarda\\{BaseConexao}\\AdaptiveReport.exe");

                    if (File.Exists(Cam_AdaptiveIni) && File.Exists(Cam_AdaptiveReport))
                    {
                        Adaptive_Ini = Cam_AdaptiveIni;
                        Caminho_AdaptiveReport = Cam_AdaptiveReport;
                        Dir_Adaptive = Path.Combine(Caminho, $"Retaguarda\\{BaseConexao}");
                        break;
                    }

                }

                // When no root matched, Adaptive_Ini is never assigned a real path, so this check
                // fails and the warning is shown instead.
                if (File.Exists(Adaptive_Ini))
                {
                    var Config_Adaptive = new LerGravarArquivoIni(Adaptive_Ini);


                    var Dir_Trabalho = Config_Adaptive.ReadString("AdaptiveReport", "DiretorioTrabalho");
                    if (string.IsNullOrWhiteSpace(Dir_Trabalho))
                    {
                        Dir_Trabalho = Caminho_Base_Relatorios;
                    }
                    else
                    {
                        // The base's Adaptive.ini is rewritten only when it has a non-blank
                        // working directory that differs from Caminho_Base_Relatorios.
                        if (Dir_Trabalho != Caminho_Base_Relatorios)
                        {
                            Config_Adaptive.WriteString("AdaptiveReport", "DiretorioTrabalho", Caminho_Base_Relatorios);
                        }
                    }

                    ProcessStartInfo Inicio_Processo = new ProcessStartInfo(Caminho_AdaptiveReport);
                    // The exe starts inside its base folder, next to its Adaptive.ini.
                    Inicio_Processo.WorkingDirectory = Dir_Adaptive;

                    Process.Start(Inicio_Processo);

                    if (!cbxNaoFechar.Checked)
                    {
                        // Tempo has a 1000 ms interval, so the window closes about one second
                        // after the report starts.
                        Tempo.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show("Pasta Retaguarda e Adaptive.ini não esta em mesmo diretorio raiz!, Arrume a instalação ou Verifique o Arquivo de Configuração", "Aviso");
                }
            }
        }

        #region Eventos Controles

        private void Tempo_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick fires once. Close then goes through the fade in
            // Fechar_Janela_Closing.
            Tempo.Enabled = false;
            this.Close();
        }

        private void btnAbrirPetros_Click(object sender, EventArgs e)
        {
            Abrir_Adaptive_Report();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Tempo.Enabled = false;
            // This button is also the form's CancelButton, so Esc ends the application the same
            // way.
            Application.Exit();
        }

        private void ListaServidores_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Abrir_Adaptive_Report();
        }

        private void ListaServidores_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // The event also fires on deselection. SelectedItems is then empty and indexing
                // throws, and the catch keeps the previous BaseConexao.
                this.BaseConexao = ListaServidores.SelectedItems[0].Text;
                lblMensagem.Text = BaseConexao;
            }
            catch
            {

            }

        }

        private void txtPesquisa_TextChanged(object sender, EventArgs e)
        {
            // Clearing the items drops the current selection, but BaseConexao keeps its value
            // unless the box becomes blank.
            ListaServidores.Items.Clear();

            foreach (var Nome in lstServidores_Nome)
            {
                // Case-insensitive substring match on trimmed text. For example, "loja" keeps both
                // LOJA01 and Matriz_Loja, and empty text keeps all names.
                if (Nome.ToUpper().Contains(txtPesquisa.Text.Trim().ToUpper()))
                {
                    ListViewItem lstServer = new ListViewItem();
                    lstServer.Text = Nome;
                    ListaServidores.Items.Add(lstServer);
                }
            }

            if (String.IsNullOrWhiteSpace(txtPesquisa.Text))
            {
                BaseConexao = "";
            }
        }

        private void Tempo_Focus_Tick(object sender, EventArgs e)
        {
            Tempo_Focus.Enabled = false;
            try
            {
                if (txtPesquisa.CanFocus)
                {
                    txtPesquisa.Focus();
                }
                else
                {
                    // Re-arming the timer keeps retrying on each tick until the search box can
                    // take focus.
                    Tempo_Focus.Enabled = true;
                }
            }
            catch
            {

            }
        }

        private void txtPesquisa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (ListaServidores.Items.Count > 0)
                {
                    if (ListaServidores.CanFocus)
                    {
                        ListaServidores.Focus();
                    }

                    // Selecting the single match fires ItemSelectionChanged, which sets
                    // BaseConexao. A second Enter, now in the list, opens it.
                    if (ListaServidores.Items.Count == 1)
                    {
                        try
                        {
                            ListaServidores.Items[0].Selected = true;
                        }
                        catch { }
                    }
                }
            }
        }

        private void ListaServidores_KeyUp(object sender, KeyEventArgs e)
        {
            // This fires on Enter key-up in the list. The Enter that moved focus here from the
            // search box was raised on the text box, so it does not open anything.
            if (e.KeyCode == Keys.Enter)
            {
                Abrir_Adaptive_Report();
            }
        }

        private void lblBasesDados_Click(object sender, EventArgs e)
        {

        }

        private void cbxNaoFechar_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxNaoFechar.Checked)
            {
                // Stops an auto-close already counting down after a launch. Unchecking does not
                // restart it.
                Tempo.Enabled = false;
                this.TopMost = false;
                this.ShowInTaskbar = true;
            }
            else
            {
                this.ShowInTaskbar = false;
                this.TopMost = true;
            }

        }
        #endregion
    }
}
