/*
 * Describes two fixed-width 240-character detail lines (segment N) of a Santander CNAB 240 payment
 * lot for government tributes, each mapped by FileHelpers in field declaration order. The two
 * classes share columns 1-162. The second adds a one-character field at 163, which moves
 * NovoRenavan one column to the right and shrinks the filler from 56 to 55, so both lines still
 * end with the ten-character occurrence field at 231-240. They also differ in the default tribute
 * identification code, "27" versus "26".
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote4 {
    /// <summary>
    ///     9.13 - Detalhe - Segmento “N” - Tributos (DAR, GRU) e Valores de Governo – Código de Barras – Convenências 6 e 7
    /// </summary>
    [FixedLengthRecord]
    public class SantanderPag240SegmentoN6 {
        #region Campos

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033"; // Pos: 1-3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico; // Pos: 4-7

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3"; // Pos: 8-8

        /// <summary>
        /// Written as five digits, so 12 becomes 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote; // Pos: 9-13

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N"; // Pos: 14-14

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento; // Pos: 15-15

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento; // Pos: 16-17

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumentoCliente; // Pos: 18-37

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumentoBanco; //Pos: 38-57

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoContribuinte; // Pos: 58-87

        /// <summary>
        /// Eight characters: day, month and four-digit year with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento; // Pos: 88-95

        /// <summary>
        /// The text produced by TwoDecimalsConverter is zero-padded on the left to 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDoPagamento; //Pos: 96-110

        /// <summary>
        /// Positions 111-116.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        /// <summary>
        /// Declared as int, unlike the string field of the same name in segment W, so a value of 1
        /// is written as 01 at positions 117-118.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Positions 133-134; the matching field in SantanderPag240SegmentoN7 defaults to "26".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeIdentificacaoDoTributos = "27";

        /// <summary>
        /// Positions 135-138, then CodigoRenavan at 139-147, Uf at 148-149 (space-padded) and
        /// Municipio at 150-154.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoDoExercicio;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRenavan;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Municipio;

        /// <summary>
        /// Positions 155-161, followed by the one-character OpcaoDePagamento at 162.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Placa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OpcaoDePagamento;

        /// <summary>
        /// Positions 163-174.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavan;

        /// <summary>
        /// Positions 175-230, sized so that the record totals 240 columns.
        /// </summary>
        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;

        #endregion
    }

    /// <summary>
    ///     9.13 - Detalhe - Segmento “N” - Tributos (DAR, GRU) e Valores de Governo – Código de Barras – Convenências 6 e 7 - DARF CAIXA
    /// </summary>
    [FixedLengthRecord]
    public class SantanderPag240SegmentoN7 {
        #region Campos

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033"; // Pos: 1-3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico; // Pos: 4-7

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3"; // Pos: 8-8

        /// <summary>
        /// Columns 1-17 match SantanderPag240SegmentoN6 exactly.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote; // Pos: 9-13

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N"; // Pos: 14-14

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento; // Pos: 15-15

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento; // Pos: 16-17

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumentoCliente; // Pos: 18-37

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumentoBanco; //Pos: 38-57

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoContribuinte; // Pos: 58-87

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento; // Pos: 88-95

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDoPagamento; //Pos: 96-110

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Positions 133-134, defaulting to "26" here.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeIdentificacaoDoTributos = "26";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoDoExercicio;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRenavan;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Municipio;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Placa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OpcaoDePagamento;

        /// <summary>
        /// Position 163; this added field is what moves NovoRenavan to 164-175, compared with
        /// segment N6.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OpcaoDeRetiradaCrlv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavan;

        /// <summary>
        /// Positions 176-230; one character shorter than the filler in segment N6, which absorbs
        /// the added field and keeps the total at 240.
        /// </summary>
        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;

        /// <summary>
        /// Positions 231-240, the same place as in every record in these files.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;

        #endregion
    }
}
