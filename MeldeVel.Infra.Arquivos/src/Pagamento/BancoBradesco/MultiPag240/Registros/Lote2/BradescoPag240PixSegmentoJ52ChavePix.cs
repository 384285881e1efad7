using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote2
{
	/// <summary>
	/// This layout shares columns 1-131 with BradescoPag240PixSegmentoJ52. The drawer block and the
	/// blanks are replaced by the Pix QR-code link (79) and txid (30), which still ends at column
	/// 240. The two classes have the same "J"/"52" prefix, so the content alone cannot tell which
	/// one applies. The caller must choose the class, for example by whether the payment is Pix.
	/// Link and txid are left-aligned and space-padded, so values shorter than the field come out
	/// with trailing blanks.
	/// </summary>
	[FixedLengthRecord()]
	public class BradescoPag240PixSegmentoJ52ChavePix 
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

		//132.0 - 210.0 (79) -> URL do Link do QR Code PIX, se o pagamento for PIX.
		[FieldFixedLength(79)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LinkUrlPix;

		//211.0 - 240.0 (30) -> ID do Txid do QR Code PIX, se o pagamento for PIX.
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TxIdPix;
	}
}
