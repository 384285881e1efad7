/*
 * String codes saying whether the bank or the client distributes the bloqueto.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred
{
    public class TipoEmissaoBloquetoViacred
    {
        public const string BancoDistribui = "1";

        public const string ClienteDistribui = "2";
    }
}
