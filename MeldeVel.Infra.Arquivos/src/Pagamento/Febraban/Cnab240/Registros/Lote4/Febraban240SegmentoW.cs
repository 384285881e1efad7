/*
 * Lays out one 240-character CNAB 240 segment W line as public fields that FileHelpers positions
 * by declaration order and declared width. The line carries two 80-character free-text blocks,
 * then a revenue code, company registration fields, an FGTS identifier, a seal field and a tax
 * identification, with the occurrence codes at 231–240. The class holds data only, converted to
 * and from lines by a FileHelpers engine. Its initializers give record type "3", segment "W" and
 * tax identification 1 to instances created in code; a parsed line overwrites them.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote4
{
    /// <summary>
    /// Columns given in these comments are counted from the declared widths, starting at 1, and
    /// total 240.
    /// </summary>
    [FixedLengthRecord]
    public class Febraban240SegmentoW
    {
        #region segmento W
        #region 001	a	003	9(003)	001	Código do Banco na
        /// <summary>
        /// Columns 1–3, left-aligned by the library default.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;
        #endregion

        #region 004	a	007	9(004)	002	Lote		Número do lote
        /// <summary>
        /// Columns 4–7, zero-filled, so 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Column 8.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        #endregion

        #region 008	a	012	9(005)	003	Registro detalhe		Número seqüenciais por registro dentro do lote, iniciando em "00001"
        /// <summary>
        /// Columns 9–13, zero-filled. The segment letter is declared right after this field so that
        /// it lands in column 14.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Column 14; "W" applies only to instances created in code.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "W";

        #endregion

        #region 014	a	014	X(001)	015	Segmento		Código do segmento do registro detalhe "W"
        #endregion

        #region 015	a	015	9(001)	016	Complemento de Registro		0
        /// <summary>
        /// Column 15, held as text padded with a space rather than as a number.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementodeRegistro;
        #endregion

        #region 016	a	016	9(001)	017	Identifica Uso da Informaçã		0 ou 1
        /// <summary>
        /// Column 16, one character of text.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDaInformacao;
        #endregion

        #region 017	a	096	X(080)	018	Informação Complementar		Informação Complementar
        /// <summary>
        /// Columns 17–96. With no FieldAlign, the library's default left alignment with space
        /// padding applies.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar1;
        #endregion` `

        #region 097	a	176	X(080)	019	Informação Complementar		Informação Complementar
        /// <summary>
        /// Columns 97–176, under the same default alignment as the first block.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar2;
        #endregion

        #region 177	a	182	9(006)	020	Código da Receita		Código da Receita
        /// <summary>
        /// This is right-aligned and zero-padded, like the other code fields in this record.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceita;

        #endregion

        #region 183	a	184	9(002)	021	Tipo de Inscrição da Empres		Tipo de Inscrição da Empresa
        /// <summary>
        /// Columns 183–184, zero-filled, so 2 is written as 02.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        #endregion

        #region 185	a	198	9(014)	022	Nº Inscrição da Empresa		Número da Inscrição da Empresa
        /// <summary>
        /// Columns 185–198, zero-filled text.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        #endregion

        #region 199	a	214	X(016)	023	Identificador do FGTS		Identificador do FGTS
        /// <summary>
        /// Columns 199–214, left-aligned.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoFgts;
        #endregion

        #region 215	a	225	X(011)	024	Lacre Conectividade Social		Lacre Conectividade Social
        /// <summary>
        /// Columns 215–225, left-aligned.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreConectividadeSocial;
        #endregion` `

        #region 226	a	226	X(001)	025	Brancos		Brancos
        /// <summary>
        /// Column 226, a single filler character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        #endregion` `

        #region 227	a	230	026	Brancos		Identificação do Tributo
        /// <summary>
        /// Columns 227–228, two filler characters that come before the tax identification.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// Columns 229–230; the default 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;
        #endregion``

        #region fim
        /// <summary>
        /// Columns 231–240, the last ten characters of the line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
        #endregion

        #endregion
    }
}
