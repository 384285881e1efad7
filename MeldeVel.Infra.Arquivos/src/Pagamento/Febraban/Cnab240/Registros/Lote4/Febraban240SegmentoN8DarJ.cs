/*
 * Lays out one 240-character CNAB 240 segment N line, the variant named DarJ, as public fields
 * that FileHelpers positions by declaration order and declared width. The first fifteen fields,
 * ending at column 132, match the other segment N classes. After them come a location or
 * declaration code, an origin document, four amounts, a due date and a period or instalment field.
 * It has no filler field: the widths already sum to 240, with the occurrence codes at 231–240. A
 * FileHelpers engine fills or formats instances; the initializers supply record type "3" and
 * segment "N" for lines built in code.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote4
{

    /// <summary>
    /// Columns given in these comments are counted from the declared widths, starting at 1.
    /// </summary>
    [FixedLengthRecord]
    public class Febraban240SegmentoN8DarJ
    {
        #region segmento N8
        #region 001	a	003	9(003)	001	Banco		Código do Banco na compensação O Código de 
        /// <summary>
        /// Columns 1–3, left-aligned by the library default.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;
        #endregion

        #region 004	a	007	9(004)	002	Lote		Número do lote
        /// <summary>
        /// Columns 4–7, zero-filled; values above 9999 do not fit.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Column 8; parsing overwrites the "3" set by the initializer.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        #endregion

        #region 008	a	012	9(005)	003	Registro detalhe		Número seqüenciais por registro dentro do lote, iniciando em "00001"
        /// <summary>
        /// Columns 9–13, zero-filled, so 7 is written as 00007.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        #endregion

        #region 014	a	014	X(001)	015	Segmento		Código do segmento do registro detalhe "N"
        /// <summary>
        /// Column 14.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";
        #endregion

        #region 015	a	015	9(001)	016	Tipo de movimento		0 - Inclusão
        /// <summary>
        /// Column 15, one digit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        #endregion

        #region 016	a	017	9(002)	017	Código de instrução		"00"
        /// <summary>
        /// Columns 16–17; 0 becomes 00.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;
        #endregion

        #region 018	a	037	X(020)	018	Nº Doc. Atribuído pela Empresa		Nº Doc. Atribuído pela Empresa
        /// <summary>
        /// Columns 18–37, left-aligned.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;
        #endregion

        #region 038	a	057	X(020)	019	Nº Doc. Atribuído pelo Banco		Nº Doc. Atribuído pelo Banco
        /// <summary>
        /// Columns 38–57, left-aligned.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;
        #endregion

        #region 058	a	087	X(030)	020	Nome/Razão do Contribuinte		Nome/Razão Social do Contribuinte
        /// <summary>
        /// Columns 58–87, left-aligned.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;
        #endregion

        #region 088	a	095	9(008)	021	Data do Pagamento		Data do Pagamento
        /// <summary>
        /// Columns 88–95: day, month and four-digit year.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        #endregion

        #region 096	a	103	9(008)	022	Valor do Pagamento		Valor Total do Pagamento (ou o Principal)
        /// <summary>
        /// Columns 96–110, converter text zero-filled to fifteen characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        #endregion

        #region 104	a	109	X(006)	023	Código da Receita		Código da Receita
        /// <summary>
        /// Columns 111–116, left-aligned.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        #endregion

        #region 110	a	111	9(002)	024	Tipo de Inscrição da Empresa		Tipo de Inscrição da Empresa
        /// <summary>
        /// Columns 117–118, zero-filled.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        #endregion

        #region 112	a	125	9(014)	025	Nº Inscrição da Empresa		Número da Inscrição da Empresa
        /// <summary>
        /// Columns 119–132; this is the last field in the same place as in the other segment N
        /// classes.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        #endregion

        #region 126	a	133	9(008)	026	IE/Cod Município/Nume Declara		Código do município na Tabela do Estado
        /// <summary>
        /// Columns 133–140, eight zero-filled characters, directly after the registration number.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IeCodMunicipioNrDeclaracao;

        #endregion

        #region 134	a	151	X(018)	027	Documento Origem		Documento Origem
        /// <summary>
        /// 18 wide, as the region title gives; the declared width decides where the value fields
        /// start.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DocumentoOrigem; //original 18

        #endregion

        #region 152	a	166	9(015)	028	Valor Principal		Valor Principal
        /// <summary>
        /// Columns 159–173. These positions depend on the eighteen-wide origin document before it.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;
        #endregion

        #region 167	a	181	9(015)	029	Valor Atualização Monetária		Valor Atualização Monetária
        /// <summary>
        /// Columns 174–188, fifteen wide, and formatted through the same converter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria;
        #endregion

        #region 182	a	195	9(014)	030	Valor Juros		Valor Juros
        /// <summary>
        /// Columns 189–202, fourteen wide.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJuros;
        #endregion

        #region 196	a	209	9(014)	031	Valor Multa		Valor Multa
        /// <summary>
        /// Columns 203–216, fourteen wide.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;
        #endregion

        #region 210	a	217	9(008)	032	Data de Vencimento		Data de Vencimento
        /// <summary>
        /// Columns 217–224, in the ddMMyyyy pattern like the payment date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime Vencimento;
        #endregion

        #region 218	a	223	9(006)	033	Período/Parcela		Período/Parcela
        /// <summary>
        /// Columns 225–230, zero-filled text, so "12" becomes 000012.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodoOuParcela;
        #endregion

        #region fim
        /// <summary>
        /// Columns 231–240. With no filler field in this class, these follow the period field
        /// directly.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion

        #endregion
    }
}
