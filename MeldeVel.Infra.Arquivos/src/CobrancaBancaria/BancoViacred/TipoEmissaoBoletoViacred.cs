/*
 * String codes for who issues the boleto; in both cases the bank processes the registration.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred
{
    public class TipoEmissaoBoletoViacred
    {
        public const string BancoEmiteEProcessaRegistro = "1";

        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
