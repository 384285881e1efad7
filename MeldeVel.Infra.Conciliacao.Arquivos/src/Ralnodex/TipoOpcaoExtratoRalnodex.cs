/*
 * Ralnodex extract option codes for layout versions V12 to V15, each followed by its description
 * constant. V12 codes are bare two-digit numbers; later versions append the version as a suffix,
 * such as "03V13".
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex
{
    public static class TipoOpcaoExtratoRalnodex
    {
        /// <summary>
        /// V12 has sales "03", payments "04" and receivables advance "06", with no "05" option.
        /// </summary>
        public const string EXTRATO_03_VENDA = "03";
        public const string DESCRICAO_EXTRATO_03_VENDA = "Vendas com Plano Parcelado V12";
        public const string EXTRATO_04_PAGAMENTO = "04";
        public const string DESCRICAO_EXTRATO_04_PAGAMENTO = "Pagamentos V12";
        public const string EXTRATO_06_ANTECIPACAO = "06";
        public const string DESCRICAO_EXTRATO_06_ANTECIPACAO = "Antecipação de Recebiveis V12";

        /// <summary>
        /// From V13 on, each version adds a "05" option for payments without sale detail, alongside
        /// "03", "04" and "06".
        /// </summary>
        public const string EXTRATO_03V13_VENDA = "03V13";
        public const string DESCRICAO_EXTRATO_03V13_VENDA = "Vendas com Plano Parcelado V13";
        public const string EXTRATO_04V13_PAGAMENTO = "04V13";
        public const string DESCRICAO_EXTRATO_04V13_PAGAMENTO = "Pagamentos V13";
        public const string EXTRATO_05V13_PAGAMENTO_SEM_CV = "05V13";
        public const string DESCRICAO_EXTRATO_05V13_PAGAMENTO_SEM_CV = "Pagamentos V13 - Sem Detalhe";
        public const string EXTRATO_06V13_ANTECIPACAO = "06V13";
        public const string DESCRICAO_EXTRATO_06V13_ANTECIPACAO = "Antecipação de Recebiveis V13";

        /// <summary>
        /// Same four options as V13; only the "V14" suffix and the description text change.
        /// </summary>
        public const string EXTRATO_03V14_VENDA = "03V14";
        public const string DESCRICAO_EXTRATO_03V14_VENDA = "Vendas com Plano Parcelado V14";
        public const string EXTRATO_04V14_PAGAMENTO = "04V14";
        public const string DESCRICAO_EXTRATO_04V14_PAGAMENTO = "Pagamentos V14";
        public const string EXTRATO_05V14_PAGAMENTO_SEM_CV = "05V14";
        public const string DESCRICAO_EXTRATO_05V14_PAGAMENTO_SEM_CV = "Pagamentos V14 - Sem Detalhe";
        public const string EXTRATO_06V14_ANTECIPACAO = "06V14";
        public const string DESCRICAO_EXTRATO_06V14_ANTECIPACAO = "Antecipação de Recebiveis V14";

        /// <summary>
        /// Same four options again with suffix "V15", so code "04V15" selects the V15 payments
        /// layout.
        /// </summary>
        public const string EXTRATO_03V15_VENDA = "03V15";
        public const string DESCRICAO_EXTRATO_03V15_VENDA = "Vendas com Plano Parcelado V15";
        public const string EXTRATO_04V15_PAGAMENTO = "04V15";
        public const string DESCRICAO_EXTRATO_04V15_PAGAMENTO = "Pagamentos V15";
        public const string EXTRATO_05V15_PAGAMENTO_SEM_CV = "05V15";
        public const string DESCRICAO_EXTRATO_05V15_PAGAMENTO_SEM_CV = "Pagamentos V15 - Sem Detalhe";
        public const string EXTRATO_06V15_ANTECIPACAO = "06V15";
        public const string DESCRICAO_EXTRATO_06V15_ANTECIPACAO = "Antecipação de Recebiveis V15";
    }
}
