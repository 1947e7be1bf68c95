/*
 * Runs the main form against a throwaway install under a random temp folder. The install has one
 * folder per base in Retaguarda, and each folder holds an Adaptive.ini and a copied
 * AdaptiveReport.exe. The tests write the form's configuration file next to the test binaries and
 * drive its controls by name. A private timer is read by reflection, and the log that a launch
 * leaves in the base folder is checked. Dispose removes the configuration file and the temp tree
 * after each test.
 */
using System.Reflection;

namespace Abrir_Adaptive_Report.Tests
{
    public class Tela_Abrir_Adaptive_ReportTestes : IDisposable
    {
        readonly string Caminho_Config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Adaptive Report.ini");
        readonly string Raiz = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Tela_Abrir_Adaptive_Report Tela;

        // Monta uma instalação com as bases dadas, aponta o arquivo de configuração para ela e abre a tela como o Program
        void Abrir_Tela(params string[] bases)
        {
            foreach (var b in bases)
            {
                var pasta = Path.Combine(Raiz, "Retaguarda", b);
                Directory.CreateDirectory(pasta);
                File.WriteAllText(Path.Combine(pasta, "Adaptive.ini"), "[AdaptiveReport]\r\nDiretorioTrabalho=C:\\Antigo\r\n");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/AdaptiveReport.exe"), Path.Combine(pasta, "AdaptiveReport.exe"));
            }
            // Raiz is written in quotes as the default path. C:\Relatorios is the value expected
            // later in the chosen base's Adaptive.ini.
            File.WriteAllText(Caminho_Config, $"[Configuracao]\r\nCaminho_Padrao = \"{Raiz}\"\r\nCaminho_Base_Relatorios=C:\\Relatorios\r\n");
            Tela = new Tela_Abrir_Adaptive_Report();
            Tela.Show();
        }

        T Controle<T>(string nome) where T : Control => (T)Tela.Controls[nome];

        /// <summary>
        /// The names are sorted, so the asserts don't depend on the order the list is filled in.
        /// </summary>
        string[] Itens() => Controle<ListView>("ListaServidores").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();

        void Abrir() => Controle<Button>("btnAbrirPetros").PerformClick();

