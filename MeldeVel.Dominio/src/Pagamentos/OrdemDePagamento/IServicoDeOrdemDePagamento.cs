/*
 * Declares the payment order service. It creates orders for a contract and adds or removes boletos
 * and transfers. It validates partner addresses and fiscal data, and processes orders into
 * remittance files or sends them online. It also cancels, removes and re-values orders and queries
 * them by filters. The address validation and filling methods run before generation, and
 * processing comes after orders exist.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Dominio.Parceiros;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
    public interface IServicoDeOrdemDePagamento
    {
        /// <summary>
        /// somenteItens and the order argument tell whether to create a new order or add to the
        /// given one. The order type defaults to InclusaoDePagamento, as in NovaOrdem.
        /// </summary>
        string GeraOrdemDePagamentosOuIncluiPagamentosNaOrdemSelecionada(bool somenteItens, List<Boleto> boletos, List<TransferenciaEntreConta> transferenciasEntreContas,
            List<TransferenciaParaCliente> transferenciasParaClientes, Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, 
            TipoDaOrdemDePagamentoEnum tipoDaOrdemDePagamentoEnum = TipoDaOrdemDePagamentoEnum.InclusaoDePagamento);
        /// <summary>
        /// It returns partners instead of nothing, letting the caller see which partners the
        /// inclusion concerns.
        /// </summary>
        List<Parceiro> IncluirPagamento(Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, List<Boleto> previsaoDePagamentos, List<TransferenciaEntreConta> transferenciasEntreContas,
            List<TransferenciaParaCliente> transferenciasParaClientes);
        Pagamentos.OrdemDePagamento.OrdemDePagamento NovaOrdem(ContratoBancarioDePagamento contratoCorrente, TipoDaOrdemDePagamentoEnum tipoDaOrdemDePagamentoEnum = TipoDaOrdemDePagamentoEnum.InclusaoDePagamento);

        List<Parceiro> ObtenhaListaDeParceirosComEnderecosInvalidos(List<Boleto> previsaoDePagamentos);

        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterPor(IFiltraOrdemDePagamento[] filtros);

        int ObterSequenciaDiariaDoArquivoDeRemessa(ContratoBancarioDePagamento contrato);
        /// <summary>
        /// Processar returns a list of strings and accepts an optional file path that defaults to
        /// null; ProcessarOnline instead returns PagamentoExcessao items.
        /// </summary>
        List<string> Processar(List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento, string caminhoDoArquivo = null);
        List<PagamentoExcessao> ProcessarOnline(List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento);
        void Remover(List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensAbertasSelecionadas);
        void RemoverPagamentos(List<PagamentoDaOrdemDePagamento> previsoesDePagamentos);
        /// <summary>
        /// This overload also receives the order the payments belong to; the other overload passes
        /// only the payments.
        /// </summary>
        void RemoverPagamentos(List<PagamentoDaOrdemDePagamento> previsoesDePagamentos, Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento);
        List<string> SalveUltimoArquivoGeradoEm(List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento, string caminhoDoArquivo = null);
        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> TodasAsOrdens(int codigoDoContrato);
        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> TodasAsOrdens(int codigoDoContrato, StatusDaOrdemDePagamentoEnum statusDaOrdemDePagamentoEnum);

        /// <summary>
        /// It returns the boletos through its return value and hands back the problem partners and
        /// a message through out parameters, so callers receive all three from one call.
        /// </summary>
        List<Boleto> ValidaEnderecosDeParceirosParaGeracaoDeOrdemDePagamento(List<Boleto> boletosSelecionados, out List<Parceiro> listaDeParceirosComProblemasDeEderecoEDadosFiscais, out string mensagem);
        void Cancelar(List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento);
        void PreencherEnderecoEDadosFiscaisBoletos(List<Boleto> boletos);
        void AtualizarValorDasOrdens(List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento);
        void PreecherContaDestinoPagamentoOrdemPagamento(List<PagamentoDaOrdemDePagamento> previoesDaOrdem);
        List<Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterPor(FiltroOrdemDePagamento filtros);
        /// <summary>
        /// preencherCombo defaults to false, so callers must ask for it explicitly.
        /// </summary>
        List<PagamentoDaOrdemDePagamento> ObterPagamentosPor(List<int> codigosDasOrdens, bool preencherCombo = false);
    }
}
