/*
 * Lays out one 240-character N segment line for the FileHelpers engine in declaration order.
 * Columns 1-134, through Tributo, match the GareSp class field for field. AnoBase through
 * NovoRenavam then fill 135-174, a 56-character filler takes 175-230 and the return codes take
 * 231-240. Inserting or resizing a field moves every later column unless the filler shrinks or
 * grows by the same amount.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoN5Ipva
    {
        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco;
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;
        /// <summary>
        /// TipoDeRegistro "3" stands in column 8 and Segmento "N" in column 14.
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
        /// Columns 96-110: the text comes from TwoDecimalsConverter and is zero-padded on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;


        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;


        [FieldFixedLength(2)] [CampoObrigatorio] [FieldAlign(AlignMode.Right, '0')] public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2)] [CampoObrigatorio] [FieldAlign(AlignMode.Right, '0')] public int Tributo;


        /// <summary>
        /// AnoBase, in 135-138, is text padded with zeros on the left, so a shorter value gains
        /// leading zeros rather than trailing spaces.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;


        /// <summary>
        /// Columns 139-147, so a Renavam of 12345 is written as 000012345.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Renavam;


        /// <summary>
        /// EstadoUf (148-149) and Placa (155-161) are left-aligned and space-padded, unlike the
        /// zero-filled CodigoMunicipio in 150-154.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoUf;


        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMunicipio;


        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Placa;


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoDePagamento;


        /// <summary>
        /// Columns 163-174, three characters wider than Renavam.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;


        /// <summary>
        /// The filler width is set so that the declared fields come to 226 characters. Changing it
        /// changes the total length of the record.
        /// </summary>
        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        /// <summary>
        /// Columns 231-240, directly after the filler.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
