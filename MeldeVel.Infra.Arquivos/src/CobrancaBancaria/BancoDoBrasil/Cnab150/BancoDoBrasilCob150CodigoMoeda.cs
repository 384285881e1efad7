namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    /// <summary>
    /// Currency codes written in the file; only "01" and "03" are defined.
    /// </summary>
    public class BancoDoBrasilCob150CodigoMoeda
    {
        // UFIR SIGNIFICA UNIDADE FISCAL DE REFERÊNCIA. ÉUMINDICADOR
        // PARAAATUALIZAÇÃOMONETÁRIAPORLEI.
        // O SEU VALOR ERA BASEADO NA INFLAÇÃO.
        public const string UFIR = "01";
        public const string REAL = "03";
    }
}
