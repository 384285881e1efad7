/*
 * Describes one sale-summary line for FileHelpers: 26 fields whose widths add up to 296
 * characters, placed in declaration order, so inserting, removing or resizing a field shifts every
 * later offset. The amount fields go through Convert2Decimal. Codes, dates, NSU, bank and store
 * data stay strings with their zero or space padding, because no FieldTrim is declared.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    /// <summary>
    /// AllowVariableLength lets lines shorter or longer than 296 characters be read. The other
    /// records here use the default exact-length mode and treat any other length as an error.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class EExtrato3ResumoVendaV64
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        /// <summary>
        /// Both dates are kept as eight raw characters rather than parsed, so their contents are
        /// not checked when the line is read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Autorizacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrParcelas;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operadora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Produto;

        /// <summary>
        /// VendaBruta covers zero-based characters 48–60. Like the other three amounts, it is
        /// handed to Convert2Decimal instead of being stored as text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAdministracao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLote;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AreaCliente;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLoja;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaLoja;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        /// <summary>
        /// These two amounts sit at 233–245 and 246–258, after the 20-character card number field.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido1Parcela;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto1Parcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLojaCapitura;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusVenda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /// <summary>
        /// Reservado closes the line at 282–295. With right alignment, a shorter value written out
        /// is padded with leading spaces.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;
    }
}
