/*
 * Maps another Segment N layout of a 240-character fixed-width line for FileHelpers, with columns
 * following field declaration order. The first 38 columns match the other Segment N classes. After
 * them come InscricaoEstadual and DocumentoOrigem as zero-filled strings, then five 14-position
 * amounts, two eight-digit dates and a six-position PeridoApuracao. The widths total exactly 240,
 * so ExactLength refuses a line that is shorter or longer.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Daycoval240SegmentoN4DarJ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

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
        /// Here Tributo carries CampoObrigatorio, unlike the same field in the N3 and N5 classes.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Kept as a string so leading zeros are part of the value. A shorter value is left-padded
        /// with zeros to eight positions (39-46).
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEstadual;

        /// <summary>
        /// Sixteen zero-filled positions, 47-62.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DocumentoOrigem;

        /// <summary>
        /// A single blank at 63 so that ValorPrincipal starts at 64, the same column as in the N3
        /// layout.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Five 14-position amounts fill columns 64-133.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime Vencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;

        /// <summary>
        /// Plain text rather than a date: six zero-filled positions at 150-155 with no converter,
        /// so the text is written exactly as given.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeridoApuracao;

        /// <summary>
        /// Ten blanks at 156-165 place Contribuinte at 166, as in the other N classes.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// Columns 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
