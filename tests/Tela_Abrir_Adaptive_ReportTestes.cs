using System.Reflection;

namespace Abrir_Adaptive_Report.Tests
{
    public class Tela_Abrir_Adaptive_ReportTestes : IDisposable
    {
        readonly string Caminho_Config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Adaptive Report.ini");
        readonly string Raiz = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Tela_Abrir_Adaptive_Report Tela;

        // Monta uma instalação com as bases dadas, aponta o arquivo de configuração para ela e abre a tela como o Program
        Tela_Abrir_Adaptive_Report Abrir_Tela(params string[] bases)
        {
            foreach (var b in bases)
            {
                var pasta = Path.Combine(Raiz, "Retaguarda", b);
                Directory.CreateDirectory(pasta);
                File.WriteAllText(Path.Combine(pasta, "Adaptive.ini"), "[AdaptiveReport]\r\nDiretorioTrabalho=C:\\Antigo\r\n");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/AdaptiveReport.exe"), Path.Combine(pasta, "AdaptiveReport.exe"));
            }
            File.WriteAllText(Caminho_Config, $"[Configuracao]\r\nCaminho_Padrao = \"{Raiz}\"\r\nCaminho_Base_Relatorios=C:\\Relatorios\r\n");
            Tela = new Tela_Abrir_Adaptive_Report();
            Tela.Show();
            return Tela;
        }

        T Controle<T>(string nome) where T : Control => (T)Tela.Controls[nome];

        string[] Itens() => Controle<ListView>("ListaServidores").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();

        public void Dispose()
        {
            Tela?.Dispose();
            File.Delete(Caminho_Config);
            if (Directory.Exists(Raiz))
            {
                Directory.Delete(Raiz, true);
            }
        }

        [Fact]
        public void Lista_As_Bases_Da_Instalacao()
        {
            Directory.CreateDirectory(Path.Combine(Raiz, "Retaguarda", "VAZIA"));
            Abrir_Tela("MATRIZ", "LOJA_CENTRO");
            Assert.Equal(new[] { "LOJA_CENTRO", "MATRIZ", "VAZIA" }, Itens());
        }
    }
}
