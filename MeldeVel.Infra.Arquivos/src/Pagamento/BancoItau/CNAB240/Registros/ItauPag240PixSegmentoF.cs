/*
 * Maps segment F, a 240-character detail line with record type "3" and segment "F" that carries a
 * free-text message.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;

/// <summary>
/// Segmento de Pagamento Pix - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixSegmentoF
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
	public string Segmento = "F";
	[FieldFixedLength(3)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos1;

	/// <summary>
	/// Positions 18–161, left-aligned and padded with spaces on the right; the 69 blanks after it
	/// fill up to the ten-character field at 231–240.
	/// </summary>
	[FieldFixedLength(144)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Mensagem;

	[FieldFixedLength(69)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos2;

	[FieldFixedLength(10)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Ocorrencias; //0231  0240 R 9(10)  9(10) Uso exclusivo das empresas
}
