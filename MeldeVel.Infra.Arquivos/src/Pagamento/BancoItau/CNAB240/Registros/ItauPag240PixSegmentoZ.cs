/*
 * Maps segment Z, a 240-character line with record type "3" and segment "Z" that holds an
 * electronic authentication string and the two payment references.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;

/// <summary>
/// Segmento de Pagamento Pix - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixSegmentoZ
{
	/// <summary>
	/// FieldHidden keeps this value out of the fixed-length layout, so it is neither read from nor
	/// written to the line.
	/// </summary>
	[FieldHidden] public int Sequencia;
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
	public string Segmento = "Z";
	[FieldFixedLength(64)]
	public string AutenticacaoEletronicaDoPagamento;
	[FieldFixedLength(20)]
	public string SeuNumero;
	[FieldFixedLength(5)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos1;
	[FieldFixedLength(15)]
	public string NossoNumero;
	[FieldFixedLength(122)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos2;
}
