/*
 * Maps the 200-character trailer line of a Cnab200 statement for FileHelpers, with fields read in
 * declaration order. Counts sit at columns 2–12, the debit and credit totals at 13–28 and 29–44,
 * then 142 blanks run up to column 186.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab200.Registros
{
  [FixedLengthRecord]
  public class ExtratoCnab200BradescoTrailerArquivo
  {
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string IdentificadorTrailer;

    /// <summary>
    /// The counts are kept as zero-padded text, so any arithmetic or comparison against the parsed
    /// records needs an explicit integer parse first.
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalDeContasDoExtrato;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SomatorioRegistroTipo1;

    /// <summary>
    /// A 16-character total converted by TwoDecimalsConverter, two characters narrower than the
    /// 18-character balances in the balance records.
    /// </summary>
    [FieldFixedLength(16)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Left, '0')]
    public decimal TotalValoresDebito;

    [FieldFixedLength(16)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Left, '0')]
    public decimal TotalValoresCredito;

    [FieldFixedLength(142)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string UsoDoBanco;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoServico;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoCompeBb;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialDoRegistro;
  }
}
