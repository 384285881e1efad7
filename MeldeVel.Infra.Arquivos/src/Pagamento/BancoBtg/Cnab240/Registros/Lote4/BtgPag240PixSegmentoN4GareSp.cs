/*
 * Maps one 240-column Segment N detail line for a GARE-SP payment onto public fields, so
 * FileHelpers can read or write it as a fixed-length record. The library takes the fields in
 * declaration order, each exactly as wide as its FieldFixedLength. These widths add up to 87
 * columns of shared header plus 153 of GARE-SP data. Numeric codes are padded with zeros on the
 * left and text with spaces on the right. Dates use the converter formats, and amounts go through
 * TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BtgPag240PixSegmentoN4GareSp
    {
        #region Campos Comuns do Cabeçalho do Segmento N

        /// <summary>
        /// The header fills columns 1 to 87 and matches the other Segment N classes field for
        /// field. Changing any width here shifts every later column.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// The defaults set the record type and the segment letter on a new instance that is being
        /// written. Reading a line replaces them with what the file holds.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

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

        /// <summary>
        /// The two 20-column document numbers and the 30-column taxpayer name are left-aligned, so
        /// shorter values are followed by spaces.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        #endregion
        #region Campos Específicos para GARE-SP

        /// <summary>
        /// The GARE-SP fields start at column 88. This date takes eight columns with no separators:
        /// day, month, then a four-digit year.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// This amount is 15 zero-filled columns, 96 to 110. TwoDecimalsConverter, not the
        /// alignment, turns the decimal into text, so check the converter before changing the
        /// width.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// This is a string, not a number, so any leading zeros in the value are kept. Right
        /// alignment with zeros pads it, for example writing an 11-digit value with three leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime Vencimento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IeCodMunicipioNumeroDeclaracao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DividaAtivaEtiqueta;

        /// <summary>
        /// MMyyyy keeps only the month and year in six columns. When the line is read back, the day
        /// becomes the first of the month.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Referencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaReceita;

        /// <summary>
        /// Interest and fine are 14 columns each, one narrower than the payment and revenue
        /// amounts, and fill columns 202 to 229.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJuros;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        /// <summary>
        /// A one-column filler at 230 leaves columns 231 to 240 for the return occurrence codes,
        /// which every Segment N layout here keeps in the same place.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion
    }
}
