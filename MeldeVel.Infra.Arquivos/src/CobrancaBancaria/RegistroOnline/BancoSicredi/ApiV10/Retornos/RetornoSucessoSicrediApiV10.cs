/*
 * Plain holder of text fields for a bank slip: beneficiary, payer, document, dates, amounts,
 * instructions, typed line and barcode. Every value is a string, including the dates and amounts,
 * so nothing here parses or validates them and callers must convert them.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSicredi.ApiV10.Retornos
{
    public class RetornoSucessoSicrediApiV10
    {
        /// <summary>
        /// The property name contains an accented letter, so a deserializer that maps by name fills
        /// it only from a key spelled the same way.
        /// </summary>
        public string linhaDigitável { get; set; }
        public string codigoBanco { get; set; }
        public string nomeBeneficiario { get; set; }
        public string enderecoBeneficiario { get; set; }
        public string cpfCnpjBeneficiario { get; set; }
        public string cooperativaBeneficiario { get; set; }
        public string postoBeneficiario { get; set; }
        public string codigoBeneficiario { get; set; }
        public string dataDocumento { get; set; }
        public string seuNumero { get; set; }
        public string especieDocumento { get; set; }
        public string aceite { get; set; }
        public string dataProcessamento { get; set; }
        public string nossoNumero { get; set; }
        public string especie { get; set; }
        public string valorDocumento { get; set; }
        public string dataVencimento { get; set; }
        public string nomePagador { get; set; }
        public string cpfCnpjPagador { get; set; }
        public string enderecoPagador { get; set; }
        public string dataLimiteDesconto { get; set; }
        public string valorDesconto { get; set; }
        public string jurosMulta { get; set; }
        public string instrucao { get; set; }
        public string informativo { get; set; }
        public string codigoBarra { get; set; }
    }
}
