/*
 * Lays out one 240-character N segment line for the FileHelpers engine, which positions fields by
 * declaration order and width. The layout follows the N5Ipva class through OpcaoDePagamento at 162
 * and then places OpcaoRetiradaCrlv at 163. That one extra character pushes NovoRenavam to 164-175
 * and starts the filler at 176, and the return codes still fall in 231-240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoN7Licenciamento
    {
        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco;
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;
        /// <summary>
        /// Type "3" and segment "N" stand in columns 8 and 14.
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
        /// Columns 96-110: text from TwoDecimalsConverter, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;


        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;


        [FieldFixedLength(2)] [CampoObrigatorio] [FieldAlign(AlignMode.Right, '0')] public int TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Columns 119-132, a string zero-filled on the left, so 123 becomes 00000000000123.
        /// </summary>
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2)] [CampoObrigatorio] [FieldAlign(AlignMode.Right, '0')] public int Tributo;


        /// <summary>
        /// AnoBase takes 135-138 and Renavam takes 139-147, both zero-filled on the left.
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


        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Placa;


        /// <summary>
        /// OpcaoDePagamento sits at 162, the same column as in the N5Ipva class.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoDePagamento;


        /// <summary>
        /// This extra character is balanced by a filler one character shorter (55 instead of 56).
        /// The layout therefore totals 226 characters, the same as the other vehicle layouts.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoRetiradaCrlv;


        /// <summary>
        /// Columns 164-175, one column to the right of NovoRenavam in the N5Ipva class.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;


        /// <summary>
        /// Spans 176-230; resizing it moves the return codes off 231-240.
        /// </summary>
        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        /// <summary>
        /// Columns 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
