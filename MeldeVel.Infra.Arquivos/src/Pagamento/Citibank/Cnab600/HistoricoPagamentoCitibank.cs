/*
 * Holds the two-digit supplier-payment history code as a string, keeping its leading zero.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    public class HistoricoPagamentoCitibank
    {
        public const string TipoPagamentoFornecedor = "01";
    }
}
