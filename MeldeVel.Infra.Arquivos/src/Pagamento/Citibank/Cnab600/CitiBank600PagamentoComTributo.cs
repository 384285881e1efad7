using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    /// <summary>
    /// Detail line of a tax-guide payment (DARF, GPS, GARE, DARE) in the Citibank CNAB 600 layout.
    /// The field widths add up to 600. Column positions in the comments start at 015, so this
    /// record begins partway into the bank's line. Positions stay correct only while the
    /// declaration order and widths match those comments. The literals CodigoSistema 003, PAY, 076,
    /// GALTAVEX and account type 01 come from field initializers. Numeric ints such as
    /// SeguenciaDoPagamento and SegmentoBoleto are written zero-filled: sequence 42 becomes
    /// 00000042, and segment 6 becomes 06. ValorDoPagamento uses two implied decimals, so 1500.00
    /// becomes 000000000150000. Several fields described as zeros are declared with space padding.
    /// A zero value must therefore be passed in as a string of zeros, not left null.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBank600PagamentoComTributo
    {
        //14 / 10 (Registro "1")	Identificacao da Empresa.	03	n	NAO	003	Fixo '003'.
        //015	017	2	Codigo do Sistema.	MAN	003 - Cod Tributos
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoSistema = "003";
        //018	020	3	Tipo de Registro de Credito	MAN	PAY
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro="PAY";
        //021	024	4	Numero do Pais do cliente	MAN	076 Brasil
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente= "076";
        //025	027	3	Codigo da Moeda	MAN	GALTAVEX
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMoeda="GALTAVEX";
        //028	037	10	Numero Conta E-Payables Cliente 
        //CitiBank	MAN	Zeros Preencher com 10 digitos retirar 1º digito do BB e Zerar o ultimo digito
        //(Veja maiores Detalhes no Manual De Instalacao, Item 9.1)
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCliente;
        //038	039	2	Tipo de Conta CitiBank
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoContaDebito = "01";
        //040	045	6	Data do Pagamento (AAMMDD)	MAN	Preencher com a data de execução do pagamento no Banco CitiBank. 
        //Nunca utilizar datas passadas.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataDoPagamento;
        //046	048	3	Tipo de Pagamento	MAN	Conforme a tabela 2;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDoPagamento;
        //049	063	15	Referencia do Cliente	MAN	Preenchido com o identificador para referencia cruzada do 
        //Pagamento. Deve ser O MESMO do Segmento Boleto (126 a 140)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciaDoCliente;
        //064	071	8	Seqüência do Pagamento	MAN	Preenchido com Sequencial atribuido pelo sistema do cliente.
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SeguenciaDoPagamento;
        //072	085	14	CPF ou CNPJ do Contribuinte	MAN	Conforme GPS;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCpfContribuinte;
        //086	093	8	Zeros	OPC	Zeros
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1; //Zeros
        //094	095	2 	Segmento Boleto	MAN	Fixo 06 (Identifica Pagamento de DARF, GPS, GARE e DARE).
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SegmentoBoleto; //Fixo 06 (Identifica Pagamento de DARF, GPS, GARE e DARE).
        //096	110	15	Valor Total do Pagamento em Reais	MAN	Conforme GPS. Os últimos 2 dígitos são os centavos.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;
        //111	116	6	Exclusivo CitiBank	MAN	'MAN' para qdo CNAB 600 for igual a '00000' , em contrario 'OPC'
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')] //'MAN' para qdo CNAB 600 for igual a '00000' , em contrario 'OPC'
        public string Reservado1;
        //117	146	30	Nome/Razão Social do Contribuinte	MAN	Conforme GPS
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeContribuinte;
        //147	166	20	Seu Número	MAN	Conforme GPS
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        //167	182	16	Zeros	OPC	Zeros
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado2;//Zeros
        //183	184	2	Status do Pagamento	OPC	Zero
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento; //Zero
        //185	309	125	Brancos	OPC	Brancos
        [FieldFixedLength(125)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado3; //Brancos
        //310	311	2	Código tipo do contribuinte/ Substituto tributário	MAN	"Conforme GPS / GARE/ DARE 
        //Neste caso codigo igual a '02' do GPS ""Substituto tributario""."
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoTipoContribuinte; //Conforme GPS / GARE/ DARE Neste caso codigo igual a '02' do GPS "Substituto tributario".
        //312	333	22	Zeros/Brancos	OPC	DARE, GPS e DARF (Zeros), GARE-SP (Brancos).
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado4; //DARE, GPS e DARF (Zeros), GARE-SP (Brancos).
        //334	341	8	Nr. Agencia CitiBank	MAN	Preencher com 4 digitos do Cod. Ag. CitiBank e depois 4 digitos ZERO;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAgenciaContaCitiBank;
        //342	359	18	Brancos	OPC	Brancos
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado5;
        //360	361	2	Código de Tributo	Preencher com o código de tributo numérico conforme orientação do órgão arrecadador 
        //(site gpsnet.caixa.gov.br/gpsnet/index.jsp) dos Estados. GARE-SP - Preencher com os três primeiros dígitos do 
        //código de receita. (Ex.: Código de receita 068-7 = '068'). Código de Tributo Para GPS sempre Preencher com '03';
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoTributo;
        //362	413	52	Exclusivo CitiBank	MAN	Brancos
        [FieldFixedLength(52)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Reservado6;
        //414	433	20	"Numero de Referencia"	OPC	Brancos
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado7;
        //434	439	6	Mês/Ano referência	MAN	GPS: (MMAAAA) em tela, na impressão aparece AAAA/MM.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MesAnoReferencia;
        //440	445	6	Período de Apuração
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodoApuracao;
        //446	518	73	Brancos	OPC	Brancos
        [FieldFixedLength(73)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado8;
        //519	568	50	Comentários	OPC	Brancos
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Comentarios;
        //569	572	5	Código do Convenio Febraban	MAN	'0630' (limite até 99.999.999,99) ou 
        //'0638' (limite a partir de 100.000.000,00 até 999.999.999,99) para pagamento de Guias 
        //(GPS, DARE, DARF e GARE). Prever aumento de limite de DARF e DARE p/ 1 Bilhão no futuro.
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenioFebraban;
        //573	600	32	Brancos	OPC	Brancos
        [FieldFixedLength(43)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado9;
    }
}
