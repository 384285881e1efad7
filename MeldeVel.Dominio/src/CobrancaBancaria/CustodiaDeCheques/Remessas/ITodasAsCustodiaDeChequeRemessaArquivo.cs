/*
 * Persistence contract for files belonging to a shipment, removed one at a time or all at once by
 * shipment id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas
{
    public interface ITodasAsCustodiaDeChequeRemessaArquivo
    {
        List<CustodiaDeChequeRemessaArquivo> ObterPor(int remessaId);
        void Incluir(CustodiaDeChequeRemessaArquivo remessaArquivo);
        void Remover(CustodiaDeChequeRemessaArquivo remessaArquivo);
        void Remover(int remessaId);
    }
}
