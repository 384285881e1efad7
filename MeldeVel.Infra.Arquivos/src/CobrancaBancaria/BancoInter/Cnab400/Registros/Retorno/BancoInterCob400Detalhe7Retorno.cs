/*
 * Maps one 400-character detail line of a Banco Inter CNAB 400 return file, the record beginning
 * with "7", onto public fields through FileHelpers. Each field takes the next run of characters in
 * declaration order, so a column's position is the sum of the widths declared above it, and all
 * widths add up to exactly 400. Date columns become DateTime, amount columns go through
 * TwoDecimalsConverter, and every other column stays raw text for callers to interpret.
 */
#nullable disable

using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros.Retorno
{
    /// <summary>
    /// FileHelpers reads columns strictly in field declaration order, so inserting, removing,
    /// reordering or resizing any field shifts every later column; the widths must keep summing to
    /// 400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoInterCob400Detalhe7Retorno
    {
        /// <summary>
        /// The initializer only fills a newly created instance, which is what would be written;
        /// reading a line assigns column 1's actual content here, and nothing in this class checks
        /// that it is "7".
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgecia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCedente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoContaCedente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoCliente;

        /// <summary>
        /// Columns 64 to 80: the fields above it take 1+2+14+4+1+8+1+7+25 = 63 characters.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroBancario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoCobrancaAnterior;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DiasParaCalculo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NaturezaReceb;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VariacaoCarteira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCauccao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaDesconto;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaIOF;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Banco;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Comando;

        /// <summary>
        /// Columns 111 to 116, parsed with the exact pattern "ddMMyy", so "150324" becomes day 15,
        /// month 03, two-digit year 24; a zero-filled or blank column such as "000000" is not a
        /// valid date and makes reading this line fail.
        /// </summary>
        [FieldFixedLengthAttribute(06)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SerieTitulo;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvNossoNumero;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Branco2;

        /// <summary>
        /// Columns 147 to 152, with the same "ddMMyy" rule, so an empty or zero-filled due date
        /// also fails the read.
        /// </summary>
        [FieldFixedLengthAttribute(06)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 153 to 165; converted by TwoDecimalsConverter like the ten 13-character amounts
        /// that start at OutrasDespesas.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCobrador;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DVAgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        /// <summary>
        /// Kept as plain text, unlike the two DateTime columns, so zeros or blanks pass through and
        /// a caller must parse the credit date itself.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// Only 7 characters wide and without a converter, so unlike the 13-character amounts this
        /// reaches the caller as raw digits.
        /// </summary>
        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTarifa;

        /// <summary>
        /// Ten consecutive 13-character amounts, OutrasDespesas through ValorLancamento, start here
        /// and fill columns 189 to 318.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal IOFDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal DescontoContedido;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRecebido;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JuroMora;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrosRecebimentos;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal AbatimentoNaoAprovaitado;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDebitoCredito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicadorValor;

        /// <summary>
        /// Despite its name, this 74-character filler is right-aligned with '0', so a short value
        /// is padded with zeros rather than spaces when a record is written.
        /// </summary>
        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos;

        /// <summary>
        /// Columns 395 to 400, the last six characters of the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
