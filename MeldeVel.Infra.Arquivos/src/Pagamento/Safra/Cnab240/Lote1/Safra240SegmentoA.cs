/*
 * Maps segment A detail lines of a fixed-width payment batch to a FileHelpers record of 30 fields
 * whose widths add up to 240 characters, handled in declaration order. Each line carries the batch
 * number and a sequence number that place it inside its batch, the payee's bank, branch and
 * account, the payment date and amount, and columns for values the bank fills on return. Dates go
 * through the FileHelpers date converter and amounts through TwoDecimalsConverter, while every
 * other field is plain text or an int padded to its width.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote1
{
    [FixedLengthRecord]
    public class Safra240SegmentoA
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "422";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Position of this line within its batch, zero-padded to five digits: the third line of a
        /// batch is written as 00003.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "A";

        /// <summary>
        /// One-digit int padded with zeros, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Camara;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigitoAgenciaEConta;

        /// <summary>
        /// Right-aligned with spaces, so a short name is preceded by blanks rather than followed by
        /// them.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Right, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// No alignment attribute, so the FileHelpers default applies: left-aligned and padded with
        /// spaces.
        /// </summary>
        [FieldFixedLength(20)]
        public string SeuNumero;

        /// <summary>
        /// Eight digits in day, month, year order, with four for the year; when reading, text that
        /// does not match the pattern makes the converter fail.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, ' ')]
        public string MoedaTipo = "GALTAVEX";

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// Text conversion is left to TwoDecimalsConverter, and the result is then padded with
        /// leading zeros to fifteen columns.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Unlike DataDoPagamento, this date is held as plain text, so it is only zero-padded and
        /// never parsed.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;

        [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
        public string Informacao2;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDoc;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeComplementar;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        /// Ten closing columns bring the line to position 240.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
