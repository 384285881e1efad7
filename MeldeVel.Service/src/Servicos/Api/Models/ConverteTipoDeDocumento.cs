/*
 * Converts boleto document types between the domain enum, lowercase API strings, and numeric SAP
 * object types.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;

namespace MeldeVel.Service.Servicos.Api.Models
{
    public class ConverteTipoDeDocumento
    {
        /// <summary>
        /// The match is exact and case-sensitive. Null or any unlisted string returns 0.
        /// </summary>
        public static int ConverterEmTipoDeDocumentoDoSap(string tipoDeDocumento)
        {
            switch (tipoDeDocumento)
            {
                case "notafiscal": return 13;
                case "adiantamento": return 203;
                case "lcm": return 30;
                default: return 0;
            }
        }

        /// <summary>
        /// Any enum value other than the three listed becomes "boleto", which
        /// ConverterEmTipoDeDocumentoDoSap turns into 0.
        /// </summary>
        public static string ObterTipoDeDocumento(TipoDeDocumentoDeBoletoEnum tipoDeDocumentoEnum)
        {
             switch (tipoDeDocumentoEnum)
             {
                 case TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida: return "notafiscal";
                 case TipoDeDocumentoDeBoletoEnum.AdiantamentoDeCliente: return "adiantamento";
                 case TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual: return "lcm";
                 default: return "boleto";
             }
        }
    }
}
