/*
 * Declares read access to the full list of DDA statuses.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs
{
   public interface ITodosStatusDda
   {
      List<StatusDaDda> ObterTodos();
   }
}
