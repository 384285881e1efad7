/*
 * Maps the detail line (type "1") of a CNAB 400 return file onto fields for FileHelpers.
 * FileHelpers reads and writes the fields in declaration order with the fixed widths given, 400
 * characters in all. Most values stay as text. DataOcorrencia is parsed as ddMMyy, and the ten
 * money fields go through TwoDecimalsConverter, so only those and the int field depend on a
 * conversion when a line is read. Moving, adding or resizing any field shifts every later column.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1RetornoLsInt
    {

        /// <summary>
        /// The initializer marks newly created instances as detail records; when a line is read,
        /// its first character replaces this value.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Parsed as int, so a value such as "02" comes back as 2; on output the right alignment
        /// with '0' restores "02".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroInscricao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        /// <summary>
        /// Right-aligned with zero padding when written, so an agency "123" becomes "00123" in this
        /// five-character slot.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string SeuNumero;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string Zeros3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string Zeros4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right)]
        public string IndicadorRateio;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Parsed with the exact format ddMMyy, so "150324" gives day 15 of month 03.
        /// DataVencimento and DataCredito stay strings, but a non-date here, such as "000000",
        /// fails conversion for the whole line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDocumento;

        /// <summary>
        /// Twenty characters against the twelve of NossoNumero; the two are separate slices of the
        /// line and are filled independently.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NossoNumeroBanco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// First of ten 13-character amounts; the decimal scaling is left entirely to
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Aceito;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos7;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string MotivoRejeicao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos8;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroCartorio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroProtocolo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos9;

        /// <summary>
        /// The last six characters of the line, positions 395 to 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
