/*
 * Lays out one 240-character N segment line for the FileHelpers engine, where each position
 * follows from declaration order and width alone. Through the company registration in 119-132 the
 * layout matches the other N classes. After that, IeCodMunicipioNrDeclaracao starts right at 133,
 * and DocumentoOrigem, the four amounts, Vencimento and PeriodoOuParcela run to column 230. The
 * return codes take 231-240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4
{
    /// <summary>
    /// N segment variant with no Tributo field. After the company registration it carries the
    /// declaration, origin document, four amounts, due date and period. The declared widths total
    /// 226 characters.
    /// </summary>
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoN8DarJ
    {
        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco;
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;
        /// <summary>
        /// No filler comes before the return codes (231-240). Type "3" and segment "N" stand in columns 8 and 14.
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


        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;


        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;


        [FieldFixedLength(2)] [CampoObrigatorio] [FieldAlign(AlignMode.Right, '0')] public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;


        /// <summary>
        /// Columns 133-140: eight characters, four fewer than the similar field in the GareSp
        /// class, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IeCodMunicipioNrDeclaracao;


        /// <summary>
        /// Columns 141-158, 18 characters zero-filled, so 987 becomes 000000000000000987.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DocumentoOrigem;


        /// <summary>
        /// ValorPrincipal (159-173) and ValorAtualizacaoMonetaria (174-188) take 15 characters; the
        /// text comes from TwoDecimalsConverter and is zero-padded on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;


        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria;


        /// <summary>
        /// ValorJuros (189-202) and ValorMulta (203-216) take 14 characters, one fewer than the two
        /// amounts above.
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
        /// Columns 217-224; an unset DateTime is DateTime.MinValue and is written in this format,
        /// not as blanks.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)]
        public System.DateTime Vencimento;


        /// <summary>
        /// Columns 225-230, text zero-filled on the left, so 7 becomes 000007.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodoOuParcela;


        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
