/*
 * Transaction type codes matching the table's credit "1" and debit "2" entries.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.BancoRendimento
{
    public class TipoTransacaoBancoRendimento
    {
        public const string TipoTransacaoCredito = "1";

        public const string TipoTransacaoDebito = "2";
    }
}
