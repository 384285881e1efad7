/*
 * Describes one fixed-width payment line for FileHelpers. Each public field becomes a slice of the
 * line in the order it is declared, with its width set by FieldFixedLength, and the widths add up
 * to 240 characters. When a line is written, fields aligned right with '0' get zeros on the left
 * and fields aligned left with ' ' get spaces on the right. Dates use ddMMyyyy and money fields go
 * through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote1
{
  [FixedLengthRecord()]
  public class BankOfAmerica240SegmentoA
  {

    /// <summary>
    /// The order of the fields is the order of the slices on the line, so moving or resizing a
    /// field shifts every slice after it.
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoBancoCompensacao;

    /// <summary>
    /// This field is an int, so a batch number of 1 is written as 0001 in its four characters.
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public int LoteServico;

    /// <summary>
    /// This field starts as "3" on every new instance, so a caller that leaves it alone writes that
    /// value.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoRegistro = "3";

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public int NumeroSequencialLote;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Segmento = "A";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoMovimento;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoMovimento;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoCamaraCentralizadora;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoFavorecido;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoAgencia;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroContaCorrente;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string DigitoVerificador1;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string DigitoVerificador2;

    /// <summary>
    /// The name is aligned left, so a name ABC is followed by 27 spaces to fill 30 characters.
    /// </summary>
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoFavorecido;

    [FieldFixedLength(16)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SeuNumero;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public DateTime DataPagamento;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TipoMoeda;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros;

    /// <summary>
    /// The decimal goes through TwoDecimalsConverter, and the result is padded with leading zeros
    /// to 15 characters.
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPagamento;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NossoNumero;

    /// <summary>
    /// This date is held as text, not as a DateTime, so the string is written as given and padded
    /// with leading zeros to eight characters.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataRealPagamento;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorRealPagamento;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoFinalidadeDoc;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoFinalidadeTed;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string FinalidadePagto;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos4;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros2;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Ocorrencias;
  }
}
