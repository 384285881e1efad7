using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros {
	/// <summary>
	/// ExactLength means the sum of the widths below must equal the record length, and fields are
	/// written in declaration order.
	/// </summary>
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBanrisulCob240HeaderLote {
		/// <summary>
		/// 001 a 003	N  3	Código do Banco na Compensação - 041
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;
		/// <summary>
		/// 004 a 007	N  4	Lote de Serviço – Sequencial
		/// 
		///     Numérico sequencial que inicia de 0001 até 9999, contador de cada lote que se inicia com o código “1” Header de Lote e termina com o código “5”,Trailler de Lote
		///</summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;
		/// <summary>
		/// 008 a 008	N  1	Tipo de Registro - 1
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";
		/// <summary>
		/// 009 a 009	N  1	Tipo de Operação - R
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoOperacao;
		/// <summary>
		/// 010 a 011	N  2	Tipo de Serviço - 01 - Cobrança   20- Pagamento
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoServico;
		/// <summary>
		/// 012 a 013	X  2	Uso Exclusivo FEBRABAN/CNAB
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
		/// <summary>
		/// 014 a 016	N  3	Nº da versão do leiaute do lote - "030"
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LayoutLote;
		/// <summary>
		/// 017 a 017	X  1	Uso Exclusivo FEBRABAN/CNAB - Brancos
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		/// <summary>
		/// 018 a 018	N  1	Tipo de Inscrição da Empresa - 2
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricao;
		/// <summary>
		/// 019 a 033	X 15	Nº Inscrição da Empresa (CNPJ)
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroInscricao;
		/// <summary>
		/// 034 a 053	X 20	 Código do Convênio Banrisul
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoConvenio;
		/// <summary>
		/// 054 a 058	N  5	Agência Mantenedora da Conta 
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;
		/// <summary>
		/// 059 a 059	X  1	Dígito Verificador da Agência - Branco
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;
		/// <summary>
		/// 060 a 071	N 12	Conta Corrente
		///</summary>
		[FieldFixedLength(012)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;
		/// <summary>
		/// 072 a 072	X  1	Dígito Verificador da Conta - Branco
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaDigito;
		/// <summary>
		/// 073 a 073	X  1	Dígito Verificador da AG/CONTA - Branco
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoAgenciaEConta;
		/// <summary>
		/// 074 a 103	X 30	Nome da Empresa
		/// </summary>
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;
		/// <summary>
		/// Columns 104 to 143, holding the first free-text message.
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem1;
		/// <summary>
		/// Columns 144 to 183, holding the second message. It ends just before NumeroRemessa at
		/// column 184.
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem2;
		/// <summary>
		///  184 a 191	N  8	Número Remessa 
		///</summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroRemessa;
		/// <summary>
		///  192 a 199	N  8	Data de Geração
		///  </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataGeracao;
		/// <summary>
		/// 200 a 207	N  8	Data do Crédito - Brancos
		///</summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataCredito;
		/// <summary>
		/// Columns 208 to 240, filled with blanks, which closes the batch header at 240 columns.
		/// </summary>
		[FieldFixedLength(33)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

	}
}