        /// <summary>
        /// "Tempo" is a private field, so reading whether it is enabled needs reflection with
        /// NonPublic and Instance.
        /// </summary>
        bool Tempo_Ligado() => ((System.Windows.Forms.Timer)typeof(Tela_Abrir_Adaptive_Report).GetField("Tempo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Tela)).Enabled;

        string Log(string nome_Base) => Path.Combine(Raiz, "Retaguarda", nome_Base, "AdaptiveReport.log");

        string Esperar_Log(string nome_Base)
        {
            // O stand-in cria o log antes de escrever a linha, então se espera a linha inteira
            var texto = "";
            // This polls up to 100 times at 50 ms, about 5 seconds. On timeout it returns whatever
            // partial or empty text it has, and the caller's assert then fails.
            for (int i = 0; i < 100 && !texto.EndsWith("\n"); i++)
            {
                Thread.Sleep(50);
                texto = File.Exists(Log(nome_Base)) ? File.ReadAllText(Log(nome_Base)) : "";
            }
            return texto;
        }

        public void Dispose()
        {
            // Tela is null when a test failed before creating the form.
            Tela?.Dispose();
            File.Delete(Caminho_Config);
            if (Directory.Exists(Raiz))
            {
                Directory.Delete(Raiz, true);
            }
        }

        [Fact]
        public void Cria_A_Configuracao_Padrao_E_Mantem_A_Existente()
        {
            // With no file present, the constructor must write the default file, trailing space
            // and spacing included.
            File.Delete(Caminho_Config);
            Tela = new Tela_Abrir_Adaptive_Report();
            Assert.Equal(new[] { "[Configuracao] ", "Caminho_Padrao = \"\"", "Caminho_Base_Relatorios=C:\\Fabrica de Relatorios\\BasedeRelatorios" }, File.ReadAllLines(Caminho_Config));

            Tela.Dispose();
            // This uses \n endings and no spaces. Comparing the whole text shows that an existing
            // file is left exactly as it was.
            var existente = "[Configuracao]\nCaminho_Padrao=\"\"\nCaminho_Base_Relatorios=C:\\Outro\n";
            File.WriteAllText(Caminho_Config, existente);
            Tela = new Tela_Abrir_Adaptive_Report();
            Assert.Equal(existente, File.ReadAllText(Caminho_Config));
        }

        [Fact]
        public void Lista_As_Bases_E_Abre_A_Unica_Sem_Clique()
        {
            Abrir_Tela();
            Assert.Empty(Itens());

            Tela.Dispose();
            // A base folder with no files in it is still listed.
            Directory.CreateDirectory(Path.Combine(Raiz, "Retaguarda", "VAZIA"));
            Abrir_Tela("MATRIZ", "LOJA_CENTRO");
            Assert.Equal(new[] { "LOJA_CENTRO", "MATRIZ", "VAZIA" }, Itens());

            Tela.Dispose();
            // Only MATRIZ remains, so clicking the button with nothing selected still opens it.
            Directory.Delete(Raiz, true);
            Abrir_Tela("MATRIZ");
            Abrir();
            Assert.StartsWith(Path.Combine(Raiz, "Retaguarda", "MATRIZ"), Esperar_Log("MATRIZ"));
        }

        [Fact]
        public void Pesquisa_Filtra_Limpa_E_Seleciona_A_Unica()
        {
            Abrir_Tela("LOJA_CENTRO", "LOJA_NORTE", "MATRIZ");
            var pesquisa = Controle<TextBox>("txtPesquisa");
            var lista = Controle<ListView>("ListaServidores");

            pesquisa.Text = "loja";
            Assert.Equal(new[] { "LOJA_CENTRO", "LOJA_NORTE" }, Itens());

            // Clearing the search brings back all three items, but the earlier selection does not
            // count afterwards, so the button asks for a base.
            lista.Items[0].Selected = true;
            pesquisa.Text = "";
            Assert.Equal(3, lista.Items.Count);
            Abrir();
            Assert.Equal("Selecione uma Base", Controle<Label>("lblMensagem").Text);

            pesquisa.Text = "triz";
            // OnKeyUp is protected, so Enter is sent by reflection. A single match is then
            // selected and its name is shown.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pesquisa, new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.True(lista.Items[0].Selected);
            Assert.Equal("MATRIZ", Controle<Label>("lblMensagem").Text);
        }

        [Fact]
        public void Abre_A_Base_Escolhida_E_Pede_Uma_Sem_Escolha()
        {
            Abrir_Tela("LOJA_CENTRO", "MATRIZ");
            Abrir();
            Assert.Equal("Selecione uma Base", Controle<Label>("lblMensagem").Text);
            // The wait gives any launch time to write a log before checking that none was written.
            Thread.Sleep(300);
            Assert.False(File.Exists(Log("LOJA_CENTRO")) || File.Exists(Log("MATRIZ")));

            Controle<ListView>("ListaServidores").Items.Cast<ListViewItem>().First(i => i.Text == "LOJA_CENTRO").Selected = true;
            Abrir();
            // The trailing space checks that the log starts with the folder path and then a
            // separator, not with a longer name.
            Assert.StartsWith(Path.Combine(Raiz, "Retaguarda", "LOJA_CENTRO") + " ", Esperar_Log("LOJA_CENTRO"));
            // Opening a base rewrites its DiretorioTrabalho from C:\Antigo to the
            // Caminho_Base_Relatorios value in the configuration.
            Assert.Equal("C:\\Relatorios", new LerGravarArquivoIni(Path.Combine(Raiz, "Retaguarda", "LOJA_CENTRO", "Adaptive.ini")).ReadString("AdaptiveReport", "DiretorioTrabalho"));
            Assert.False(File.Exists(Log("MATRIZ")));
        }

        [Fact]
        public void Nao_Fechar_Impede_O_Fechamento_Apos_Abrir()
        {
            Abrir_Tela("MATRIZ");
            var nao_Fechar = Controle<CheckBox>("cbxNaoFechar");

            // When checked, the close timer stays off after opening; when unchecked, it is turned
            // on.
            nao_Fechar.Checked = true;
            Abrir();
            Assert.False(Tempo_Ligado());

            nao_Fechar.Checked = false;
            Abrir();
            Assert.True(Tempo_Ligado());
        }
    }
}
