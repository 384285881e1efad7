namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Layout of the Cp payment receipt record. Each line must be exactly 165 characters, and
    /// columns follow declaration order. Most fields are documented as always zero, but they still
    /// take their full width, so they cannot be dropped without shifting NumeroPv-relative
    /// positions of everything after them. For example, SequencialRegistro starts at column 160.
    /// The money fields use Convert2Decimal and the rest stay text. Bandeira, CodigoProduto,
    /// CodigoAutorizacao and ContaCorrente are aligned left with spaces, unlike the matching fields
    /// in Pf. Compare them as trimmed strings.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardCpComprovantePagamentoV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo setar sempre 'Cp'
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
        /// Sempre = 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        //------------------------

        /// <summary>
        /// Data em que o recebimento ficará no extrato para o PDV.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        //------------------------

        /// <summary>
        /// Sempre = 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaLiquida;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalMeioPagamento;

        //------------------------

        /// <summary>
        /// Sempre 'C'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDePagamento;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialMeioPagamento;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoMeioDePagamento;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAutorizacao;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bandeira;

        //------------------------

        /// <summary>
        /// Sempre = 0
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
