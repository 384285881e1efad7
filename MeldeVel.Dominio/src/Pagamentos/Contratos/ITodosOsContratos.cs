/*
 * Declares the repository for bank payment contracts. It provides CRUD by code, lookup by code
 * array, the default contract, the contracts that process returns or DDA returns through the
 * service, contracts per branch, and queries by any number of filter objects. It also has targeted
 * updates for API data, sequences and DDA API data, plus lookups by API certificate.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public interface ITodosOsContratos
    {
        List<ContratoBancarioDePagamento> ObterTodos();
        ContratoBancarioDePagamento ObterPor(int codigoDoContrato);
        /// <summary>
        /// Incluir returns an int, while Atualizar and Remover return nothing.
        /// </summary>
        int Incluir(ContratoBancarioDePagamento contrato);
        void Atualizar(ContratoBancarioDePagamento contrato);
        void Remover(int codigo);
        
        List<ContratoBancarioDePagamento> ObterPor(int[] codigos);

        ContratoBancarioDePagamento ObterPadrao();
        List<ContratoBancarioDePagamento> ObterTodosQueProcessaRetornoPeloServico();
       
        List<ContratoBancarioDePagamento> ObterTodosQueProcessaRetornoDdaPeloServico();
        List<ContratoBancarioDePagamento> ObterPorFilial(int filialSelecionada);
        /// <summary>
        /// Because of params, callers may pass any number of IFiltraContratoBancarioDePagamento
        /// filters, including none, without building an array.
        /// </summary>
        List<ContratoBancarioDePagamento> ObterPor(params IFiltraContratoBancarioDePagamento[] filtros);
        void AtualizarDadosApi(ContratoBancarioDePagamento contrato);
        void AtualizarSquencialApi(ContratoBancarioDePagamento contrato);
        void AtualizarSequencialPagamentoOnline(ContratoBancarioDePagamento contrato);
        void AtualizarSequenciaRemessa(ContratoBancarioDePagamento contrato);

        List<ContratoBancarioDePagamento> ObterTodosPor(int certificadoApiId);
        /// <summary>
        /// Answers with a bool whether any contract uses the certificate, next to ObterTodosPor,
        /// which returns those contracts.
        /// </summary>
        bool ExistemContratosComCertificado(int certificadoApiId);

        void AtualizarDadosDdaApi(ContratoBancarioDePagamento contrato);
    }
}
