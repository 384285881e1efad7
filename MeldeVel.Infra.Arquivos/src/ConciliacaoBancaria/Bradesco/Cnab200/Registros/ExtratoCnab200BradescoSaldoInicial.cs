/*
 * Maps the 200-character Cnab200 statement line holding an opening balance, read and written by
 * FileHelpers in field declaration order. It matches ExtratoCnab200BradescoSaldoAtual column for
 * column except in two ranges. Columns 43–80 are split here into Lote and a reserved block, and
 * columns 106–164 form a single reserved block here.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab200.Registros
{
  [FixedLengthRecord]
  public class ExtratoCnab200BradescoSaldoInicial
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

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Lote;

    [FieldFixedLength(33)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Reservado;

    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataSaldoInicial;

    /// <summary>
    /// The 18-character amount at columns 87–104, converted by TwoDecimalsConverter; SituacaoSaldo
    /// follows at column 105.
    /// </summary>
    [FieldFixedLength(18)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Left,'0')]
    public decimal ValorAbsolutoSaldoInicial;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SituacaoSaldo;

    [FieldFixedLength(59)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Reservado2;

    /// <summary>
    /// Where DataSaldoInicial takes six digits as ddMMyy, this date takes eight digits as ddMMyyyy,
    /// at columns 165–172.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public DateTime DataDoExtrato;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Reservado3;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string UsoDoBanco;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoCompeBb;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialDoRegistro;
  }
}
