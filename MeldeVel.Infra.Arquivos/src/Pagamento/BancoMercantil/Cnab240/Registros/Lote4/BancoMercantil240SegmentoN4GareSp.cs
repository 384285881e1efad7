/*
 * Lays out one 240-character N segment line for the FileHelpers engine, which takes each field's
 * position only from declaration order and width, so resizing or moving any field shifts every
 * field after it. Columns 1-14 hold the header, 15-134 run from TipoDeMovimento through Tributo,
 * 135-229 run from Vencimento through ValorMulta, and the return codes take 231-240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoN4GareSp
    {
        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco;
        /// <summary>
        /// Columns 4-7, zero-filled on the left, so lot 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;
        /// <summary>
        /// TipoDeRegistro (column 8) and Segmento (column 14, after the sequence) default to "3" and
        /// "N".
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        /// <summary>
        /// Columns 9-13, so record 12 becomes 00012.
        /// </summary>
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


        /// <summary>
        /// Columns 88-95; an unset DateTime holds DateTime.MinValue and is still written in this
        /// format, not as blanks.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)]
        public System.DateTime DataDoPagamento;


        /// <summary>
        /// Columns 96-110: TwoDecimalsConverter produces the text, which is then zero-padded on the
        /// left to 15 characters.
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

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)]
        public System.DateTime Vencimento;


        /// <summary>
        /// Columns 143-154; though this is a string, it is zero-filled on the left, so 12345
        /// becomes 000000012345.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IeCodMunicipioNumeroDeclaracao;


        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DividaAtivaEtiqueta;


        /// <summary>
        /// Columns 168-173 carry only the month and the four-digit year.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        [FieldFixedLength(6)]
        public System.DateTime Referencia;


        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;


        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaReceita;


        /// <summary>
        /// ValorJuros (202-215) and ValorMulta (216-229) take 14 characters, one fewer than the
        /// other amounts, so their largest value has one digit less.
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
        /// A single filler at column 230 that keeps the return codes in 231-240.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
