/*
 * Checks LerGravarArquivoIni against a temporary file that each test writes by hand, first reading
 * values with the section and key rules, then writing values and comparing the file line by line.
 */
namespace Abrir_Adaptive_Report.Tests
{
    public class LerGravarArquivoIniTestes
    {
        readonly string Caminho_Ini = Path.GetTempFileName();

        [Fact]
        public void Le_Valores_Com_As_Regras_Do_Ini()
        {
            // The section header with a trailing space, the spaced key and the spaced " [ Outra ]"
            // line still match. The quoted "" becomes an empty string once its quotes are removed.
            File.WriteAllLines(Caminho_Ini, new[] { "[Configuracao] ", "Caminho_Padrao = \"\"", "Nome = \"C:\\Pasta\"", " [ Outra ]", "chave=valor" });
            var ini = new LerGravarArquivoIni(Caminho_Ini);

            Assert.Equal("", ini.ReadString("configuracao", "CAMINHO_PADRAO"));
            Assert.Equal("C:\\Pasta", ini.ReadString("Configuracao", "Nome"));
            Assert.Equal("valor", ini.ReadString("OUTRA", "Chave"));
            // "chave" exists only under [Outra], so looking it up in Configuracao returns empty.
            Assert.Equal("", ini.ReadString("Configuracao", "chave"));
            Assert.Equal("", ini.ReadString("Outra", "Nada"));
            Assert.Equal("", ini.ReadString("Nada", "chave"));
        }

        [Fact]
        public void Grava_Valores_Mantendo_As_Outras_Linhas()
        {
            File.WriteAllLines(Caminho_Ini, new[] { "[AdaptiveReport]", "Outra=1", "DiretorioTrabalho = C:\\Antigo", "", "[Geral]", "x=2" });
            var ini = new LerGravarArquivoIni(Caminho_Ini);

            // The key keeps its spelling from the file, and the spaces around '=' are dropped.
            ini.WriteString("adaptivereport", "diretoriotrabalho", "C:\\Novo");
            // "Nova" goes after the last non-blank line of the section, so it comes before the
            // blank line and not after it.
            ini.WriteString("AdaptiveReport", "Nova", "3");
            // A missing section is added with its key at the end of the file.
            ini.WriteString("Novo", "k", "v");

            Assert.Equal(new[] { "[AdaptiveReport]", "Outra=1", "DiretorioTrabalho=C:\\Novo", "Nova=3", "", "[Geral]", "x=2", "[Novo]", "k=v" }, File.ReadAllLines(Caminho_Ini));
        }
    }
}
