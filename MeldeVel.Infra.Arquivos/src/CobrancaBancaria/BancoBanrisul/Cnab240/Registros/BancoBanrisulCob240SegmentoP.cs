using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros {
	/// <summary>
	/// One Segment P record per bill, followed by its Segment Q. Both records carry the same
	/// LoteDeServico and CodigoMovimentoRemessa, and each has its own SequencialRegistroLote.
	/// ExactLength ties the sum of the widths below to the record length. Amounts go through
	/// TwoDecimalsConverter and date fields use ddMMyyyy, so for example a due date of 5 March 2024
	/// is written as 05032024.
	/// </summary>
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBanrisulCob240SegmentoP {

		/// <summary>
		/// 001	001	003	003	N	C	041	0	-	-	-	-	-	-	-	-	-	-	-	-	Código do Banco na Compensação
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;
		/// <summary>
		/// 002	004	007	004	N	C	0001 a 9999	-	-	-	-	-	-	-	-	-	-	-	-	-	Lote de Serviço
		///
		/// Numérico sequencial que inicia de 0001 até 9999, contador de cada lote que se inicia com o código “1” Header de Lote e termina com o código “5”, Trailler de Lote
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;
		/// <summary>
		/// 003	008	012	005	N	C	3	-	-	-	-	-	-	-	-	-	-	-	-	-	Tipo de Registro
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";
		/// <summary>
		/// 004	013	017	005	NUM	C	SEQUENCIA	-	1	-	99999	-	-	-	-	-	-	-	-	-	Nº sequencial do registro no lote
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;
		/// <summary>
		/// 005	018	018	001	ALFA	C	P	-	-	-	-	-	-	-	-	-	-	-	-	-	Código de Segmento
		/// </summary>
		[FieldFixedLength(1)]
		public string Segmento = "P";
		/// <summary>
		/// 006	019	019	001	ALFA	C	Brancos	-	-	-	-	-	-	-	-	-	-	-	-	-	Uso Exclusivo FEBRABAN/CNAB
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
		/// <summary>
		/// 007	020	021	002	NUM	C	Domínio	-	01,02,04-
		///06,09-14, 19, 31 ,40,68,69	-	-	-	-	-	-	-	-	-	-	Código do Movimento Remessa
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;
		/// <summary>
		/// 008	022	026	005	NUM	C	9999	-	-	-	-	-	-	-	-	-	-	-	-	-	Agência de Manutenção da conta do cedente
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;
		/// <summary>
		/// 009	027	027	001	ALFA	C	X	-	-	-	-	-	-	-	-	-	-	-	-	-	Dígito Verificador da Agência
		/// 
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;
		/// <summary>
		/// 010	028	039	012	NUM	C	9999	-	-	-	-	-	-	-	-	-	-	-	-	-	Conta Corrente
		/// </summary>
		[FieldFixedLength(012)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;
		/// <summary>
		/// 011	040	040	001	ALFA	C	X	-	-	-	-	-	-	-	-	-	-	-	-	-	Dígito de Verificação da Conta
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaDigito;
		/// <summary>
		/// 012	041	041	001	ALFA	C	X	-	-	-	-	-	-	-	-	-	-	-	-	-	Dígito Verificador da Agência e Conta
		///  </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoAgenciaEConta;
		/// <summary>
		/// 013	042	051	010	ALFA	C	X	-	-	-	-	-	-	-	-	-	-	-	-	-	Nosso Número
		///  </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumero;
		/// <summary>
		/// 014	052	061	010	ALFA	C	Brancos	-	-	-	-	-	-	-	-	-	-	-	-	-	Uso Exclusivo Febraban/CNAB
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		/// <summary>
		/// 015	062	062	001	NUM	C	1	- 	-	-	-	-	-	-	-	-	-	-	-	-	Código da Carteira
		///   </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoCarteira;
		/// <summary>
		/// 016	063	063	001	NUM	C	4	-	-	-	-	-	-	-	-	-	-	-	-	-	Forma de Cadastramento
		///  </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string FormaDeCadastramento;
		/// <summary>
		/// 017	064	064	001	NUM	C	1-tradicional 2-escritural	-	-	-	-	-	-	-	-	-	-	-	-	-	Tipo de Documento
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDocumento;
		/// <summary>
		/// 018	065	065	001	NUM	C	2	-	-	-	-	-	-	-	-	-	-	-	-	-	Identificação da Emissão do Boleto
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EmissaoBoleto;
		/// <summary>
		/// 019	066	066	001	NUM	C	2	-	-	-	-	-	-	-	-	-	-	-	-	-	Identificação da Distribuição
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DistribuicaoBoleto;
		/// <summary>
		/// 020	067	081	015	ALFA	C	MAIUSC	-	-	-	-	-	-	-	-	-	-	-	-	-	Nº do documento de cobrança
		///   </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDocumento;
		/// <summary>
		///  021	082	089	008	NUM	C	ddmmaaaa	-	-	-	-	-	-	-	-	-	-	-	-	-	Data de Vencimento do Título
		///  </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataVencimento;
		/// <summary>
		/// 022	090	104	015	NUM	C	-	-	-	-	-	-	-	-	-	-	-	-	-	-	Valor Nominal do Título
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoTitulo;
		/// <summary>
		/// 023	105	109	005	NUM	C	0000	-	-	-	-	-	-	-	-	-	-	-	-	-	Agência encarregada da Cobrança
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobranca;
		/// <summary>
		/// 024	110	110	001	ALFA	C	X	-	-	-	-	-	-	-	-	-	-	-	-	-	Dígito Verificador da Agência encarregada da
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaCobrancaDac;
		/// <summary>
		/// 025	111	112	002	NUM	C	"Domínio 01 a 32 "	-	-	-	-	-	-	-	-	-	-	-	-	-	Espécie do Título
		///  </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EspecieTitulo;
		/// <summary>
		/// 026	113	113	001	ALFA	C	"A=ACEITE
		///   N=NÃO ACEITE "	-	-	-	-	-	-	-	-	-	-	-	-	-	Identificação do Título quanto ao Aceite
		///  </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Aceito;
		/// <summary>
		///  027	114	121	008	NUM	C	ddmmaaaa	-	-	-	-	-	-	-	-	-	-	-	-	-	Data da Emissão do Título
		///   </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataEmissao;
		/// <summary>
		/// 028	122	122	001	NUM	C	-	- 	- 	-	-	-	-	-	-	-	-	-	-	-	Código de Juros de Mora
		/// 
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoJuros;
		/// <summary>
		/// 029	123	130	008	NUM	C	-	- 	- 	-	-	-	-	-	-	-	-	-	-	-	Data do Juros de Mora
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataJuros;
		/// <summary>
		/// 030	131	145	015	NUM	C	-	- 	- 	-	-	-	-	-	-	-	-	-	-	-	Juros de Mora por Dia/TaxaMensal
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal JurosDia;
		/// <summary>
		/// 031	146	146	001	NUM	C	0	001 Valor Fixo
		/// 002 Percentual
		/// 003 Valor por Antecipação Dia Corrido
		/// 004 Valor por antecipação Dia Útil	-	-	-	-	-	-	-	-	-	-	-	-	-	Código do Desconto 1
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto1;
		/// <summary>
		/// 032	147	154	008	NUM	C	ddmmaaaa	-	-	-	-	-	-	-	-	-	-	-	-	-	Data do Desconto 1
		///   </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto1;
		/// <summary>
		/// 033	155	169	015	NUM	C	-	- 	- 	-	-	-	-	-	-	-	-	-	-	-	Valor/Porcentagem a ser concedido
		///  </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto1;
		/// <summary>
		/// 034	170	184	015	NUM	C	-	- 	- 	-	-	-	-	-	-	-	-	-	-	-	Valor do IOF para Sacados de Venda ou Serviço
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorIof;
		/// <summary>
		/// 185 a 199	N15	Valor/Percentual do abatimento
		///  </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorAbatimento;
		/// <summary>
		/// 200	200	224	025	ALFA	C	MAIUSC	-	-	-	-	-	-	-	-	-	-	-	-	-	Uso da Empresa
		/// </summary>
		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoDaEmpresa;
		/// <summary>
		/// 025	225	225	001	NUM	C	1	1 Protestar
		///   3 Não protestar	-	-	-	-	-	-	-	-	-	-	-	-	-	Código para protesto
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoProtesto;
		/// <summary>
		/// 026	226	227	002	NUM	C	02 a 90 	-	-	-	-	-	-	-	-	-	-	-	-	-	Número de Dias para Protesto
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DiasProtesto;
		/// <summary>
		/// Column 228 holds the code for write-off or return, paired with the day count in
		/// DiasParaBaixaDevolucao that follows.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoBaixaDevolucao;
		/// <summary>
		/// 027	229	231	003	NUM	C	002 Șo 120	-	-	-	-	-	-	-	-	-	-	-	-	-	Número de Dias para baixa e devolução
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DiasParaBaixaDevolucao;
		/// <summary>
		/// 028	230	231	002	NUM	C	09	0009 Real
		/// 
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMoeda;
		/// <summary>
		/// 029	232	241	010	NUM	C	0000000000	- 	- 	-	-	-	-	-	-	-	-	-	-	-	Campo a ser utilizado somente com código da espécie 32
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoEspecieCobranca;
		/// <summary>
		/// 030	242	242	001	ALFA	C	"S=Aceita
		/// N=Não aceita	-	-	-	-	-	-	-	-	-	-	-	-	-	Autoriza Pagamento Parcial
		/// 
		///  </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AutorizaPagtoParceial;

	}
}
