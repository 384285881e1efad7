namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter
{
    /// <summary>
    /// File direction codes as one-character strings, ready to be written into a fixed-width field.
    /// </summary>
    public class TipoDeArquivoBancoVoiter
    {
        /// <summary>
        /// Remessa do cliente
        /// </summary>
        public const string Remessa = "1";

        /// <summary>
        /// Retorno do cliente
        /// </summary>
        public const string Retorno = "2";
    }
}
