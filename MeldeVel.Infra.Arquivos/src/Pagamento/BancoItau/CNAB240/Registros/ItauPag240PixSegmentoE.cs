/*
 * Maps segment E, a 240-character detail line with record type "3" and segment "E", carrying a
 * one-character movement code at position 18 and a block of complementary information at 19–218.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;

/// <summary>
/// Segmento de Pagamento Pix - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixSegmentoE
{
	[FieldFixedLength(3)]
	[CampoObrigatorio] public string CodigoDoBanco = "341";
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Right, '0')]
	public int CodigoDoLote;
	[FieldFixedLength(1)]
	[CampoObrigatorio] public string TipoDeRegistro = "3";
	[FieldFixedLength(5)]
	[FieldAlign(AlignMode.Right, '0')]
	public int NumeroSequencialDoRegistro;
	[FieldFixedLength(1)]
	public string Segmento = "E";

	[FieldFixedLength(3)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos1;
	[FieldFixedLength(1)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Movimento;

	/// <summary>
	/// Left-aligned and space-filled, so shorter text is padded on the right up to 200 characters.
	/// </summary>
	[FieldFixedLength(200)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string InforComplementar;

	[FieldFixedLength(12)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos2;

	[FieldFixedLength(10)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string CodigoOcorrencia; //0231  0240 R 9(10)  9(10) Uso exclusivo das empresas
}
