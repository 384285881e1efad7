/*
 * Describes the 240-character file header line of a CNAB240 Itaú payment file as a FileHelpers
 * fixed-length record. Fields are laid out in declaration order and each FieldFixedLength sets how
 * many characters it takes, so reordering or resizing one shifts every later position.
 * Initializers preset the bank code, record type "0", layout "080" and bank name, and the
 * remaining fields are left to be set on the instance before writing.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;

/// <summary>
/// Header do arquivo - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixHeaderArquivo
{
	[FieldFixedLength(3)]
	[CampoObrigatorio] public string CodigoDoBanco = "341";
	/// <summary>
	/// Positions 4–7 held as a string, so right-aligned zero padding only widens it, e.g. "0" is
	/// written as "0000".
	/// </summary>
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Right, '0')]
	public string CodigoDoLote;
	[FieldFixedLength(1)]
	[CampoObrigatorio] public string TipoDeRegistro = "0";
	[FieldFixedLength(6)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos1;
	[FieldFixedLength(3)]
	[FieldAlign(AlignMode.Right, '0')]
	public string LayoutDoArquivo = "080";
	/// <summary>
	/// Single character at position 18, an int with no FieldAlign, so the library's default
	/// alignment applies.
	/// </summary>
	[FieldFixedLength(1)]
	[CampoObrigatorio] public int TipoDaInscricaoDaEmpresa;
	[FieldFixedLength(14)]
	[FieldAlign(AlignMode.Right, '0')]
	public string NumeroDaInscricaoDaEmpresa;
	[FieldFixedLength(20)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos2;
	[FieldFixedLength(5)]
	[FieldAlign(AlignMode.Right, '0')]
	public string Agencia;
	[FieldFixedLength(1)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos3;
	[FieldFixedLength(12)]
	[FieldAlign(AlignMode.Right, '0')]
	public string ContaCorrente;
	[FieldFixedLength(1)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos4;
	/// <summary>
	/// Position 72, right after the blank at 71 that separates it from the account number at 59–70.
	/// </summary>
	[FieldFixedLength(1)]
	[FieldAlign(AlignMode.Right, '0')]
	public string Dac;
	[FieldFixedLength(30)]
	public string NomeDaEmpresa;
	[FieldFixedLength(30)]
	public string NomeDoBanco = "BANCO ITAU SA";
	[FieldFixedLength(10)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos5;
	[FieldFixedLength(1)]
	public int CodigoDoArquivoRemessaRetorno;
	[FieldFixedLength(8)]
	[FieldAlign(AlignMode.Right, '0')]
	public string DataDeGeracao; //DDMMAAAA
	[FieldFixedLength(6)]
	[FieldAlign(AlignMode.Right, '0')]
	public string HoraDaGeracao; //HHMMSS
	[FieldFixedLength(9)]
	[FieldAlign(AlignMode.Right, '0')]
	public string Zeros;
	[FieldFixedLength(5)]
	[FieldAlign(AlignMode.Right, '0')]
	public string UnidadeDeDensidadeDoArquivo;
	[FieldFixedLength(69)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos7;
}
