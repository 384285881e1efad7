using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote2
{
	/// <summary>
	/// Segment J with record code 52 carries the payer, beneficiary and drawer identities for the J
	/// payment before it. Segmento stays "J", so the "52" at columns 15-16 is the only thing that
	/// tells this layout apart from a plain J when reading. The inscription types are int with one
	/// column, so they must stay between 0 and 9. The trailing 53 blanks pad the record to exactly
	/// 240.
	/// </summary>
	[FixedLengthRecord()]
	public class BradescoPag240PixSegmentoJ52
	{
		//001.0 - 003.0 (3) -> Codigo do Banco na Compensação.
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco = "237";

		//004.0 - 007.0 (4) -> Lote de Serviço.
		[FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;

		//008.0 - 008.0 (1) -> Tipo de Registro.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";

		//009.0 - 013.0 (5) -> Nr. Sequencial do Registro no Lote.
		[FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro;

		//014.0 - 014.0 (1) -> Segmento.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Segmento = "J";

		//015.0 - 016.0 (2) -> Código do Registro.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoDoRegistro = "52";

		//017.0 - 017.0 (1) -> Brancos.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos1;

		//018.0 - 019.0 (2) -> Codigo de movimento de remessa.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigodeMovimentoDeRemessa;

		//020.0 - 020.0 (1) -> Tipo da Inscrição do Pagador.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int TipoDeInscricaoDoPagador;

		//021.0 - 035.0 (15) -> Numero de inscrição do pagador.
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDeInscricaoDoPagador;

		//036.0 - 075.0 (40) -> Nome do Pagador.
		[FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDoPagador;

		//076.0 - 076.0 (1) -> Tipo da Inscrição do Beneficiario.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int TipoDeInscricaoDoBeneficiario;

		//077.0 - 091.0 (15) -> Numero de inscrição do Beneficiario.
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDeInscricaoDoBeneficiario;

		//092.0 - 131.0 (40) -> Nome do Beneficiario.
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBeneficiario;

		//132.0 - 132.0 (1) -> Tipo da Inscrição do Sacador.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int TipoDeInscricaoDoSacador;

		//133.0 - 147.0 (15) -> Numero de inscrição do Sacador.
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDeInscricaoDoSacador;

		//148.0 - 187.0 (40) -> Nome do Sacador.
		[FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDoSacador;

		//188.0 - 240.0 (53) -> Brancos.
		[FieldFixedLength(53)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
	}
}
