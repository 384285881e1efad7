/*
 * Maps the JSON body of a card transaction message read by ProcessamentoWebHookJustaV1. Property
 * names are lower camel case to match the payload keys.
 */
namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.JustaV1
{
    public class RetornoJustaWebHook
    {
        public string legalDocument { get; set; }
        public string id { get; set; }
        /// <summary>
        /// The processor acts on APPROVED and REFUSED; any other value leaves the message unread.
        /// </summary>
        public string status { get; set; }
        public string authorizationCode { get; set; }
        public string nsu { get; set; }
        public string saleProduct { get; set; }
        public string acquirerMessage { get; set; }
        public string description { get; set; }
        public string flagName { get; set; }
        public string cardNumber { get; set; }
        /// <summary>
        /// Kept as a string, which the processor converts to int for the installment count.
        /// </summary>
        public string installments { get; set; }
        /// <summary>
        /// Values are in cents and are divided by 100 when used.
        /// </summary>
        public decimal totalValueCents { get; set; }
        /// <summary>
        /// The processor credits this amount divided by 100 and books its gap from totalValueCents
        /// as interest or discount.
        /// </summary>
        public decimal totalLiquidValueCents { get; set; }
        /// <summary>
        /// Kept as text, which the processor strips of dots, cuts at T and parses as a yyyy-MM-dd
        /// date.
        /// </summary>
        public string dateTransaction { get; set; }
        public string saleType { get; set; }
    }
}
