/*
 * Maps the 240-character lot trailer, record type "5", which closes a lot with its record count
 * and the total amount paid.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;

/// <summary>
/// Trailer do lote - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixTrailerDoLote
{
	[FieldFixedLength(3)]
	[CampoObrigatorio] public string CodigoDoBanco = "341";
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Right, '0')]
	public int CodigoDoLote;
	[FieldFixedLength(1)]
	[CampoObrigatorio] public string TipoDeRegistro = "5";
	[FieldFixedLength(9)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos1;
	[FieldFixedLength(6)]
	[FieldAlign(AlignMode.Right, '0')]
	public int TotalDaQuantidadeDeRegistrosDoLote;
	/// <summary>
	/// Positions 24–41; the decimal goes through TwoDecimalsConverter and is then zero-filled on
	/// the left to 18 characters, followed by 18 characters of zeros at 42–59.
	/// </summary>
	[FieldFixedLength(18)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal TotalValorPagos;
	[FieldFixedLength(18)]
	[FieldAlign(AlignMode.Right, '0')]
	public string Zeros;
	[FieldFixedLength(171)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos2;
	[FieldFixedLength(10)] //0231  0240 R 9(10)  9(10) Uso exclusivo das empresas
	public string Ocorrencias;
}
