namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Enumeradores
{
    /// <summary>
    /// Registro Detalhe > segmento A > campo [Finalidade do documento	a222 a 227] 
    /// Não é preenchido quando Forma de Pagamento = Crédito em Conta Corrente do Propri
    /// </summary>
    public enum EnumFinalidadesDocCompeTedSantander
    {
        /// <summary>
        /// The implicit members run from 02 to 09 after CreditoEmContaCorrente = 01.
        /// </summary>
        CreditoEmContaCorrente = 01,
        PagamentoDeAluguelCondominio,
        PagamentoDeDuplicatasETitulos,
        PagamentoDeDividendos,
        PagamentoDeMensalidadesEscolares,
        PagamentoDeSalario,
        PagamentoAFornecedorHonorarios,
        PagamentoDeCambioFundosBolsas,
        RepasseDeArrecadacaoPagamentoDeTributos,
        DOCTEDParaPoupanca = 11,
        DOCTEDParaDepositoJudicial = 12,
        PensaoAlimenticia = 13,
        RestituicaoDeImpostoDeRenda = 14,
        Outros = 99,

        /// <summary>
        /// The Ted group restarts numbering, so many members share values with the group above,
        /// e.g. TedPagamentoDeImpostosTributosETaxas equals CreditoEmContaCorrente (1), and
        /// converting such a value to a name gives back only one of them.
        /// </summary>
        TedPagamentoDeImpostosTributosETaxas =01,
        TedPagamentoAConcessionariasServicoPublico,
        TedPagamentoDeDividendos,
        /// <summary>
        /// The implicit members continue from here: TedPagamentoDeHonorarios = 6 up to
        /// TedCreditoEmConta = 10.
        /// </summary>
        TedPagamentoAFornecedores=05,
        TedPagamentoDeHonorarios,
        TedPagamentoDeAlugueisETaxasCondominio,
        TedPagamentoDeDuplicatasETitulos,
        TedPagamentoDeMensalidadeEscolar,
        TedCreditoEmConta,
        TedDepositoJudicial=12,
        TedPensaoAlimenticia=101,
        TedOutros=99999
    }
}
