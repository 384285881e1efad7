/*
 * Carteira codes for this bank, held as two-character strings.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP
{
    public class BancoBmpTipoDeCarteira
    {
        public const string CobrancaSimples = "01";
        public const string CobrancaRegistrada = "09";
        public const string CarteiraComRegistro = "19";
    }
}
