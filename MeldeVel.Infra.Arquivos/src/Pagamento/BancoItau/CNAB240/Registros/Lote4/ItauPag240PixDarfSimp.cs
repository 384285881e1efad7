/*
 * Maps a second 240-character segment N variant, record type "3", with Tributo preset to "03". Its
 * positions match the DARF record except at 47–63, where a nine-character gross revenue amount, a
 * four-character percentage and four blanks replace the 17-character reference number. Receipt
 * code and inscription number are ints here rather than strings, and there is no hidden Sequencia
 * field.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4;

/// <summary>
/// Segmento de Pagamento Pix - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixDarfSimp
{
	[FieldFixedLength(3)]
	public string CodigoDoBanco = "341"; //8. Código do banco na compensação
	[FieldFixedLength(4)] // 004 007 9(04) Num seq da remessa  4. Lote de serviço
	[FieldAlign(AlignMode.Right, '0')]
	public int CodigoDoLote;
	[FieldFixedLength(1)]
	public string TipoDeRegistro = "3"; //9.  Tipo de registro
	[FieldFixedLength(5)]
	[FieldAlign(AlignMode.Right, '0')]
	public int NumeroSequencialDoRegistro; //10. Num sequencial no lote
	[FieldFixedLength(1)]
	public string Segmento = "N";
	[FieldFixedLength(3)]
	[FieldAlign(AlignMode.Right, '0')]
	public int TipoDeMovimento;
	/// <summary>
	/// An int padded with zeros, so a code of 12 is written as "0012"; unlike the DARF record,
	/// non-numeric codes cannot be held here.
	/// </summary>
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Right, '0')] //Código DARF 4 9(04) Código da Receita. Pagto GPS 2100, demais DARF CR 185-0.
	public int CodigoDeReceita;
	[FieldFixedLength(2)]
	public string Tributo = "03";
	[FieldFixedLength(1)]
	public int TipoDaInscricaoDoContribuinte;
	/// <summary>
	/// Positions 25–38 as an int with no FieldAlign, so the library's default alignment and padding
	/// apply instead of the zero-fill used elsewhere.
	/// </summary>
	[FieldFixedLength(14)]
	public int NumeroDaInscricaoDoContribuinte;
	[FieldFixedLength(8)]
	[FieldAlign(AlignMode.Right, '0')]
	public string PeriodoDeApuracao;
	/// <summary>
	/// Positions 47–55; TwoDecimalsConverter formats the gross revenue, which is then zero-filled
	/// on the left to nine characters.
	/// </summary>
	[FieldFixedLength(9)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorDaReceitaBruta;
	/// <summary>
	/// Positions 56–59, formatted by TwoDecimalsConverter and zero-filled; the four blanks at 60–63
	/// keep the amounts starting at 64.
	/// </summary>
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal PercentualSobreRecitaBruta;
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos1;
	[FieldFixedLength(14)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorPrincipal;
	[FieldFixedLength(14)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorDaMulta;
	[FieldFixedLength(14)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorDosJurosEncargos;
	[FieldFixedLength(14)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorTotal;
	[FieldFixedLength(8)]
	[FieldAlign(AlignMode.Right, '0')]
	public string DataDeVencimento;
	[FieldFixedLength(8)]
	[FieldAlign(AlignMode.Right, '0')]
	public string DataDoPagamento;
	[FieldFixedLength(30)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos2;

	[FieldFixedLength(30)]
	public string NomeDoContribuinte;

	[FieldFixedLength(20)]
	public string NumeroDocAtribuidoPelaEmpresa;
	[FieldFixedLength(15)]
	public string NumeroaDocAtribuidoPeloBanco;
	[FieldFixedLength(10)] //0231  0240 R 9(10)  9(10) Uso exclusivo das empresas
	[FieldAlign(AlignMode.Left, ' ')]
	public string OcorrenciasDeRetorno;
}
