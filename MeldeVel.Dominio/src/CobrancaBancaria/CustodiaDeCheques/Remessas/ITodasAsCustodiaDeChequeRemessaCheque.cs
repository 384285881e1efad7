/*
 * Persistence contract for the check lines of a shipment. Lines are written in lists and removed
 * by entity list, by shipment id or by id list.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas
{
    public interface ITodasAsCustodiaDeChequeRemessaCheque
    {
        List<CustodiaDeChequeRemessaCheque> ObterPor(int remessaId);
        List<CustodiaDeChequeRemessaCheque> ObterPor(List<int> codigos);
        void Incluir(List<CustodiaDeChequeRemessaCheque> remessaCheques);
        void Atualizar(List<CustodiaDeChequeRemessaCheque> remessaCheques);
        void Remover(List<CustodiaDeChequeRemessaCheque> remessaCheques);
        void Remover(int remessaId);
        void Remover(List<int> ids);
        /// <summary>
        /// statusRemessa is a raw int, not the shipment status enum.
        /// </summary>
        List<CustodiaDeChequeRemessaCheque> ObterPorRemessaAberta(List<int> chequeIds, int statusRemessa);
    }
}
