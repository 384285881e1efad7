/*
 * Single-character codes telling whether the bank or the client emits the boleto.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex
{
    public class TipoEmissaoBoletoMiradex
    {
        public const string BancoEmiteEProcessaRegistro = "1";
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
