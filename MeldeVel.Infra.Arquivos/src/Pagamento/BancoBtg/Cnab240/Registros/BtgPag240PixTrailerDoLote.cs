/*
 * Maps the 240-character line that closes a lote (3+4+1+9+6+18+18+6+165+10), with TipoDeRegistro
 * preset to "5"; FileHelpers handles the fields in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros
{
  [FixedLengthRecord()]
  public class BtgPag240PixTrailerDoLote
  {
    [FieldFixedLength(3)]
    [CampoObrigatorio]
    public string CodigoDoBanco;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDoLote;

    [FieldFixedLength(1)]
    [CampoObrigatorio()]
    public string TipoDeRegistro = "5";

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;

    /// <summary>
    /// The totals and amounts in this record are strings with no converter, so whatever text is
    /// assigned is written as is and only left-padded with zeros to 6 or 18 characters: "150"
    /// becomes "000150".
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalDaQuantidadeDeRegistrosDoLote;

    [FieldFixedLength(18)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalValorPagos;

    [FieldFixedLength(18)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeMoeda;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroAvisoDebito;

    [FieldFixedLength(165)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    [FieldFixedLength(10)]
    public string Ocorrencias;
  }
}
