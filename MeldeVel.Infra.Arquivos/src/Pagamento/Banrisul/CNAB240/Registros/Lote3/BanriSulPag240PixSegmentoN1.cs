using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Segment N1 holds a DARF tax payment detail, record type 3. Its widths sum to 240, and the
    /// declaration order fixes the columns.
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class BanriSulPag240PixSegmentoN1
    {
        #region Campos
        /*Segmento N1 - Número: 8                Nome: Pagamentos de Tributos DARF Normal
        - Pos. 001 a 003	Código do Banco 041
        - Pos. 004 a 007	Lote de Serviço 0000
        - Pos. 008 a 008	Tipo de Registro 3
        - Pos. 009 a 013	Número Sequencial do Registro no Lote
        - Pos. 014 a 014	Segmento N
        - Pos. 015 a 015	Tipo de Movimento Zeros
        - Pos. 016 a 017	Código da Instrução para Movimento [00= Inclusão]
        - Pos. 018 a 037	Número do Documento Atribuído pela Empresa
        - Pos. 038 a 057	Número do Documento Atribuído pelo Banco
        - Pos. 058 a 087	Nome do Contribuinte
        - Pos. 088 a 095	Data do Pagamento
        - Pos. 096 a 110	Valor do Pagamento
        - Pos. 111 a 116	Código de Receita DARF Normal
        - Pos. 117 a 118	Tipo de Identificação do Contribuinte CNPJ
        - Pos. 119 a 132	Identificação do Contribuinte
        - Pos. 133 a 134	Código de Identificação do Tributo- Código da Situação
                                    da UG [10] - Nota B
        - Pos. 135 a 140	Mês e Ano de Competência
        - Pos. 141 a 155	Valor do Tributo Principal
        - Pos. 156 a 170	Valores de Outras Entidades Zeros
        - Pos. 171 a 185	Atualização Monetária Zeros
        - Pos. 186 a 230	Uso Exclusivo - Pessoa Jurídica: Estes campos deverão
                                    ser obtidos das informações da DARF.
        <<Col.186=23>> cod.transaçâo ubraco + cod pagamento
        <<Col.187=22>> cod.transaçâo N ubraco + cod pagamento
        <<Col.188 a 191>> Sequ.Arquivo remessa
        <<Col. 192 a 218>>Cod. de barra (remessa) Em Branco (retorno)
        <<Col.219 a 230>> CNPJ da empresa (remessa) Em Branco (retorno)
        - Pos. 231 a 240	 Ocorrências
        */
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        [FieldFixedLength(4), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// This sequence within the batch is limited to 5 digits, at positions 009 to 013.
        /// </summary>
        [FieldFixedLength(5), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroSequencialDoLote;

        /// <summary>
        /// The segment letter "N" is shared with N2, so the letter alone does not tell the two
        /// layouts apart.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        /// <summary>
        /// This is a string that is zero-padded on the left to 20 columns.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public String NumeroDoDocumentoAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8), CampoObrigatorio, FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Decimal amounts go through TwoDecimalsConverter into 15 zero-padded columns. The same
        /// applies to the tax, other-entity and monetary-update values below.
        /// </summary>
        [FieldFixedLength(15), CampoObrigatorio, FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string CodigoReceita;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoIdentificacaoContribuinte;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoContribuinte;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoIdentificacaoTributo;

        /// <summary>
        /// Only month and year are written ("MMyyyy"), so the day of the DateTime is lost on write.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime MesAnoCompetencia;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTributo;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeOutrasEntidades;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal AtualizacaoMonetaria;

        /// <summary>
        /// These 45 columns are 186 to 230. In remittance files they carry the transaction codes,
        /// file sequence, barcode and company tax ID.
        /// </summary>
        [FieldFixedLength(45), FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivo;

        /// <summary>
        /// This is left-aligned with spaces, unlike the zero-padded occurrence fields in the header
        /// records.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

        #endregion Campos
    }
}
