/*
 * String codes telling whether the bank or the client distributes the boleto.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese
{
    public class TipoEmissaoBoletoBanese
    {
        public const string BancoDistribui = "1";
        public const string ClienteDistribui = "2";
    }
}
