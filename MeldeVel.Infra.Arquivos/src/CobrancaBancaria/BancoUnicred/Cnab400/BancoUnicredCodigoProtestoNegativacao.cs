/*
 * Protest and negativation instruction codes; the remittance writes these same strings as literals
 * when filling CodigoProtesto.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400
{
    public class BancoUnicredCodigoProtestoNegativacao
    {
        public const string ProtestarDiasCorridos = "1";
        public const string ProtestarEmDiasUteis = "2";
        public const string NaoProtestar = "3";
        public const string Negativar = "4";
        public const string CancelarProtestoNegativar = "0";
    }
}
