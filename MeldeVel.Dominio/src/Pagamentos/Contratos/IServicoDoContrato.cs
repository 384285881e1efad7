/*
 * Declares the service layer for bank payment contracts. It covers creating, updating, removing
 * and looking contracts up, and resolving payment file layouts and the banks that have them. It
 * also covers testing API communication and updating per-contract API data and sequence counters.
 * Lookups come by code, code array, branch, filter objects or a filter model, and several take a
 * flag choosing whether the layout is loaded with the contract.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public interface IServicoDoContrato
    {
        void Atualizar(ContratoBancarioDePagamento contratoBancarioDePagamento);
        void Incluir(ContratoBancarioDePagamento contratoBancarioDePagamento);
        List<KeyValuePair<int, string>> ObterDicionarioComTodosOsContratos();

        /// <summary>
        /// comLayout defaults to false here, while the ObterPor overload below defaults its own
        /// flag, comLinha, to true, so the two single-code lookups differ when called with
        /// defaults.
        /// </summary>
        ContratoBancarioDePagamento ObterPorCodigo(int codigo, bool comLayout=false);
        ContratoBancarioDePagamento ObterPor(int codigo, bool comLinha = true);
        void Remover(int codigo);
        List<ContratoBancarioDePagamento> ObterTodos();
        

        List<ContratoBancarioDePagamento> ObterPor(int[] codigos);

        /// <summary>
        /// It takes a plain array, unlike the params overload in ITodosOsContratos, so callers must
        /// build the array themselves.
        /// </summary>
        List<ContratoBancarioDePagamento> ObterPor(IFiltraContratoBancarioDePagamento[] filtros, bool comLayout = false);
        List<ContratoBancarioDePagamento> ObterPor(FiltroContratoDePagamento filtros);
        ContratoBancarioDePagamento ObterPadrao(bool comLayout = false);

        List<ContratoBancarioDePagamento> ObterPorFilial(int filialSelecionada);
        ILayoutDePagamento ObterLayout(string codigoLayout);
        Dictionary<object, string> ObterLayouties();
        /// <summary>
        /// The layout dictionaries narrow step by step: all layouts, then only the given layout
        /// types, then those types for one bank code.
        /// </summary>
        Dictionary<object, string> ObterLayouties(List<int> tipoLayout);
        Dictionary<object, string> ObterLayouties(List<int> tipoLayout, string banco);
        IEnumerable<MeldeVel.Dominio.Bancos.Banco> ObterBancosComLayouties();

        string TestarComunicacaoCyroNorApi(ContratoBancarioDePagamento contrato);
        IdentificacaoDaContaCorrente ObterContaContratoSacado(ContratoBancarioDePagamento contrato);
       /// <summary>
       /// From here on the signatures match the like-named update methods of ITodosOsContratos,
       /// each taking the whole contract.
       /// </summary>
       void AtualizarDadosApi(ContratoBancarioDePagamento contrato);
       void AtualizarSquencialApi(ContratoBancarioDePagamento contrato);
       void AtualizarSequencialPagamentoOnline(ContratoBancarioDePagamento contrato);
       void AtualizarSequenciaRemessa(ContratoBancarioDePagamento contrato);
       void ValidarContratoPadrao(ContratoBancarioDePagamento contratoBancarioDePagamento);
       void ValidarContratoPadraoDaFilial(ContratoBancarioDePagamento contratoBancarioDePagamento);
       void AtualizarDadosDdaApi(ContratoBancarioDePagamento contrato);
    }
}
