using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros {
	/// <summary>
	/// Segment Q, which holds the payer and drawer data for the bill described in the preceding
	/// Segment P. ExactLength makes every width below count toward the fixed record length.
	/// </summary>
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBanrisulCob240SegmentoQ {

		/// <summary>
		/// 001	001	003	003	N	C	041	0	-	-	-	-	-	-	-	-	-	-	-	-	Código do Banco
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
		/// 005	018	018	001	ALFA	C	Q	-	-	-	-	-	-	-	-	-	-	-	-	-	Código de Segmento
		/// </summary>
		[FieldFixedLength(1)]
		public string Segmento = "Q";
		/// <summary>
		/// 006	019	019	001	ALFA	C	Brancos	-	-	-	-	-	-	-	-	-	-	-	-	-	Uso Exclusivo FEBRABAN/CNAB
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
		/// <summary>
		/// 007	020	021	002	NUM	C	Domínio	-	01,02,04-
		///  06,09-14, 19, 31 ,40,68,69	-	-	-	-	-	-	-	-	-	-	Código do Movimento Remessa
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;
		/// <summary>
		/// 008	022	022	001	NUM	C	1 ou 2	-	-	-	-	-	-	-	-	-	-	-	-	-	Código de Inscrição do Sacado
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoSacado;
		/// <summary>
		/// 009	023	037	015	NUM	C	-	-	-	-	-	-	-	-	-	-	-	-	-	-	Nº de Inscrição (CPF/CNPJ)
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoSacado;
		/// <summary>
		///   10	038	077	040	ALFA	C	MAIUSC	-	-	-	-	-	-	-	-	-	-	-	-	-	Nome do sacado
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoSacado;
		/// <summary>
		///  11	078	117	040	ALFA	C	-	-	-	-	-	-	-	-	-	-	-	-	-	-	Endereço Sacado
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EnderecoDoSacado;
		/// <summary>
		///  12	118	132	015	ALFA	C	-	-	-	-	-	-	-	-	-	-	-	-	-	-	Bairro
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string BairroSacado;
		/// <summary>
		/// 13	133	140	008	NUM	C	-	-	-	-	-	-	-	-	-	-	-	-	-	-	CEP
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CepSacado;
		/// <summary>
		/// 14	141	155	015	ALFA	C	-	-	-	-	-	-	-	-	-	-	-	-	-	-	Cidade
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CidadeSacado;
		/// <summary>
		/// 15	156	157	002	ALFA	C	SIGLA	-	-	-	-	-	-	-	-	-	-	-	-	-	UF
		///   </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UfSacado;
		/// <summary>
		/// Drawer inscription type, used when the drawer differs from the payer; movement code 14
		/// in ObterAcoesDaRemessa sends drawer data.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoSacador;
		/// <summary>
		/// Drawer CPF or CNPJ number, right-aligned and zero-padded to 15 digits.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoSacador;
		/// <summary>
		/// Drawer name, left-aligned and padded with spaces to 40 characters.
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoSacador;
		/// <summary>
		/// Correspondent bank code, padded with zeros to three digits.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCorrespondente;
		/// <summary>
		/// The correspondent bank's own nosso número, left-aligned in 20 characters.
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumBcoCorrepondent;
		/// <summary>
		/// Trailing blanks that close the record at its fixed length.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
	}
}
