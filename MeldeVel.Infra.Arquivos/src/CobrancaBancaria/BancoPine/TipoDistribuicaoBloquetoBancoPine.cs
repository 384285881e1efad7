/*
 * Codes for who distributes the slip: bank "1", client "2".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine
{
    public class TipoDistribuicaoBloquetoBancoPine
    {
        public const string BancoDistribui = "1";
        public const string ClienteDistribui = "2";
    }
}
