/*
 * Declares history storage for a slip: fetch all entries by slip id, and include or remove lists
 * of entries. The interface has no update member.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public interface ITodosOsBoletoDeCobrancaHistorico
    {
        List<BoletoDeCobrancaHistorico> ObterTodosPor(int boletoId);
        void Incluir(List<BoletoDeCobrancaHistorico> historicos);
        void Remover(List<BoletoDeCobrancaHistorico> historicos);
    }
}
