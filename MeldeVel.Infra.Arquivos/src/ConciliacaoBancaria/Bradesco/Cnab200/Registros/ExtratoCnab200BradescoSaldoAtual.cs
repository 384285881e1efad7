/*
 * Maps one 200-character fixed-width Cnab200 statement line carrying a current balance onto public
 * fields. FileHelpers reads and writes these fields in declaration order, so reordering or
 * resizing any field shifts every later column. The widths add up to exactly 200: SaldoAtual
 * occupies columns 87–104 and SaldoSimulado columns 107–124.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab200.Registros
{
  [FixedLengthRecord]
  public class ExtratoCnab200BradescoSaldoAtual
  {
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoRegistro;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeInscricao;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Inscricao;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string PrefixoAgencia;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaDoCliente;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro;

    [FieldFixedLength(38)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Reservado;

    /// <summary>
    /// Six digits parsed with the two-digit-year pattern ddMMyy, while DataSaldoFinal further down
    /// takes eight digits as ddMMyyyy. Text that doesn't fit the pattern makes FileHelpers raise a
    /// conversion error for the line.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataSaldoAtual;

    /// <summary>
    /// Eighteen characters at columns 87–104, turned into a decimal by TwoDecimalsConverter. The
    /// one-character fields SituacaoSaldo and StatusSaldoAtual follow directly at columns 105 and
    /// 106.
    /// </summary>
    [FieldFixedLength(18)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Left,'0')]
    public decimal SaldoAtual;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string SituacaoSaldo;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string StatusSaldoAtual;

    [FieldFixedLength(18)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Left,'0')]
    public decimal SaldoSimulado;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string SituacaoSaldoDc;

    [FieldFixedLength(39)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Reservado2;

    /// <summary>
    /// Eight digits at columns 165–172 in the ddMMyyyy pattern; the same columns hold DataDoExtrato
    /// in the opening-balance record.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public DateTime DataSaldoFinal;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Reservado3;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoCompeBb;

    /// <summary>
    /// Six-digit record sequence number kept as text, ending at column 200.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialDoRegistro;
  }
}
