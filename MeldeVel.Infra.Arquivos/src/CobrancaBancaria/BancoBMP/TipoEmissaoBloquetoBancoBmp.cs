/*
 * String codes for who distributes the bank slip.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP
{
    public class TipoEmissaoBloquetoBancoBmp
    {
        public const string BancoDistribui = "1";
        public const string ClienteDistribui = "2";
    }
}
