namespace Abrir_Adaptive_Report
{
    internal static class Program
    {
        /// <summary>
        /// Ponto de entrada principal da aplicação
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Tela_Abrir_Adaptive_Report());
        }
    }
}
