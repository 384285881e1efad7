/*
 * Maps segment D, a 240-character detail line with record type "3" and segment letter "D", holding
 * payroll data such as employee code, position, vacation dates, dependant counts and eight
 * monetary amounts. Fields are written in declaration order and their widths add up to exactly
 * 240, so any width change must be balanced elsewhere.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros;

/// <summary>
/// Segmento de Pagamento - CNAB240
/// </summary>
[FixedLengthRecord()]
public class ItauPag240PixSegmentoD
{
	[FieldFixedLength(3)]
	[CampoObrigatorio] public string CodigoDoBanco = "341";
	/// <summary>
	/// Lot and sequence number are ints padded with zeros, so lot 1 and record 5 are written as
	/// "0001" and "00005".
	/// </summary>
	[FieldFixedLength(4)]
	[FieldAlign(AlignMode.Right, '0')]
	public int CodigoDoLote;
	[FieldFixedLength(1)]
	[CampoObrigatorio] public string TipoDeRegistro = "3";
	[FieldFixedLength(5)]
	[FieldAlign(AlignMode.Right, '0')]
	public int NumeroSequencialDoRegistro;
	[FieldFixedLength(1)]
	public string Segmento = "D";
	[FieldFixedLength(3)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos1;
	/// <summary>
	/// Positions 18–23, only six characters wide, unlike the eight-character vacation dates at
	/// 84–99.
	/// </summary>
	[FieldFixedLength(6)]
	[FieldAlign(AlignMode.Right, '0')]
	public string DataPagamento;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string CentroCusto;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string CodigoFuncionario;
	[FieldFixedLength(30)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string CargoFuncionario;
	[FieldFixedLength(8)]
	[FieldAlign(AlignMode.Right, '0')]
	public string DataFeriasInicio;
	[FieldFixedLength(8)]
	[FieldAlign(AlignMode.Right, '0')]
	public string DataFeriasFim;
	/// <summary>
	/// Positions 100–105 hold three two-character counters, each zero-padded on the left, so 3
	/// dependants becomes "03".
	/// </summary>
	[FieldFixedLength(2)]
	[FieldAlign(AlignMode.Right, '0')]
	public string DependentesIR;
	[FieldFixedLength(2)]
	[FieldAlign(AlignMode.Right, '0')]
	public string DependentesSF;
	[FieldFixedLength(2)]
	[FieldAlign(AlignMode.Right, '0')]
	public string HorasSemanais;
	/// <summary>
	/// Positions 106–225 hold the eight amounts back to back, 15 characters each, zero-filled on
	/// the left after TwoDecimalsConverter formats the decimal.
	/// </summary>
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorSalario;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorFGTS;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorCredito;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorDebito;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorLiquido;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorFixo;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorBaseIRRF;
	[FieldFixedLength(15)]
	[FieldAlign(AlignMode.Right, '0')]
	[FieldConverter(typeof(TwoDecimalsConverter))]
	public decimal ValorBaseFGTS;
	/// <summary>
	/// Positions 226–227, left-aligned with spaces, followed by three blanks at 228–230.
	/// </summary>
	[FieldFixedLength(2)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string PrasoDisponibilizacao;
	[FieldFixedLength(3)]
	[FieldAlign(AlignMode.Left, ' ')]
	public string Brancos;
	[FieldFixedLength(10)] //0231  0240 R 9(10)  9(10) Uso exclusivo das empresas
	[FieldAlign(AlignMode.Left, ' ')]
	public string Ocorrencias;
}
