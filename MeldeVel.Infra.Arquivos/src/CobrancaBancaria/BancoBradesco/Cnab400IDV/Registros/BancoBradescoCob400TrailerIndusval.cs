using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV.Registros
{
    /// <summary>
    /// Trailer for sending slips: 393 filler columns, a 6-digit sequence number and the type code
    /// "9", for 400 columns in all. Resizing the filler changes where the sequence number and type
    /// code land.
    /// </summary>
    [FixedLengthRecord]
  public class BancoBradescoCob400TrailerIndusval
  {
    /// <summary>
    /// Posição: 394 a 394 cod do registro FIXO 9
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
