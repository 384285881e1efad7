/*
 * Shapes the payment JSON found in a FitBank webhook message body; ConsultarWebHook maps it onto
 * DocumentoWebHook.
 */
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.WebHook.Pagamentos.FitbankV1
{
    public class RetornoFitBankPagamentoWebHook
    {
        public string DocumentNumber { get; set; }
        
        public int Identifier { get; set; }

        public int EntryId { get; set; }

        /// <summary>
        /// Compared with the StatusPagamentoFitBankWebHook constants to decide whether the payment
        /// is paid, cancelled or ignored.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Kept as text; ConsultarWebHook trims it to the date part and parses it with the
        /// yyyy/MM/dd pattern.
        /// </summary>
        public string PaymentDate { get; set; }

        [JsonProperty("ReturnCode ")]
        public int ReturnCode {get; set; }

        public string ReceiptUrl { get; set; }

        public string Name { get; set; }

        public string SenderNameBank { get; set; }

        public string SenderCodeBank { get; set; }

        public string SenderBranch { get; set; }

        public string SenderAccount { get; set; }

        public string SenderAccountDigit { get; set; }

        public string Barcode { get; set; }

        public string DueDate { get; set; }
        
    }
    
    public class StatusPagamentoFitBankWebHook
    {
        public const string Pago = "Paid";
        public const string Cancelado = "Cancel";
    }
}
