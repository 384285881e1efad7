/*
 * Maps the operation summary detail line of the Safrapay V0020 file for FileHelpers. The 38 fields
 * are declared in file order and add up to 650 characters, ending in 324 blanks, and
 * AllowVariableLength lets lines of other lengths be read. Every field, including dates, amounts,
 * rates and bank data, is a string with no converter attached, so values arrive as the raw
 * characters of the line and any numeric or date interpretation is left to the consumer.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    using global::FileHelpers;

    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayRoResumoOperacaoV0020
    {
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        /// <summary>
        /// Left-aligned with space fill, unlike the numeric fields, so on write a shorter CNPJ is
        /// padded on the right with blanks.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(50)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroRo;

        [FieldFixedLength(9)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroEcVenda;

        /// <summary>
        /// These three dates are 6 characters wide, whereas DataLancamento below takes 8; none is
        /// converted, so each keeps its own textual form.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string DataResumo;

        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string DataProcessamento;

        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string DataOriginalPrevisaoPagamento;

        /// <summary>
        /// Capture method, product and brand are two-character codes stored as text; zero fill
        /// means a value of 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string MeioCaptura;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroParcelas;

        [FieldFixedLength(5)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Reservado;

        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TipoTransacao;

        [FieldFixedLength(4)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroDoAjuste;

        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TipoLancamento;

        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string DataLancamento;

        [FieldFixedLength(9)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroEcPagamento;

        [FieldFixedLength(9)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroDaOperacao;

        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string QuantidadeTransacao;

        /// <summary>
        /// Amounts are digit strings of 16 or 18 characters; zero fill on the left keeps the width
        /// fixed when written, e.g. 12345 becomes 0000000000012345 in this 16-character field.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ValorTotal;

        [FieldFixedLength(16)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ValorBruto;

        [FieldFixedLength(18)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ValorDesconto;

        [FieldFixedLength(18)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ValorLiquido;

        [FieldFixedLength(18)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ValorDescontoAntecipacao;

        [FieldFixedLength(18)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ValorLiquidoAntecipado;

        /// <summary>
        /// Rates are five-character digit strings; this class defines no scale for them.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TaxaAdministrativa;

        [FieldFixedLength(5)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TaxaAntecipacao;

        [FieldFixedLength(3)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroDiasAntecipados;

        [FieldFixedLength(3)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Currency code is text, aligned left with space fill like the record type.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string IdentificacaoMoeda;

        /// <summary>
        /// Eight-digit sequence field, zero-filled like the sequence numbers in the header and
        /// trailer.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TipoDeConta;

        [FieldFixedLength(20)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ContaPagamento;

        /// <summary>
        /// Trailing blank filler that brings the declared record to 650 characters.
        /// </summary>
        [FieldFixedLength(324)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
