/*
 * String codes telling whether the bank or the client distributes the bloqueto.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal
{
    public class TipoDistribuicaoBloquetoBancoOriginal
    {
        public const string BancoDistribui = "1";
        public const string ClienteDistribui = "2";
    }
}
