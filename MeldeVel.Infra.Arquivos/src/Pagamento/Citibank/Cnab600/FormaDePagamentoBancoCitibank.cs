/*
 * Holds the three-digit payment-method codes for Citibank CNAB 600 payment files as string
 * constants. Keeping them as strings preserves each code's leading zero, so callers can copy them
 * straight into fixed-width fields.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    public class FormaDePagamentoBancoCitibank
    {
        public const string FormaDePagamentoTransferenciaCc = "072";
        public const string FormaDePagamentoTransferenciaDoc = "071";
        public const string FormaDePagamentoTransferenciaTed = "083";
        public const string FormaDePagamentoPagamentoBoleto = "081";
        public const string FormaDePagamentoPagamentoChequeAdmin = "073";
        public const string FormaDePagamentoPagamentoConcessionaria = "088";
        public const string FormaDePagamentoPagamentoTributo = "089";
    }
}
