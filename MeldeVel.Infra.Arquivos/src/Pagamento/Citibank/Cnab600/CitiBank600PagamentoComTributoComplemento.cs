using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    /// <summary>
    /// TAX complement line that follows a PAY line of the CNAB 600 tax-guide file and carries the
    /// guide's breakdown. The widths add up to 600. Every value in it uses two implied decimals:
    /// ValorOutras, ValorMulta, ValorTributo, ValorJuros and ValorAtualizacaoMonetaria. For
    /// example, 12.34 in the 16-character ValorTributo field becomes 0000000000001234.
    /// DataVencimento must not be earlier than the payment date on the PAY line. Nothing here
    /// enforces that, so the caller has to check it. Codes such as AnoBase, CodigoCidade and
    /// NumeroRenavam are strings padded with zeros on the left. A value longer than its field does
    /// not fit the layout, so length has to be checked before writing. Which optional fields must
    /// be filled depends on the guide type, as noted against each field. The 127-character Brancos
    /// filler closes the line at exactly 600 characters. Shrink it by the same amount if any field
    /// above is widened.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBank600PagamentoComTributoComplemento
    {
        //014	016	       3	Tipo de Registro de Crédito	MAN	TAX
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "TAX";
        //017	022	       6	Data de Vencimento (AAMMDD)	MAN	Não pode ser inferior a data do Pagamento. 
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataVencimento;
        //023	037	       15	Valor de Outras Entidades	NÃO	Conforme GPS.	Deve ser manipulado em C#
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutras;
        //038	052	       15	Valor da Multa	NÃO	Conforme GPS	Deve ser manipulado em C#
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;
        //053	068	       16	Zeros	NÃO	Zeros	Deve ser manipulado em C#
        //053	068	       16	Valor Total em Real	NÃO	Conforme GPS	Deve ser manipulado em C#
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTributo;
        //069	148	       80	Informação Complementar CNAB	NÃO	Conforme Tabela 3.0  - DARF - Mandatoriamente preenchida  - DARE - Mandatoriamente preenchida  - GPS - Mandatoriamente preenchida  - GARE - Não Aplicável
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementarCnab;
        //149	183	       35	Endereço do Contribuinte	NÃO	Conforme GPS.	DARE- Informar para abertura do CAC - Demais guias reservado 
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoContribuinte;
        //184	185	       2	UF	NÃO	Conforme GPS.	DARE- Informar para abertura do CAC - Demais guias reservado 
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoContribuinte;
        //186	201	       16	Identificador FGTS	NÃO	Conforme GPS.	DARF - Reservado  - DARE - Preencher com Código da Guia  - GPS - Uso Futuro  - GARE - Preencher com o código GARE
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorFgts;
        //202	202	       1	Informação Complementar 2	NÃO	Reservado 	Não Aplicável 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string InformacaoComplementar2;
        //203	204	       2	Informação Complementar CNAB	NÃO	Conforme Tabela 3.1	Deve ser manipulado em C#
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IdentificacaoComplementarCnab;
        //205	217	       13	Número de Notificação	NÃO	Conforme GPS.	Reservado
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcelaNotificacao;
        //218	219	       2	DV Lacre	NÃO	Conforme GPS	DARE - Mandatoriamente preenchida  - GPS - Mandatoriamente preenchida
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DvLacre;
        //220	223	       4	Ano Base	NÃO	Conforme GPS	DARE - Mandatoriamente preenchida  - GARE - Preencher com o ano base (AAAA)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;
        //224	236	       13	Inscrição em Dívida Ativa / Etiqueta	NÃO	Conforme GPS	GARE - Inscrição de divida ativa  - DARE - Mandatoriamente preenchida
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoDividaAtivaEtiqueta;
        //237	237	       1	Opção de Pagamento	NÃO	Opção de Pagamento	Deve ser manipulado em C#
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoPagamento;
        //238	249	       12	Inscrição Estadual / Cód. Municpio / Número da declaração	NÃO	Conforme GPS	DARE - Mandatoriamente preenchida  - GARE - Mandatoriamente preenchida
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEstadadualCodMunicipioNumDeclaracao;
        //250	250	       1	Opção de Entrega do Documento	NÃO	Opção de Entrega do Documento	Deve ser manipulado em C#
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoEntregaDocumento ;
        //251	251	       1	Tipo Código Barra	NÃO	Reservado 	Não Aplicável 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoCodigoBarra;
        //252	267	       16	Tributo ou Receita	NÃO	Preencher com o código de tributo numérico conforme orientação do órgão 
        //arrecadador (site gpsnet.caixa.gov.br/gpsnet/index.jsp) dos Estados. 
        //GARE-SP - Preencher com os três primeiros dígitos do código de receita. (Ex.: Código de receita 068-7 = '068'). 
        //Código de Tributo Para GPS sempre Preencher com '03'
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TibutoOuReceita;//Preencher com o código de tributo numérico conforme orientação do órgão arrecadador (site gpsnet.caixa.gov.br/gpsnet/index.jsp) dos Estados. GARE-SP - Preencher com os três primeiros dígitos do código de receita. (Ex.: Código de receita 068-7 = '068'). Código de Tributo Para GPS sempre Preencher com '03'
        //268	281	       14	Número do Renavam	NÃO	DOCREC - Conforme a despachante 
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRenavam ;
        //282	290	       9	Lacre do FGTS	NÃO	Reservado 	Não Aplicável 
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreFgts;
        //291	340	       50	Código de Barras	NÃO	Conforme Tabela 4.0 e 5.0 	Não Aplicável 
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoBarras;
        //341	345	       5	Código do Município	NÃO	IBGE anexo III do Manual DARF Web 	DARF - Mandatoriamente preenchida
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCidade;
        //346	351	       6	Código da Receita	NÃO	Anexo IV do Manual DARF Web 	Não Aplicável 
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoReceita;
        //352	358	       7	Placa do Veículo	NÃO	DOCREC - Conforme a despachante 
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Placa;
        //359	374	       16	Valor de Juros	NÃO	Conforme GPS.	Deve ser manipulado em C#
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;
        //375	389	       15	Valor da Atualização Monetária	NÃO	Conforme GPS.	Deve ser manipulado em C#
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAtualizacaoMonetaria;
        //390	406	       17	Número de Referência	NÃO	Reservado	Não Aplicável 
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroReferencia;
        //407	486	       80	Informação Complementar CNAB	NÃO	Conforme Tabela 6.0 - DARF Mandatoriamente preenchida  - DARE - Não Aplicável  - GPS - Reservado  - GARE - Não Aplicável	Não Aplicável 
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementarCnab2;
        //487	600	       114	Branco
        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
