/*
 * Groups string constants holding one-character codes: carteira types 1 to 5, the tradicional and
 * escritural document types, and two pairs of codes for who distributes the bloqueto and who emits
 * the boleto. The classes hold only constants, so callers compare or write these strings directly.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara
{
    public class TipoDeCarteiraGuanabara
    {
        public const string CobrancaSimples = "1";
        /// <summary>
        /// Vinculada
        /// </summary>
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";
        public const string CobrancaVendor = "5";
    }

    public class TipoDeDocumentoGuanabara
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }

    public class TipoEmissaoBloquetoGuanabara
    {
        public const string BancoDistribui = "1";
        public const string ClienteDistribui = "2";
    }
    public class TipoEmissaoBoletoGuanabara
    {
        public const string BancoEmiteEProcessaRegistro = "1";
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
