/*
 * Reads RemessaCobrancaArquivo records by remittance id, includes one per call, and removes either
 * one record or all records of a remittance id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    public interface ITodasAsRemessaCobrancaArquivo
    {
        List<RemessaCobrancaArquivo> ObterPor(int remessaId);

        void Incluir(RemessaCobrancaArquivo remessaArquivo);

        void Remover(RemessaCobrancaArquivo remessaArquivo);
        void Remover(int remessaId);
    }
}
