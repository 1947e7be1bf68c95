namespace Abrir_Adaptive_Report
{
    /// <summary>
    /// Classe que lê e grava os valores de um arquivo .ini
    /// </summary>
    public class LerGravarArquivoIni
    {
        string Caminho_Arquivo;

        public LerGravarArquivoIni(string caminho)
        {
            Caminho_Arquivo = caminho;
        }

        /// <summary>
        /// Lê o valor da chave na seção, sem as aspas; vazio quando a chave ou a seção não existe
        /// </summary>
        public string ReadString(string secao, string chave)
        {
            var linhas = Ler_Linhas();
            int indice = Procurar_Chave(linhas, secao, chave, out _);
            if (indice < 0)
            {
                return "";
            }

            var valor = linhas[indice].Substring(linhas[indice].IndexOf('=') + 1).Trim();
            if (valor.Length >= 2 && valor.StartsWith("\"") && valor.EndsWith("\""))
            {
                valor = valor.Substring(1, valor.Length - 2);
            }
            return valor;
        }

        /// <summary>
        /// Grava o valor da chave na seção, mantendo as demais linhas do arquivo
        /// </summary>
        public void WriteString(string secao, string chave, string valor)
        {
            var linhas = Ler_Linhas();
            int indice = Procurar_Chave(linhas, secao, chave, out int fim_Secao);
            if (indice >= 0)
            {
                linhas[indice] = $"{linhas[indice].Substring(0, linhas[indice].IndexOf('=')).TrimEnd()}={valor}";
            }
            else if (fim_Secao >= 0)
            {
                linhas.Insert(fim_Secao, $"{chave}={valor}");
            }
            else
            {
                linhas.Add($"[{secao}]");
                linhas.Add($"{chave}={valor}");
            }
            File.WriteAllLines(Caminho_Arquivo, linhas);
        }

        private List<string> Ler_Linhas()
        {
            return File.Exists(Caminho_Arquivo) ? File.ReadAllLines(Caminho_Arquivo).ToList() : new List<string>();
        }

        private int Procurar_Chave(List<string> linhas, string secao, string chave, out int fim_Secao)
        {
            // fim_Secao fica na linha seguinte à última da seção que não está em branco
            fim_Secao = -1;
            bool na_Secao = false;
            for (int i = 0; i < linhas.Count; i++)
            {
                var linha = linhas[i].Trim();
                if (linha.StartsWith("["))
                {
                    na_Secao = string.Equals(linha.Trim('[', ']', ' ', '\t'), secao.Trim(), StringComparison.OrdinalIgnoreCase);
                    if (na_Secao)
                    {
                        fim_Secao = i + 1;
                    }
                }
                else if (na_Secao && linha.Length > 0)
                {
                    fim_Secao = i + 1;
                    int igual = linha.IndexOf('=');
                    if (igual > 0 && string.Equals(linha.Substring(0, igual).Trim(), chave.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
