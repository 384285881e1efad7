/*
 * Maps a 240-character segment N line, record type "3", for a tax payment with Tributo preset to
 * "02". It holds the taxpayer's inscription, reference data, four monetary amounts, due and
 * payment dates, the taxpayer name and two document numbers. Sequencia is hidden from the layout
 * and lives only on the object, while every other field is written in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4;

/// <summary>
/// Segmento de Pagamento Pix - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixDarf
{
	[FieldHidden] public int Sequencia;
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
	[CampoObrigatorio] public string Segmento = "N";
	[FieldFixedLength(3)]
	[FieldAlign(AlignMode.Right, '0')]
	public int TipoDeMovimento;
	/// <summary>
	/// Held as a string, so the code is only padded to four characters, never reformatted: a
	/// three-digit code gains one leading zero.
	/// </summary>
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Right, '0')] //Código DARF 4 9(04) Código da Receita. Pagto GPS 2100, demais DARF CR 185-0.
	public string CodigoDeReceita;
	[FieldFixedLength(2)]
	public string Tributo = "02";
	[FieldFixedLength(1)]
	public int TipoDaInscricaoDoContribuinte;
	/// <summary>
	/// Positions 25–38, left-aligned with trailing spaces, unlike the zero-padded numbers around
	/// it.
	/// </summary>
	[FieldFixedLength(14)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string NumeroDaInscricaoDoContribuinte;
	[FieldFixedLength(8)]
	[FieldAlign(AlignMode.Right, '0')]
	public string PeriodoDeApuracao;
	[FieldFixedLength(17)]
	[FieldAlign(AlignMode.Right, '0')]
	public string NumeroDeReferencia;
	/// <summary>
	/// Positions 64–119 hold four 14-character amounts, each formatted by TwoDecimalsConverter and
	/// zero-filled on the left.
	/// </summary>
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
	public string Brancos1;

	[FieldFixedLength(30)]
	public string NomeDoContribuinte;

	/// <summary>
	/// Positions 196–215 and 216–230 hold the company's and the bank's document numbers, with no
	/// FieldAlign, so default alignment applies.
	/// </summary>
	[FieldFixedLength(20)]
	public string NumeroDocAtribuidoPelaEmpresa;

	[FieldFixedLength(15)]
	public string NumeroaDocAtribuidoPeloBanco;

	[FieldFixedLength(10)] //0231  0240 R 9(10)  9(10) Uso exclusivo das empresas
	[FieldAlign(AlignMode.Left, ' ')]
	public string OcorrenciasDeRetorno;
}
