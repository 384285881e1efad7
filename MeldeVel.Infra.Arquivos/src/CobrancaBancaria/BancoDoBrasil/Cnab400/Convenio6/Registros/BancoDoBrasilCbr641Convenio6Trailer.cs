/*
 * Lays out the closing line of the file: the record type, 393 blank characters and a six-digit
 * sequence number, 400 characters in all like the other layouts.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros
{
  [FixedLengthRecord]
  public class BancoDoBrasilCbr641Convenio6Trailer
  {
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "9";

    [FieldFixedLength(393)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos5;
    /// <summary>
    /// This has the same position and width as SequencialArquivo in the other layouts, under a
    /// different name.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistro;
  }
}
