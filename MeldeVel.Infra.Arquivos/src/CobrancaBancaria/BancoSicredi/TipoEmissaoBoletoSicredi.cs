/*
 * String codes for who distributes boletos: "1" bank, "2" client.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi
{
    public class TipoEmissaoBoletoSicredi
    {
        public const string BancoDistribui = "1";
        public const string ClienteDistribui = "2";
    }
}
