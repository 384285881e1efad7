/*
 * Declares the storage contract for the branches linked to a payment contract: read them by one
 * contract code or by a list of codes, and add, update or remove them in batches or all at once
 * for a contract.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento
{
    public interface ITodasAsFilialDoContratoDePagamento
    {
        List<FilialDoContratoDePagamento> ObterPor(int codigoDoContrato);
        void Adicionar(List<FilialDoContratoDePagamento> filiais);
        void Atualizar(List<FilialDoContratoDePagamento> filiais);
        void Remover(List<FilialDoContratoDePagamento> filiais);
        void RemoverPor(int codigoDoContrato);

        List<FilialDoContratoDePagamento> ObterTodosPorContrato(List<int> codigosDosContratos);
    }
}
