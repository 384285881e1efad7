/*
 * Lays out one 240-character line of a CNAB 240 payment batch, the segment N variant named GareSp,
 * as public fields. FileHelpers places these fields in the order they are declared, each at its
 * declared width. Because positions come only from order and width, inserting, removing,
 * reordering or resizing a field moves every later column. The class has no methods.
 * FixedLengthRecord lets a FileHelpers engine parse a line into an instance, or format an instance
 * back into a line. The field initializers set record type "3" and segment "N" on instances built
 * in code.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote4
{

    /// <summary>
    /// Columns given in these comments are counted from the declared widths, starting at 1; the
    /// widths sum to exactly 240.
    /// </summary>
    [FixedLengthRecord]
    public class Febraban240SegmentoN4GareSp
    {
        #region segmento N4

        #region 001	a	003	9(003)	001	Banco		Código do Banco na compensação O Código de 
        /// <summary>
        /// Columns 1–3. The field has no FieldAlign, so it takes the library's default left
        /// alignment with space padding rather than the zero fill used by the numeric fields.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;
        #endregion

        #region 004	a	007	9(004)	002	Lote		Número do lote "N" no arquivo
        /// <summary>
        /// Columns 4–7, zero-filled on the left, so batch 1 is written as 0001; only values up to
        /// 9999 fit.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Column 8. The initializer gives "3" only to instances created in code; reading a line
        /// assigns whatever character the file holds.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        #endregion

        #region 008	a	012	9(005)	003	Registro detalhe		Número seqüenciais por registro dentro do lote, iniciando em "00001"
        /// <summary>
        /// Columns 9–13, zero-filled, so the first detail of a batch, 1, becomes 00001.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Column 14, declared here so that it sits directly after the sequence number; the
        /// initializer supplies "N".
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        #endregion

        #region 014	a	014	X(001)	015	Segmento		Código do segmento do registro detalhe "N"
        #endregion

        #region 015	a	015	9(001)	016	Tipo de movimento		0 - Inclusão
        /// <summary>
        /// Column 15. As a single zero-padded digit, only 0 to 9 fit, and the default 0 is written
        /// as 0.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        #endregion

        #region 016	a	017	9(002)	017	Código de instrução		"00"
        /// <summary>
        /// Columns 16–17; an unset value, 0, is written as 00.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;
        #endregion

        #region 018	a	037	X(020)	018	Nº Doc. Atribuído pela Empresa		Nº Doc. Atribuído pela Empresa
        /// <summary>
        /// Columns 18–37, left-aligned, with trailing spaces filling any unused width.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;
        #endregion

        #region 038	a	057	X(020)	019	Nº Doc. Atribuído pelo Banco		Nº Doc. Atribuído pelo Banco
        /// <summary>
        /// Columns 38–57, padded the same way as the company's document number.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;
        #endregion

        #region 058	a	087	X(030)	020	Nome/Razão do Contribuinte		Nome/Razão Social do Contribuinte
        /// <summary>
        /// Columns 58–87, thirty characters padded with trailing spaces.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;
        #endregion

        #region 088	a	095	9(008)	021	Data do Pagamento		Data do Pagamento
        /// <summary>
        /// Columns 88–95: a two-digit day, a two-digit month and a four-digit year, with no
        /// separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        #endregion

        #region 096	a	103	9(008)	022	Valor do Pagamento		Valor Total do Pagamento (ou o Principal)
        /// <summary>
        /// Columns 96–110. TwoDecimalsConverter turns the amount into text, which is then
        /// zero-filled on the left to fifteen characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        #endregion

        #region 104	a	109	X(006)	023	Código da Receita		Código da Receita
        /// <summary>
        /// Columns 111–116. Kept as left-aligned text, so a short code is followed by spaces
        /// instead of being preceded by zeros.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        #endregion

        #region 110	a	111	9(002)	024	Tipo de Inscrição da Empresa		Tipo de Inscrição da Empresa
        /// <summary>
        /// Columns 117–118, zero-filled, so 2 is written as 02.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        #endregion

        #region 112	a	125	9(014)	025	Nº Inscrição da Empresa		Número da Inscrição da Empresa
        /// <summary>
        /// Columns 119–132. This is a string zero-filled on the left, so "123" becomes
        /// 00000000000123; because it is never parsed as a number, any leading zeros in the value
        /// are kept.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        #endregion

        #region 126	a	127	9(002)	026	Uso Exclusivo FEBRABAN/CNAB		Identificação do Tributo
        /// <summary>
        /// Columns 133–134, written as two zero-filled digits.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        #endregion

        #region 128	a	135	9(008)	027	Data de Vencimento		Data de Vencimento
        /// <summary>
        /// Columns 135–142, in the same day-month-year format as the payment date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime Vencimento;
        #endregion

        #region 136	a	147	9(012)	028	IE/Cod Município/Nº Decl.		Código do município na Tabela do Estado
        /// <summary>
        /// Columns 143–154, zero-filled text.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IeCodMunicipioNumeroDeclaracao;

        #endregion

        #region 148	a	160	9(013)	029	Dívida Ativa/Etiqueta/Parcela		Dívida Ativa/Etiqueta/Parcela
        /// <summary>
        /// Columns 155–167, zero-filled text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DividaAtivaEtiqueta;
        #endregion

        #region 161	a	166	9(006)	030	Período de Ref		Período de Ref(MMAAAA)
        /// <summary>
        /// Columns 168–173, as month and four-digit year. The format has no day, so a parsed value
        /// falls on the first day of that month.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Referencia;
        #endregion

        #region 167	a	179	X(013)	031	Nº Parcela		Número da Parcela
        /// <summary>
        /// Columns 174–186, a string zero-filled on the left.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;
        #endregion

        #region 180	a	194	9(013)	032	Valor da Receita		Valor da Receita
        /// <summary>
        /// Columns 187–201, fifteen wide, and formatted by the same converter as the payment
        /// amount.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaReceita;
        #endregion

        #region 195	a	208	9(013)	033	Valor Juros		Valor Juros
        /// <summary>
        /// Columns 202–215, fourteen wide, so this value has one column less to fill than the
        /// fifteen-wide amounts.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJuros;
        #endregion

        #region 209	a	222	9(013)	034	Valor Multa		Valor Multa
        /// <summary>
        /// Columns 216–229, fourteen wide, like the interest value.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;
        #endregion

        #region fim
        /// <summary>
        /// Column 230, one filler character placed just before the occurrence codes.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Columns 231–240 end the line at exactly 240 characters, as left-aligned text padded with
        /// spaces.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion

        #endregion

    }
}
