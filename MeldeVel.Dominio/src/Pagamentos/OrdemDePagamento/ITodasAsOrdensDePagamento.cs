/*
 * Declares the payment order repository: reads by status, contract, code, code list or filters,
 * include returning an int, single or batch update, removal, and a check for an existing file
 * name.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;
namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
    public interface ITodasAsOrdensDePagamento
    {
        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterTodasPorStatus(StatusDaOrdemDePagamentoEnum tiposDeStatus);
        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterPor(params IFiltraOrdemDePagamento[] filtros);
        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterPor(List<int> codigos);
        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterTodasPorContrato(int codigoDoContrato);
        /// <summary>
        /// This overload narrows to one contract as well as a status; the overload above searches
        /// all contracts.
        /// </summary>
        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterTodasPorStatus(int codigoDoContrato, StatusDaOrdemDePagamentoEnum tiposDeStatus);
        Pagamentos.OrdemDePagamento.OrdemDePagamento ObterPeloCodigo(int codigo);
        int Incluir(Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento);
        void Remover(int codigo);
        void Atualizar(Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento);
        void Atualizar(List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento);
        /// <summary>
        /// Reports whether any order already uses the file name, so a caller can test a new name
        /// before using it.
        /// </summary>
        bool ExisteOrdemComNomeDeArquivo(string novoNomeDeArquivo);
    }
}
