/*
 * String codes for the two Banese wallets, used as ICarteira codes by the layout.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese
{
    public class TipoDeCarteiraBanese
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaDescontada = "4";
    }
}
