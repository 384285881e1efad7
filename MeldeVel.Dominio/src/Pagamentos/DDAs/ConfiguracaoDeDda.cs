namespace MeldeVel.Dominio.Pagamentos.DDAs
{
    /// <summary>
    /// Where the DDA search looks for open documents: one folder per contract that has one.
    /// </summary>
    public class ConfiguracaoDeDda
    {
        public string[] Caminho0DdaEmAberto { get; set; } = new string[0];
    }
}
