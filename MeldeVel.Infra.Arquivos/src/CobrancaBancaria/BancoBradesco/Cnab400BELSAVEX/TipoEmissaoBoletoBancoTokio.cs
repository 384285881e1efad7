/*
 * Holds two single-character string constants, "6" and "8", for boleto emission modes.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX
{
    public class TipoEmissaoBoletoBancoTokio
    {
        public const string BancoEmiteEProcessaRegistro = "6";
        public const string ClienteEmiteBancoProcessaRegistro = "8";
    }
}
