/*
 * Declares deposit reads by one id or a list of ids, an insert that returns an `int`, and a
 * cancel.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.Depositos
{
    public interface ITodosOsDepositoSap
    {
        DepositoSap ObterPor(int depositoId);
        List<DepositoSap> ObterPor(List<int> depositoIds);
        int Incluir(DepositoSap depositoSap);
        void Cancelar(DepositoSap depositoSap);
    }
}
