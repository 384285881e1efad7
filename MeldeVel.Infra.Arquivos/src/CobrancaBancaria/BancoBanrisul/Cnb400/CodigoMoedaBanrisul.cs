/*
 * Two one-character string constants for Banrisul files.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400
{
    public class CodigoMoedaBanrisul
    {
        public const string VALORDIARIO = "0";
        public const string TAXADIARIA = "1";
    }
}
