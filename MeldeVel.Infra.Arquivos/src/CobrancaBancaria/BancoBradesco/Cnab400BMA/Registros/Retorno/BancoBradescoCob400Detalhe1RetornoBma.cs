/*
 * Maps one detail line (record type 1) of a CNAB400 return file into typed fields with
 * FileHelpers. The field widths add up to exactly 400 characters, and fields are laid out in
 * declaration order, so each field's position is the sum of the widths above it. Changing, adding
 * or removing a field shifts every later field and must be offset elsewhere to keep the total at
 * 400. Alignment and fill characters set how values are padded when a record is written, and the
 * money fields go through TwoDecimalsConverter instead of default parsing.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA.Registros.Retorno;

[FixedLengthRecord]
public class BancoBradescoCob400Detalhe1RetornoBma
{
    /// <summary>
    /// The default "1" marks a detail line; the header record uses "0" and the trailer record "9".
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "1";

    /// <summary>
    /// Parsed as an int; on write, a value of 2 is padded to "02".
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoInscricao;

    /// <summary>
    /// Occupies positions 4–17, right after the record type and the inscription type.
    /// </summary>
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroInscricao;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, '0')]
    public string Zeros1;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string RazaoDaContaCorrente;

    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaCorrente;

    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SeuNumero;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Left, '0')]
    public string Zeros2;

    /// <summary>
    /// Positions 71–82, right after the 8-character Zeros2 filler that ends at position 70.
    /// </summary>
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumero;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Zeros3;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Zeros4;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string IndicadorRateio;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string PagamentoParcial;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoCarteira;

    /// <summary>
    /// Two-character code at positions 109–110, kept as a string so leading zeros survive.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Ocorrencia;

    /// <summary>
    /// Positions 111–116, converted with the ddMMyy pattern (two-digit year), unlike DataVencimento
    /// and DataCredito, which stay as raw strings.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataOcorrencia;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroDocumento;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumeroBanco;

    /// <summary>
    /// Left as a raw six-character string, so no date check happens on this field when the line is
    /// read.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataVencimento;

    /// <summary>
    /// Positions 153–165; the 13 characters go through TwoDecimalsConverter to become the decimal.
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDoTitulo;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaCobradora;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Especie;

    /// <summary>
    /// This field starts nine consecutive 13-character amounts, TarifaCobranca through
    /// ValorOutroCredito, which fill positions 176–292 and all use the same converter as
    /// ValorDoTitulo.
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal TarifaCobranca;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal OutrasDespesas;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal JurosPorAtraso;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorIof;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDoCredito;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorMoraMulta;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorOutroCredito;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos6;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Aceito;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataCredito;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string OrigemPagamento;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos7;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoCheque;

    /// <summary>
    /// Ten characters at positions 319–328, read as one string with no split into separate codes.
    /// </summary>
    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string MotivoRejeicao;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos8;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroCartorio;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroProtocolo;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos9;

    /// <summary>
    /// Last six positions, 395–400; when written, a value of "1" becomes "000001".
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistro;
}
