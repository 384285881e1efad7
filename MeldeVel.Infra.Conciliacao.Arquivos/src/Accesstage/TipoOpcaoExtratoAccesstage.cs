/*
 * Pairs each Accesstage extract option code, "ACC_003V" for sales and "ACC_003P" for payments,
 * with the description text shown for it.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    public static class TipoOpcaoExtratoAccesstage
    {
        public const string EXTRATO_003_VENDA = "ACC_003V";
        public const string DESCRICAO_EXTRATO_003V_VENDA = "Vendas Conciliadas";
        public const string EXTRATO_003_PAGAMENTO = "ACC_003P";
        public const string DESCRICAO_EXTRATO_003P_PAGAMENTO = "Pagamentos Conciliados";
    }
}
