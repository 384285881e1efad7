using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros {
	/// <summary>
	/// ExactLength makes FileHelpers reject any line whose length differs from the sum of the field
	/// widths, so every width below must stay in step with the layout. Fields are written in
	/// declaration order, so reordering them shifts every column after the change.
	/// </summary>
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBanrisulCob240Header {

		/// <summary>
		/// 001 a 003	N  3	Código do Banco na Compensação - 041
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;
		/// <summary>
		/// 004 a 007	N  4	Lote de Serviço - 0000
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;
		/// <summary>
		/// 008 a 008	N  1	Tipo de Registro - 0
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";
		/// <summary>
		/// 009 a 017	X  9	   Uso Exclusivo FEBRABAN –CNAB – Brancos
		/// </summary>
		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
		/// <summary>
		/// 018 a 018	N  1	Tipo de Inscrição da Empresa - 2

		///Domínio válido:
		/// 1 – CPF
		/// 2 – CNPJ
		/// 3 – PIS
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricao;
		/// <summary>
		/// 019 a 032	N 	14	Número de Inscrição da Empresa
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroInscricao;
		/// <summary>
		/// 033 a 052 Convênio: 20	Código do Convênio no Banco
		/// Código atribuído pelo Banrisul para identificar o CONVÊNIO entre o BANRISUL e o CEDENTE, empresa do setor privado (pessoa jurídica de direito privado).
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoConvenio;
		/// <summary>
		/// 053 a 057	N  5	Agência Mantenedora da Conta
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;
		/// <summary>
		/// 058 a 058	X  1	Dígito Verificador da Agência - Branco
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;
		/// <summary>
		/// 059 a 070	N 12	Número da Conta Corrente
		/// </summary>
		[FieldFixedLength(012)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;
		/// <summary>
		/// 071 a 071	X  1	Dígito Verificador da Conta - Branco
		/// </summary>
		[FieldFixedLength(001)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaDigito;
		/// <summary>
		/// 072 a 072	X  1	Dígito Verificador da AG/CONTA - Branco
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoAgenciaEConta;
		/// <summary>
		/// Columns 073 to 102, holding the company name. Longer values do not fit a 30-character
		/// field.
		/// </summary>
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;
		/// <summary>
		/// Columns 103 to 132, holding the bank name.
		/// </summary>
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;
		/// <summary>
		/// Columns 133 to 142, filled with blanks.
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		/// <summary>
		/// 143 N 1 Código 1 (Remessa) 2 (Retorno)
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoRemessaRetorno;
		/// <summary>
		/// 144 a 151	N 8	Data de geração do Arquivo
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataGeracao;
		/// <summary>
		/// 152 a 157	N  6	Hora de Geração do Arquivo
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string HoraGeracao;
		/// <summary>
		/// 158 a 163	N  6	Sequencial do Arquivo
		/// 
		///        Número sequencial do Arquivo, fornecido pela empresa, o qual identifica os arquivos que são enviados ao BANRISUL em ordem cronológica crescente. Quando à geração do arquivo de RETORNO, este campo será gerado pelo BANRISUL e corresponderá ao código do ARQUIVO DE REMESSA enviado pelo cedente.
		///</summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
		/// <summary>
		/// 164 a 183	X 20	 Uso Reservado do Banco - Brancos
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string UsoDoBanco;
		/// <summary>
		/// Columns 184 to 203. Like UsoDoBanco, this field is right-aligned with spaces, so shorter
		/// text is padded on the left.
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string UsoDaEmpresa;
		/// <summary>
		/// Columns 204 to 232, filled with blanks, ahead of the three-digit layout version.
		/// </summary>
		[FieldFixedLength(29)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;
		/// <summary>
		/// Versão do Leiaute - "103"
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LayoutArquivo = "103";
		/// <summary>
		/// Recording density field, the last of the record. Its declared width closes the header at
		/// 240 columns.
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Densidade = "01600";
	}
}
