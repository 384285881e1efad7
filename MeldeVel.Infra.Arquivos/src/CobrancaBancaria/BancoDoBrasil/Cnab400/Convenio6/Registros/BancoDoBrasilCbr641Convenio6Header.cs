/*
 * Defines the layout of the record-type-0 line as fixed-width fields that FileHelpers reads and
 * writes in declaration order. The widths add up to 400 characters, the same as the trailer and
 * both detail layouts, so changing one width moves every field after it. On write, FieldAlign pads
 * each value to its width: right-aligned fields get leading zeros and left-aligned ones get
 * trailing spaces.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros
{
  [FixedLengthRecord]
  public class BancoDoBrasilCbr641Convenio6Header
  {
    /// <summary>
    /// The initializer only sets the value on new instances. On read, the value from column 1
    /// overwrites it.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "0";

    /// <summary>
    /// Unlike its neighbours this field is an int, so the single character is converted to a number
    /// on read and written back as one zero-padded digit.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Operacao;
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralRetorno;
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeServico;
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralServico;
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgenciaDigito;
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Conta;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ContaDigito;
    /// <summary>
    /// Six characters wide, the same as NumeroConvenio in the first detail layout, so the two come
    /// back as strings of equal length.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroConvenio;
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDaEmpresa;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoBanco;
    /// <summary>
    /// These six characters follow the ddMMyy pattern, two digits each for day, month and year in
    /// that order, and the DateTime is formatted back the same way on write.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataGeracao;
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroRetorno;
    /// <summary>
    /// This filler spans columns 107 to 393 so that the sequence number lands at 394 to 399 and the
    /// record type at 1.
    /// </summary>
    [FieldFixedLength(287)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
  }
}
