/*
 * Repository contract for history entries: fetch all for one boleto code and bulk-insert a list.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    public interface ITodosOsArquivosAdminCreditoHistorico
    {
        List<ArquivosAdministracaoDeCreditoHistorico> ObterTodosPor(int codigoBoleto);

        void Incluir(List<ArquivosAdministracaoDeCreditoHistorico> historicos);

    }
}
