namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Layout of the Aj adjustment record. Each line must be exactly 204 characters, and field
    /// order is column order. NumeroNsu, DataTransacaoOriginal and NumeroParcela point back to the
    /// adjusted transaction. NumeroNsuAjuste and DataTransacao identify the adjustment itself, so
    /// matching must use the first group, not the second. Dates and times stay as unparsed strings,
    /// with no date conversion applied. The amount fields go through Convert2Decimal. TipoAjuste
    /// decides whether ValorBrutoAjuste is a debit or a credit, because the value field carries no
    /// sign. NumeroDoCartao is right-aligned with spaces, unlike the zero-filled card fields of the
    /// other records, so its padding must not be read as zeros.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardAjAjustesV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo setar sempre 'Aj'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        //------------------------

        /// <summary>
        /// Número do PV da Software Express
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        //------------------------

        /// <summary>
        /// O mesmo número ORIGINAL 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        //------------------------

        /// <summary>
        /// O mesmo número ORIGINAL
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacaoOriginal;

        //------------------------

        /// <summary>
        /// O número da parcela não pode ser alterado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        //------------------------

        /// <summary>
        /// Número único gerado pela FITCard
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuAjuste;

        //------------------------

        /// <summary>
        /// Data da geração do ajuste pela FITCard.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        //------------------------

        /// <summary>
        /// Hora da geração do ajuste pela FITCard.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        //------------------------

        /// <summary>
        /// Sempre = 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        //------------------------

        /// <summary>
        /// Data em que o ajuste ficará registrado no extrato dos Pontos de Venda.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        //------------------------

        /// <summary>
        /// Sempre 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        //------------------------

        /// <summary>
        /// Débito ou Crédito.
        /// Conferir o ajuste se foi Débito ou Crédito 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoAjuste;

        //------------------------

        /// <summary>
        /// Código do ajuste. Sempre = 000.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAjuste;

        //------------------------

        /// <summary>
        /// Descrição do ajuste.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoMotivoAjuste;

        //------------------------

        /// <summary>
        /// Valor do Ajuste.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoAjuste;

        //------------------------

        /// <summary>
        /// Valor do Desconto sobre o ajuste. Sempre = 00000000000.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoAjuste;

        //------------------------

        /// <summary>
        /// Será gerado o líquido após os descontos efetuados no ato do Ajuste. Sempre = 00000000000.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAjuste;

        //------------------------

        /// <summary>
        /// Código do Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //------------------------

        /// <summary>
        /// Agência do lojista
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //------------------------

        /// <summary>
        /// Conta do lojista
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;

        //------------------------

        /// <summary>
        /// Número do cartão utilizado e deve ser cheio.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDoCartao;

        //------------------------

        /// <summary>
        /// Bandeira: sempre 010 - caso pode ser utilizado 009 para informar a bandeira LECCA.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        //------------------------

        /// <summary>
        /// Sempre = 004
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProduto;

        //------------------------

        /// <summary>
        /// Valor em moeda Brasileira que o ponto de venda vai receber após os descontos
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRecebidoPelaFarmacia;

        //------------------------

        /// <summary>
        /// Campo sequencial do registro no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
