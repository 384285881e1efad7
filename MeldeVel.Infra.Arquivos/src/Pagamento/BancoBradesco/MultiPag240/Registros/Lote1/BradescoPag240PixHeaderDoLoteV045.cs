/*
 * Describes the batch header line of a bank's 240-column payment file as a FileHelpers
 * fixed-length record, with record type "1" and layout "045". A FileHelpers engine reads or writes
 * one line per instance, taking the public fields in declaration order and padding each to its
 * declared width with the fill character named in its FieldAlign. Defaults preset the bank code,
 * record type, operation "C", layout and payment indicator. Callers fill the batch number, service
 * type, payment form, company registration, account and address before writing.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote1
{
	/// <summary>
	/// Columns come only from field order plus widths, so inserting, removing or reordering a field
	/// shifts every later column. The widths run 3+4+1+… up to column 238 for OcorrenciasDeRetorno,
	/// plus the final 2, for a line of exactly 240 characters.
	/// </summary>
	[FixedLengthRecord]
	public class BradescoPag240PixHeaderDoLoteV045
	{
		//001.0 - 003.0 (3) -> Codigo do Banco na Compensação.
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco = "237";

		//004.0 - 007.0 (4) -> Lote de Serviço.
		[FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;

		//008.0 - 008.0 (1) -> Tipo de Registro.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "1";

		//009.0 - 009.0 (1) -> Tipo de Operação.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string TipoDeOperacao = "C";

		//010.0 - 011.0 (2) -> Tipo de Serviço.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public int TipoDeServico;

		//012.0 - 013.0 (2) -> Forma de Pagamento.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public int FormaDePagamento;

		//014.0 - 016.0 (3) -> Layout do Lote HEADER.
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string LayoutDoLote = "045";

		//017.0 - 017.0 (1) -> Brancos.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos1;

		//018.0 - 018.0 (1) -> Tipo de Inscrição.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int TipoDaInscricaoDaEmpresa;

		//019.0 - 032.0 (14) -> Número de Inscrição da Empresa.
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricaoDaEmpresa;

		//033.0 - 052.0 (20) -> Código do Convênio no Banco.
		[FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDoConvenio;

		//053.0 - 057.0 (5) -> Agência Mantenedora da Conta.
		[FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Agencia;

		//058.0 - 058.0 (1) -> Digito da Agência.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, ' ')] public string DigitoDaAgencia;

		//059.0 - 070.0 (12) -> Número da Conta.
		[FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string Conta;

		//071.0 - 071.0 (1) -> Digito da Conta.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string DigitoDaConta;

		//072.0 - 072.0 (1) -> Digito da Agencia/Conta.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, ' ')] public string DigitoAgenciaEConta;

		//073.0 - 102.0 (30) -> Nome da Empresa.
		[FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDaEmpresa;

		//103.0 - 142.0 (40) -> Informação 1.
		[FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string Informacao1;

		//143.0 - 172.0 (30) -> Logradouro.
		[FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string EnderecoDaEmpresa;

		//173.0 - 177.0 (5) -> Número.
		[FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Numero;

		//178.0 - 192.0 (15) -> Complemento.
		[FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string Complemento;

		//193.0 - 212.0 (20) -> Cidade.
		[FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string Cidade;

		//213.0 - 220.0 (8) -> Cep.
		[FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string Cep;

		//221.0 - 222.0 (2) -> Estado.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Estado;

		//223.0 - 228.0 (6) -> Brancos.
		[FieldFixedLength(6)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;

		//229.0 - 238.0 (10) -> Ocorrencias.
		[FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string OcorrenciasDeRetorno;

		/// <summary>
		/// Occupies columns 239-240, the last two of the 240-character line, right after
		/// OcorrenciasDeRetorno ends at 238. The default "01" fills both positions as is. Right
		/// alignment with '0' means a one-character value such as "1" is written as "01".
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right,'0')]
		public string IndicativoDeFormaDePagamento = "01";
	}
}
