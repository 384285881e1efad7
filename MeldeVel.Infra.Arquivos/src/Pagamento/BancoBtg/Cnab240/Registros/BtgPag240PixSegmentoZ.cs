/*
 * Maps a 240-character detail line with segment "Z" (3+4+1+5+1+64+25+127+10), which FileHelpers
 * reads and writes in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros
{
  [FixedLengthRecord]
  public class BtgPag240PixSegmentoZ
  {
    /// <summary>
    /// FieldHidden keeps Sequencia out of the line layout, so it adds no characters and is never
    /// read from or written to the file.
    /// </summary>
    [FieldHidden()]
    public int Sequencia;

    [FieldFixedLength(3)]
    [CampoObrigatorio]
    public string CodigoDoBanco;

    /// <summary>
    /// Zero-padded on write, so lote 1 becomes "0001".
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDoLote;

    [FieldFixedLength(1)]
    [CampoObrigatorio()]
    public string TipoDeRegistro = "3";

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public int NumeroSequencialDoRegistro;

    [FieldFixedLength(1)]
    [CampoObrigatorio()]
    public string Segmento = "Z";

    [FieldFixedLength(64)]
    public string AutenticacaoEletronicaDoPagamento;

    [FieldFixedLength(25)]
    public string AutenticacaoBancariaProtocolo;

    [FieldFixedLength(127)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Reservado;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Ocorrrencia;
  }
}
