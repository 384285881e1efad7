/*
 * Payment service contract over payment forecasts held as Boleto. It generates forecasts in
 * batches for each method, selects payments for orders and online processing, cancels them, moves
 * them between contracts and settles them by manual payment. The batch types chain together: each
 * ObterListaDePrevisaoPor...EmLote turns parcelas plus a parameter object into a List<Boleto>.
 * That list is the input the matching Gera...EmLote takes, and it returns a List<Parcela>.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface IServicoDePagamento
    {
        /// <summary>
        /// Cancelling and contract transfer report progress through a ProgressoServicoPagamento
        /// callback, while the batch generators report a plain int. Either callback may be omitted
        /// and defaults to null.
        /// </summary>
        void Cancelar(List<Boleto> listaDePagamento
            , Action<ProgressoServicoPagamento> acaoProgresso = null);
        /// <summary>
        /// The concrete method type of the second argument picks the overload, so a bare null there
        /// does not compile.
        /// </summary>
        void ConverteParaTipoDePagamento(Boleto previsao, MeioDePagamentoBoleto meioPgtoBoleto);
        void ConverteParaTipoDePagamento(Boleto previsao, MeioDePagamentoTransferencia meioPgtoTransf);
        List<Parcela> GeraBoletoEmLote(List<Boleto> listaDePrevisaoDePagamento
            , Action<int> acaoProgresso = null);
        List<Parcela> GeraPixQrCodeEmLote(List<Boleto> listaDePrevisaoDePagamento
            , Action<int> acaoProgresso = null);
        List<Parcela> GeraTransferenciaEmLote(List<Boleto> listaDePrevisaoDePagamento
            , Action<int> acaoProgresso = null);
        List<Parcela> GeraTributosSemCodigoDeBarrasEmEmLote(List<Boleto> listaDePrevisaoDePagamento
            , Action<int> acaoProgresso = null);
        int Incluir(Boleto previsaoPagamento);
        /// <summary>
        /// These three overloads differ only in list type, so a bare null argument is ambiguous;
        /// the same holds for ObterPagamentosParaProcessamentoOnline.
        /// </summary>
        void IncluirOcorreciaNoPagamento(List<Boleto> listaDeBoleto);
        void IncluirOcorreciaNoPagamento(List<TransferenciaEntreConta> transferenciaEntreContas);
        void IncluirOcorreciaNoPagamento(List<TransferenciaParaCliente> transferenciaParaClientes);
        List<Boleto> ObterListaDePrevisaoPorTransferenciaEmLote(List<Parcela> parcelas, ParametroDaTransferenciaEmLote parametroDaTransferenciaEmLote);
        List<Boleto> ObterListaDePrevisaoPorPixQrCodeEmLote(List<Parcela> parcelas, ParametroParaPixQrCodeEmLote parametroParaPixQrCodeEmLote);
        List<Boleto> ObterListaDePrevisaoPorTributosSemCodigoDeBarrasEmLote(List<Parcela> parcelas, ParametroDaTributoSemCodigoDeBarraEmLote parametroParaTributoSemCodigoDeBarraEmLote);
        /// <summary>
        /// Unlike Cancelar, which takes the same kind of progress callback, this returns a list of
        /// LogErroProcessoPagamento entries.
        /// </summary>
        List<LogErroProcessoPagamento> TransferirPagamentoDeContrato(List<Boleto> listaDeBoleto, ContratoBancarioDePagamento novoContrato, Action<ProgressoServicoPagamento> acaoProgresso = null);
        /// <summary>
        /// Boleto and Pix QR code validation each take their own concrete method type; the
        /// supplier-credit check takes the IMeioDePagamento interface and a Parametro.
        /// </summary>
        void ValidarValorDasParcelasDoBoleto(List<Parcela> parcelas, MeioDePagamentoBoleto meioPgtoBoleto);
        void ValidarValorDasParcelasDoPixQrCode(List<Parcela> parcelas, MeioDePagamentoPixQrCode meioPgtoPixQrCode);
        void ValidaCreditoFornecedorNoMeioDePagamento(List<Parcela> parcelas, IMeioDePagamento meioDePagamento, Parametro parametro);
        /// <summary>
        /// Takes one filter per source (boletos, transfers between accounts, transfers to clients)
        /// and returns a single PagamentoSelecao list. The three ConvertPagamentoSelecaoEm methods
        /// take such a list and return each of those types.
        /// </summary>
        List<PagamentoSelecao> ObterPagamentosParaOrdemDePagamento(FiltroBoletoPagamento filtrosParaBoletos,
                                                                   FiltroTransferenciaEntreConta filtrosTransferenciaEntreContas,
                                                                   FiltroTransferenciaParaCliente filtrosTransferenciaParaClientes);
        List<PagamentoSelecao> ObterPagamentosParaOrdemDePagamentoPor(FiltroPagamentoSelecao filtroPagamentoSelecao);
        List<TransferenciaEntreConta> ConvertPagamentoSelecaoEmTransferenciaEntreContas(List<PagamentoSelecao> pagamentoSelecoes);
        List<TransferenciaParaCliente> ConvertPagamentoSelecaoEmTransferenciaParaClientes(List<PagamentoSelecao> pagamentoSelecoes);
        List<Boleto> ConvertPagamentoSelecaoEmBoleto(List<PagamentoSelecao> pagamentoSelecoes);
        void AlterarSituacaoPrevisaoPagamento(List<Boleto> listaDeBoletos, BoletoSituacao boletoSituacao);
        List<Boleto> ObterListaDePrevisaoPorBoletoEmLote(List<Parcela> parcelas, ParametroParaBoletoEmLote parametroParaBoletoEmLote);
        List<Boleto> ObterListaDePrevisaoPorOrdemDePagamentoADisposicaoEmLote(List<Parcela> parcelas, ParametroDaOrdemDePagamentoADisposicao parametroDaOrdemDePagamentoADisposicao);
        List<Parcela> GeraOrdemDePagamentoADisposicaoEmLote(List<Boleto> listaDePrevisaoDePagamento, Action<int> acaoProgresso = null);
        List<KeyValuePair<int, string>> ObterTodasAsInscricaoContribuinte();
        List<PagamentoSelecao> ObterPagamentosParaProcessamentoOnline(List<Boleto> boletos);
        List<PagamentoSelecao> ObterPagamentosParaProcessamentoOnline(List<TransferenciaEntreConta> tranferenciaEntreContas);
        List<PagamentoSelecao> ObterPagamentosParaProcessamentoOnline(List<TransferenciaParaCliente> transferenciaCliente);
        void AtualizaTransferenciasComDadosDasContasDeOrigemEDestino(List<TransferenciaEntreConta> transferenciasEntreContas);
        void AtualizaDadosTransferenciasParaCliente(List<TransferenciaParaCliente> transfereneciaParaClientes);
        /// <summary>
        /// Takes both an origin and a destination StatusDasTransacaosDeBaixa; when omitted,
        /// codigoRetorno defaults to null and ehAntecipacao to false.
        /// </summary>
        void ProcessarBoletoPagamento(ContratoBancarioDePagamento contrato, Boleto boleto, DateTime dataProcessamento, StatusDasTransacaosDeBaixa statusOrigem, StatusDasTransacaosDeBaixa statusDestino, string codigoRetorno = null, bool ehAntecipacao = false);
        bool EhParaExibirPagamentoOnline();
        /// <summary>
        /// Both manual-payment methods take the same PagamentoManual: one returns parcelas, the
        /// other cheque entries.
        /// </summary>
        List<Parcela> BaixarPorPagamentoManual(PagamentoManual pagamentoManual);
        List<PagamentoManualCheque> GerarPagamentosChequeDe(PagamentoManual pagamentoManual);
        void ValidarEPreencherLogParaContratoPadraoFilial(bool pagarNoContratoPadraoDaFilial, Boleto previsao);
        void ValidarEPreencherLogParaTributoSemCodigoDeBarras(Boleto previsao);
        /// <summary>
        /// Values come back as object under string keys, so each caller must cast them.
        /// </summary>
        Dictionary<string, object> ObterCamposDaParcelaEValor(Parcela parcela);
        /// <summary>
        /// An int argument binds to ObterPor(long) by implicit widening; these ids are long, unlike
        /// the Int32 keys of ITodosOsBoletos.
        /// </summary>
        List<Boleto> ObterPor(FiltroBoletoPagamento filtro);
        List<Boleto> ObterPor(List<long> idsBoletos);
        Boleto ObterPor(long chaveBoleto);
        void PreencherCombosPrevisoes(List<Boleto> boletos, Boolean preencherCombos);
        void ConverterValorParaMoedaCorrenteSeNecessario(List<Parcela> parcelas, Boleto previsao, MeioDePagamentoTransferencia meioPgtoTransf);

       /// <summary>
       /// parceiro is optional and defaults to null.
       /// </summary>
       void PreencherDadosBeneficiarioPagamento(Boleto previsao, Parceiro parceiro = null);
    }
}
