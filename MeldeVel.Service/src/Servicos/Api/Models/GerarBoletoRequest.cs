/*
 * Request for generating a boleto, with the document type converted to a SAP object type and a PDF
 * flag derived from the text field.
 */
namespace MeldeVel.Service.Servicos.Api.Models
{
    public class GerarBoletoRequest
    {
        public int EmpresaId { get; set; }
        public string TipoDeDocumento { get; set; }
        /// <summary>
        /// Computed on every read. For example, "notafiscal" gives 13 and an unknown string gives
        /// 0.
        /// </summary>
        public int TipoDeObjeto => ConverteTipoDeDocumento.ConverterEmTipoDeDocumentoDoSap(TipoDeDocumento);
        public int NumeroDaNota { get; set; }
        public int NumeroDaParcela { get; set; }
        public string RetornarPdf { get; set; }
        /// <summary>
        /// True only for "S" or "s". Null or any other text gives false.
        /// </summary>
        public bool GerarPdf => RetornarPdf?.ToUpper() == "S";
    }
}
