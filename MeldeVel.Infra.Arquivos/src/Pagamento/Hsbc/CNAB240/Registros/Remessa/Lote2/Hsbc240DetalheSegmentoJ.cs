/*
 * Describes one 240-character segment J line of a CNAB240 payment remittance. FileHelpers writes
 * or reads it field by field in declaration order, cutting each field to its FieldFixedLength and
 * padding it as its FieldAlign says. The bank code, record type and segment letter come preset.
 * The caller fills the lot number, the sequence within the lot, the movement codes, the bar code,
 * the name, the dates and the amounts before handing the object to a FileHelpers engine.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote2
{
    /// <summary>
    /// The widths add up to exactly 240, so adding, removing or reordering a field shifts every
    /// later position in the line; the bar code, for instance, sits at positions 18 to 61.
    /// </summary>
    [FixedLengthRecord]
    public class Hsbc240DetalheSegmentoJ
    {
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "399";

        /// <summary>
        /// Right-aligned with zeros into four digits, so lot 1 is written as 0001 and numbers up to
        /// 9999 fit.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string Segmento = "J";

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(44)]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoCedente;

        /// <summary>
        /// Dates are written as day, month and four-digit year with no separators, exactly filling
        /// the eight characters; an unset field still yields the default DateTime in that form.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Each amount is 13 wide and follows a two-character blank field, so amount and blanks
        /// together take 15 positions; the text produced by TwoDecimalsConverter is then padded on
        /// the left with zeros.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNominalDoTitulo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontoMaisAbatimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMultaMaisJuros;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Held as a string, so the caller's text is written unchanged apart from left zero
        /// padding; a value of 5 becomes twelve zeros followed by 5.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PagadorEfetivoOuSeuNumero;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComprovantePagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
