/*
 * Maps a type-3, segment-N detail line for a GPS payment to 240 fixed columns, read and written by
 * FileHelpers in declaration order. Amounts pass through TwoDecimalsConverter and dates through
 * fixed patterns; the other fields are zero- or space-padded. Its first 134 columns match the DARF
 * segment field for field, and only the tail after Tributo differs.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote4
{
    [FixedLengthRecord()]
    public class Febraban240SegmentoN1Gps
    {
        #region Campos Arquivo CNAB240
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "N";

        /// <summary>
        /// Both movement fields here are ints, zero-filled to one and two digits; the DARF segment
        /// keeps the instruction code as a string.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio()]
        public int TipoDeMovimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio()]
        public int CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        /// <summary>
        /// Written as day, month and four-digit year in 8 characters.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Takes 15 zero-filled columns through TwoDecimalsConverter; the same width and converter
        /// apply to all four amounts in this record.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        /// <summary>
        /// It is two digits here, while the file header gives the same field one digit, so an int 1
        /// is written as "01".
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio(), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio()]
        public int Tributo;

        /// <summary>
        /// Only month and year are kept, in 6 characters; parsing MMyyyy on read yields the first
        /// day of that month, and any day set before writing is dropped.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Competencia;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTributo;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutraEntidade;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAtualizacaoMonetaria;

        /// <summary>
        /// Forty-five blanks bring the record to column 230, ahead of the 10-character return
        /// occurrences.
        /// </summary>
        [FieldFixedLength(45), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion
    }
}
