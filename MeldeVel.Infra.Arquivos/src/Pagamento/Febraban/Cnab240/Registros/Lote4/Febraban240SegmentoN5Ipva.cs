/*
 * Lays out one 240-character CNAB 240 segment N line, the variant named Ipva, as public fields
 * that FileHelpers places in declaration order at their declared widths. The first sixteen fields
 * end at column 134. The vehicle fields follow from column 135, then a block of filler, then the
 * occurrence codes at 231–240. Nothing here computes anything: a FileHelpers engine parses a line
 * into an instance or formats an instance into a line. The initializers supply record type "3" and
 * segment "N" for lines built in code.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote4
{

    /// <summary>
    /// Columns given in these comments are counted from the declared widths, starting at 1; moving
    /// any field shifts all later ones.
    /// </summary>
    [FixedLengthRecord]
    public class Febraban240SegmentoN5Ipva
    {
        #region segmento N5
        #region 001	a	003	9(003)	001	Banco		Código do Banco na compensação O Código de 
        /// <summary>
        /// Columns 1–3, text with the library's default left alignment.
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
        /// Column 8. "3" applies only to instances built in code; a parsed line overwrites it.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        #endregion

        #region 008	a	012	9(005)	003	Registro detalhe		Número seqüenciais por registro dentro do lote, iniciando em "00001"
        /// <summary>
        /// Columns 9–13, zero-filled, so 1 is written as 00001.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        #endregion

        #region 014	a	014	X(001)	015	Segmento		Código do segmento do registro detalhe "N"
        /// <summary>
        /// Column 14, directly after the sequence number.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";
        #endregion

        #region 015	a	015	9(001)	016	Tipo de movimento		0 - Inclusão
        /// <summary>
        /// Column 15, a single digit, so only 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        #endregion

        #region 016	a	017	9(002)	017	Código de instrução		"00"
        /// <summary>
        /// Columns 16–17; the default 0 is written as 00.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;
        #endregion

        #region 018	a	037	X(020)	018	Nº Doc. Atribuído pela Empresa		Nº Doc. Atribuído pela Empresa
        /// <summary>
        /// Columns 18–37, padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;
        #endregion

        #region 038	a	057	X(020)	019	Nº Doc. Atribuído pelo Banco		Nº Doc. Atribuído pelo Banco
        /// <summary>
        /// Columns 38–57, padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;
        #endregion

        #region 058	a	087	X(030)	020	Nome/Razão do Contribuinte		Nome/Razão Social do Contribuinte
        /// <summary>
        /// Columns 58–87.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;
        #endregion

        #region 088	a	095	9(008)	021	Data do Pagamento		Data do Pagamento
        /// <summary>
        /// Columns 88–95: day, month and four-digit year, without separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        #endregion

        #region 096	a	103	9(008)	022	Valor do Pagamento		Valor Total do Pagamento (ou o Principal)
        /// <summary>
        /// Columns 96–110. TwoDecimalsConverter produces the text, which is then zero-filled on the
        /// left to fifteen characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        #endregion

        #region 104	a	109	X(006)	023	Código da Receita		Código da Receita
        /// <summary>
        /// Columns 111–116, padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        #endregion

        #region 110	a	111	9(002)	024	Tipo de Inscrição da Empresa		Tipo de Inscrição da Empresa
        /// <summary>
        /// Columns 117–118, so 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        #endregion

        #region 112	a	125	9(014)	025	Nº Inscrição da Empresa		Número da Inscrição da Empresa
        /// <summary>
        /// Columns 119–132, zero-filled text; keeping it a string preserves any leading zeros in
        /// the value.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        #endregion

        #region 126	a	127	9(002)	026	Uso Exclusivo FEBRABAN/CNAB		Identificação do Tributo
        /// <summary>
        /// Columns 133–134; the vehicle fields begin right after this one.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        #endregion

        #region 128	a	131	X(004)	027	Ano Base		Ano Base/Exercicio
        /// <summary>
        /// Columns 135–138, held as a string and zero-filled on the left, so a year given in full
        /// fills all four columns.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;
        #endregion

        #region 132	a	140	9(009)	028	Renavam		9 posições
        /// <summary>
        /// Columns 139–147. A shorter value gets leading zeros, so "12345" becomes 000012345.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Renavam;
        #endregion

        #region 141	a	142	X(002)	029	Uf		UF
        /// <summary>
        /// Columns 148–149, left-aligned text.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoUf;

        #endregion

        #region 143	a	147	9(005)	030	Cód. Município		Cód. Município
        /// <summary>
        /// Columns 150–154, zero-filled text.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMunicipio;

        #endregion

        #region 148	a	154	X(007)	031	Placa		Placa
        /// <summary>
        /// Columns 155–161, left-aligned, with trailing spaces when the value is shorter.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Placa;
        #endregion

        #region 155	a	155	X(001)	032	Opção Pagamento		Opção Pagamento F, P ou C
        /// <summary>
        /// Column 162, one character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoDePagamento;
        #endregion

        #region 156	a	167	9(012)	033	Novo Renavan		Zeros para pagamento do IPVA
        /// <summary>
        /// Columns 163–174, zero-filled, so an empty string is written as twelve zeros.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;
        #endregion

        #region 168	a	222	---	034	Brancos		Uso FEBRABAN/CNAB
        /// <summary>
        /// 56 spaces of filler that keep the occurrence codes at their expected columns.
        /// </summary>
        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        #endregion

        #region 223	a	232	P(010)	035	Ocorrências		Ocorrências
        /// <summary>
        /// Columns 231–240, which close the 240-character line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion

        #endregion
    }
}
