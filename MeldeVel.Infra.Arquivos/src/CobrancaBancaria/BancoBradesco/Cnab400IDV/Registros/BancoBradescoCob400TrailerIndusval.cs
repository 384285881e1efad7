using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV.Registros
{
    /// <summary>
    /// Trailer for sending slips: the type code "9", 393 filler columns and a 6-digit sequence
    /// number, for 400 columns in all. Resizing the filler changes where the sequence number lands.
    /// </summary>
    [FixedLengthRecord]
  public class BancoBradescoCob400TrailerIndusval
  {
    /// <summary>
    /// Posição: 001 a 001 cod do registro FIXO 9
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "9";

    [FieldFixedLength(393)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    /// <summary>
    /// Posição: 395 a 400 Nr. Seqüencial de registro
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
  }
}
