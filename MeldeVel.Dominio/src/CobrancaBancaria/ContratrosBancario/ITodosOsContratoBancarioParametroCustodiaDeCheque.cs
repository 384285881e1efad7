/*
 * Storage contract for cheque-custody parameters, with one object per contract id because ObterPor
 * returns a single item. Entries are written one at a time and removed by contract id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioParametroCustodiaDeCheque
    {
        List<ContratoBancarioParametroCustodiaDeCheque> ObterTodos();

        ContratoBancarioParametroCustodiaDeCheque ObterPor(int contratoId);

        void Incluir(ContratoBancarioParametroCustodiaDeCheque contratoBancarioCustodiaDeCheque);

        void Atualizar(ContratoBancarioParametroCustodiaDeCheque contratoBancarioCustodiaDeCheque);

        void RemoverPor(int contratoId);
    }
}
