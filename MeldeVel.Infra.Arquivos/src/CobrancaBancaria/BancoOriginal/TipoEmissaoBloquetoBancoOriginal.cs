/*
 * String codes for bloqueto issuance; in both cases the bank processes the registration.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal
{
    public class TipoEmissaoBloquetoBancoOriginal
    {
        public const string BancoEmiteEProcessaRegistro = "1";
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
