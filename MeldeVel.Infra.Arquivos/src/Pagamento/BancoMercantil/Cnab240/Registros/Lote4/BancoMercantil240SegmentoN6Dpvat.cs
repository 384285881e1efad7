/*
 * Lays out one 240-character N segment line whose fields, widths and order are the same as those
 * of the N5Ipva class, so every column matches. The header is in 1-14, the payment data and
 * Tributo run through 134, AnoBase through NovoRenavam fill 135-174, the filler takes 175-230 and
 * the return codes take 231-240. The FileHelpers engine places fields by declaration order and
 * width alone, so changing any width here would move all later columns and break that match.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoN6Dpvat
    {
        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco;
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;
        /// <summary>
        /// The record type "3" (column 8); the segment "N" stands in column 14.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro;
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


        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;


        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;


        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;


        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)]
        public System.DateTime DataDoPagamento;


        /// <summary>
        /// Columns 96-110: TwoDecimalsConverter gives the text, then zeros fill the left up to 15
        /// characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;


        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;


        /// <summary>
        /// Columns 117-118, zero-filled, so type 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)] [CampoObrigatorio] [FieldAlign(AlignMode.Right, '0')] public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2)] [CampoObrigatorio] [FieldAlign(AlignMode.Right, '0')] public int Tributo;


        /// <summary>
        /// AnoBase in 135-138 and Renavam in 139-147 are strings zero-filled on the left, so digits
        /// keep their value when they are shorter than the field.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;


        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Renavam;


        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoUf;


        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMunicipio;


        /// <summary>
        /// Placa is text in 155-161, left-aligned with trailing spaces.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Placa;


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoDePagamento;


        /// <summary>
        /// NovoRenavam takes 163-174 and is twelve characters zero-filled on the left.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;


        /// <summary>
        /// The 56-character filler brings the declared fields to 226 characters.
        /// </summary>
        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        /// <summary>
        /// The return codes fill 231-240, after the filler.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
