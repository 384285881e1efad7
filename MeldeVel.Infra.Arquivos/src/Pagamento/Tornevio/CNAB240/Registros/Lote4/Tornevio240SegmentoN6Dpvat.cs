/*
 * Describes one fixed-width record of exactly 240 positions that FileHelpers reads and writes,
 * with each field's declaration order setting its column. The bank code, record type and segment
 * letter carry constant defaults, and callers fill in the rest. Dates pass through the ddMMyyyy
 * converter and amounts through TwoDecimalsConverter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4
{
    /// <summary>
    /// This matches the vehicle-tax segment field for field, except for the Tributo default. Layout
    /// changes must be made in both classes.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240SegmentoN6Dpvat
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio] public string CodigoDoBanco = "756";
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote = 0;
        [FieldFixedLength(1)]
        [CampoObrigatorio] public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro = 0;
        [FieldFixedLength(1)]
        [CampoObrigatorio] public string Segmento = "N";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio] public int TipoDeMovimento = 0;
        /// <summary>
        /// This is an int, so 5 is written as "05"; a value over 99 does not fit the two positions.
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] [CampoObrigatorio] public int CodigoDeInstrucaoParaMovimento = 0;

        /// <summary>
        /// This field and the next two have no alignment, so FileHelpers applies its default left
        /// alignment with space padding.
        /// </summary>
        [FieldFixedLength(20)] public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20)]public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)] public string Contribuinte;
        /// <summary>
        /// An unset date is DateTime.MinValue, which this format writes as "01010001".
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime DataDoPagamento;
        /// <summary>
        /// The 15 positions include the decimal places; scaling and sign come from
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoPagamento = 0;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDaReceita;
        /// <summary>
        /// This is an int with a default of 0, written as "00", while the registration number after
        /// it stays a string so leading zeros supplied by the caller survive.
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] [CampoObrigatorio] public int TipoDaInscricaoDaEmpresa = 0;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// Convert.ToInt32("08") yields 8, which is written as "08" with zero-padding.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')] public int Tributo = Convert.ToInt32("08");
        /// <summary>
        /// The fields from AnoBase through NovoRenavam fill columns 135-174, right after Tributo
        /// ends at 134.
        /// </summary>
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string AnoBase;
        [FieldFixedLength(9)] [FieldAlign(AlignMode.Right, '0')] public string Renavam;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Uf;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string CodMunicipio;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string Placa;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string OpcaoPagamento;
        [FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string NovoRenavam;
        /// <summary>
        /// A 56-position filler, written as spaces when left null.
        /// </summary>
        [FieldFixedLength(56)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        /// <summary>
        /// Columns 231-240, closing the record at exactly 240 positions.
        /// </summary>
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string OcorrenciasDeRetorno;


    }
}
