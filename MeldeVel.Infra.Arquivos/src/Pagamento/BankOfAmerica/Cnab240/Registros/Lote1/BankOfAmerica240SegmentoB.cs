/*
 * Describes the second fixed-width line for a payment, laid out for FileHelpers in the order the
 * fields are declared. It holds the payee's registration and address, a due date and five money
 * amounts, and it ends in an eight-character ISPB code. The widths add up to 240 characters, the
 * same as BankOfAmerica240SegmentoA. Its first five fields have the same names and widths as in
 * that class.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote1
{
  [FixedLengthRecord()]
  public class BankOfAmerica240SegmentoB
  {
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoBancoCompensacao;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public int LoteServico;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoRegistro = "3";

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public int NumeroSequencialLote;

    /// <summary>
    /// The segment defaults to "B", where the A line defaults to "A". The two records are told
    /// apart by this letter.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Segmento = "B";
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    /// <summary>
    /// This field is an int one character wide, so only a single-digit value fits.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoInscricaoFavorecido;

    /// <summary>
    /// The number is aligned right in 14 characters with zero fill, so an 11-digit number is
    /// written with three leading zeros.
    /// </summary>
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroInscricaoFavorecido;

    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string EnderecoDoFavorecido;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDoFavorecido;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ComplementoDoFavorecido;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string BairroDoFavorecido;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string CidadeDoFavorecido;

    /// <summary>
    /// The CEP is held as text, and a shorter value gets leading zeros up to eight characters.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CepDoFavorecido;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string EstadoDoFavorecido;

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public DateTime DataVencimento;

    /// <summary>
    /// The five amounts all use TwoDecimalsConverter, as the money fields of the A line do, so a
    /// change to that converter changes every one of them.
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDocumento;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorMora;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorMulta;

    [FieldFixedLength(16)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoIspb;
  }
}
