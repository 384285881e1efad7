/*
 * Lists the two-digit event codes of PagSeguro movements as string constants, so any comparison
 * must use the zero-padded form, such as "05" and not "5". Codes 01 to 08 come back, with matching
 * descriptions, as the adjustment motives of TabelasDaPagSeguroV201. Code 13 has no constant.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro
{
    public class TipoDeEventoPagSeguro
    {
        public const string VendaouPagamento = "01";
        public const string AjusteACredito = "02";
        public const string AjusteADebito = "03";
        public const string Saque = "04";
        public const string Chargeback = "05";
        public const string Cancelamento = "06";
        public const string SaldoInicial = "07";
        public const string SaldoFinal = "08";
        public const string AberturaDisputa = "09";
        public const string EncerramentoDisputa = "10";
        public const string AberturaPreChargeback = "11";
        public const string EncerramentoPreChargeback = "12";
        public const string AgendamentoSaqueCip = "14";
        public const string SaqueAprovadoCip = "15";
        public const string RemuneraçãodeConta = "16";
    }
}
