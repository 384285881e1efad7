namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Layout of the Cv sale receipt record. Each line must be exactly 221 characters, in
    /// declaration order. The record carries sale totals (VendaBruta, ValorDesconto, VendaLiquida)
    /// and per-installment values (ValorBrutoParcela and related fields). With NrParcelas
    /// documented as always 01, both sets describe the same single installment. Reservado and the
    /// two anticipation-fee fields are unused but keep their 12 and 11 columns; removing them would
    /// shift Banco and every later field. Bandeira and CodigoProduto are aligned left with spaces
    /// here, so the same code may differ in padding from the Aj and Pf records. The identifiers and
    /// dates stay as strings, keeping leading zeros for matching.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardCvComprovanteVendaV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo setar sempre 'Cv'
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
        /// Número único gerado pela FITCard quando do processamento
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        //------------------------

        /// <summary>
        /// Data em que foi gerado o NSU.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        //------------------------

        /// <summary>
        /// Hora em que foi gerado o NSU.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        //------------------------

        /// <summary>
        /// Sempre '1'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        //------------------------

        /// <summary>
        /// Data em que o valor ficará disponível no extrato
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        //------------------------

        /// <summary>
        /// Sempre 'V'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Produto;

        //------------------------

        /// <summary>
        /// Sempre = 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        //------------------------

        /// <summary>
        /// Valor Bruto da venda
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        //------------------------

        /// <summary>
        /// Valor do Desconto da Venda
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        //------------------------

        /// <summary>
        /// Não utilizado
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        //------------------------

        /// <summary>
        /// Valor Líquido a ser creditado em conta do lojista pela venda
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaLiquida;

        //------------------------

        /// <summary>
        /// Número do cartão utilizado na venda
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        //------------------------

        /// <summary>
        /// Número da Parcela
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        //------------------------

        /// <summary>
        /// Número de parcelas da venda. Sempre = 01
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrParcelas;

        //------------------------

        /// <summary>
        /// Não utilizado
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Reservado;

        //------------------------

        /// <summary>
        /// Valor Bruto da Parcela
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        //------------------------

        /// <summary>
        /// Valor do Desconto da Parcela
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoParcela;

        //------------------------

        /// <summary>
        /// Valor Líquido a ser creditado na conta do lojista na data da Parcela
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        //------------------------

        /// <summary>
        /// Não utilizado
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacaoParcela;

        //------------------------

        /// <summary>
        /// Código do Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //------------------------

        /// <summary>
        /// Agência do Lojista
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //------------------------

        /// <summary>
        /// Conta do Lojista
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;

        //------------------------

        /// <summary>
        /// Código de Autorização da Venda
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAutorizacao;

        //------------------------

        /// <summary>
        /// Bandeira: Sempre = 010 - caso pode ser utilizado 009 para informar a bandeira LECCA.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bandeira;

        //------------------------

        /// <summary>
        /// Sempre = 004
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoProduto;

        //------------------------

        /// <summary>
        /// Campo sequencial do registro no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
