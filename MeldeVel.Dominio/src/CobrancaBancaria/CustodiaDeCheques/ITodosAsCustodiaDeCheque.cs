/*
 * Persistence contract for check custody records. Records are written in lists, or one at a time
 * when only the return fields are updated, and read by an array of filter objects, by id list, by
 * single id, or by shipment and status.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques
{
    public interface ITodosAsCustodiaDeCheque
    {
        void Incluir(List<CustodiaDeCheque> custodiaDeCheques);
        void Atualizar(List<CustodiaDeCheque> custodiaDeCheques);
        void AtualizarCamposRetornoCustodiaCheque(CustodiaDeCheque custodiaDeCheques);
        /// <summary>
        /// Each filter in the array contributes its own predicate expression.
        /// </summary>
        List<CustodiaDeCheque> ObterPor(IFiltraCustodiaDeCheque[] filtros);
        List<CustodiaDeCheque> ObterPor(List<int> codigos);
        CustodiaDeCheque ObterPor(int codigo);
        List<CustodiaDeCheque> ObterTodosPor(int remessaId, CustodiaDeChequeStatusEnum statusEnum);
    }
}
