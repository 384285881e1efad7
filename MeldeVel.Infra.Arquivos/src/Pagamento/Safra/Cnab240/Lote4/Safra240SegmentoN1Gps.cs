/*
 * Lays out one 240-position Segment N line for a GPS payment as a FileHelpers fixed-length record.
 * FileHelpers reads and writes the fields in declaration order, each at exactly its
 * FieldFixedLength width. The 17 header positions, the shared block up to position 134 and the GPS
 * tail add up to 240. Right-aligned numbers are left-filled with zeros, dates use the given format
 * strings, and amounts go through TwoDecimalsConverter. Defaulted fields keep their initial values
 * unless the caller assigns others before writing.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote4
{
    [FixedLengthRecord]
    public class Safra240SegmentoN1Gps
    {
        #region "Header N"

        /// <summary>
        /// Positions 1-3; the region up to CodigoDeInstrucaoParaMovimento spans positions 1-17 with
        /// the same widths in every Segment N class here.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "422";

        /// <summary>
        /// Positions 4-7: lote 1 is written as 0001, so a lote needs at most four digits.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Positions 9-13, zero-padded: record 12 is written as 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;      

        #endregion

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string Contribuinte;

        /// <summary>
        /// Positions 88-95; an unassigned DateTime is still formatted with ddMMyyyy rather than
        /// left blank.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Positions 96-110: the converter's text is right-aligned and left-filled with zeros up to
        /// 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Kept as text so leading zeros survive; 123 is padded to 00000000000123, fourteen
        /// characters.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo = 17;

        /// <summary>
        /// Only month and year are stored; a DateTime parsed back from this field has day 1.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Competencia;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTributo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutraEntidade;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria;

        /// <summary>
        /// Positions 186-230 pad the line so OcorrenciasDeRetorno falls on 231-240; resizing an
        /// earlier field needs this width changed by the opposite amount to stay at 240.
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string OcorrenciasDeRetorno;
    }
}
