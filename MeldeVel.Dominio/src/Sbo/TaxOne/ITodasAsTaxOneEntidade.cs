/*
 * Declares a lookup listing TaxOneEntidade records for a company database string.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.TaxOne
{
  public interface ITodasAsTaxOneEntidade
  {
    List<TaxOneEntidade> ObterPor(string empresaDb);
  }
}
