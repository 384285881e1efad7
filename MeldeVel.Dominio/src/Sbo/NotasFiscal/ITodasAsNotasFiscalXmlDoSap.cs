/*
 * Declares inclusion of a NotaFiscalSap, returning an int, and its cancellation.
 */
namespace MeldeVel.Dominio.Sbo.NotasFiscal
{
  public interface ITodasAsNotasFiscalXmlDoSap
  {
    int Incluir(NotaFiscalSap notaFiscalSap);

    void Cancelar(NotaFiscalSap notaFiscalSap);
  }
}
