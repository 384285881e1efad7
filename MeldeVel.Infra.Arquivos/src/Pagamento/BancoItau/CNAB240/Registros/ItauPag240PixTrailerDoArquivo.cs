/*
 * Maps the 240-character file trailer, record type "9", carrying lot and record counts as
 * six-digit zero-padded numbers, e.g. 2 lots as "000002".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;

/// <summary>
/// Trailer do arquivo - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixTrailerDoArquivo
{
	[FieldFixedLength(3)]
	[CampoObrigatorio] public string CodigoDoBanco = "341";
	/// <summary>
	/// Padded on the left with '9' rather than '0', so "1" is written as "9991".
	/// </summary>
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Right, '9')]
	public string CodigoDoLote;
	[FieldFixedLength(1)]
	public string TipoDeRegistro = "9";
	[FieldFixedLength(9)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos1;
	[FieldFixedLength(6)]
	[FieldAlign(AlignMode.Right, '0')]
	public int TotalDaQuantidadeDeLotes;
	[FieldFixedLength(6)]
	[FieldAlign(AlignMode.Right, '0')]
	public int TotalDaQuantidadeDeRegistros;
	[FieldFixedLength(211)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos2;
}
