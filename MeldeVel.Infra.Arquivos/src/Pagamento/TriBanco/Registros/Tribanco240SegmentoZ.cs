/*
 * Maps the 240-column segment "Z" line (record type "3"). After the shared leading columns come a
 * 64-column electronic authentication, a 25-column protocol, 127 reserved columns and 10
 * occurrence columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros
{
	[FixedLengthRecord]
	public class Tribanco240SegmentoZ
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]
		public string CodigoDoBanco = "634";

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;

		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDoRegistro;

		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public string Segmento = "Z";

		/// <summary>
		/// Has no FieldAlign, so FileHelpers' default applies: left-aligned and padded with spaces.
		/// </summary>
		[FieldFixedLength(64)]
		public string AutenticacaoEletronicaDoPagamento;

		[FieldFixedLength(25)]
		public string AutenticacaoBancariaProtocolo;

		[FieldFixedLength(127)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Reservado;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Ocorrrencia;
	}
}
