/*
 * Retrieves customer installments through a repository that takes an array of filter objects. One
 * overload accepts ready filters, keeps only customers holding at least one positive balance, and
 * removes installments already tied to non-cancelled transfers. The other builds filters from a
 * FiltrosParcelasCliente and can label each installment with its branch. The injected filter
 * objects are configured by setting their properties on every call, so their values stay set
 * between calls and are shared with whatever else holds the same instances.
 */
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes
{
    public class ServicoDeParcelasCliente : IServicoDeParcelasCliente
    {
        private readonly ITodasAsParcelasClientes _todasAsParcelasClientes;
        private readonly IServicoDeTransferenciaParaCliente _servicoDeTransferenciaParaCliente;
        private readonly IFiltroParcelasClientePorDataLancamento _filtroParcelasClientePorDataLancamento;
        private readonly IFiltroParcelasClientePorDataVencimento _filtroParcelasClientePorDataVencimento;
        private readonly IFiltroParcelasClientePorNumeroDoDocumento _filtroParcelasClientePorNumeroDoDocumento;
        private readonly IFiltroParcelasClientePorCodigoCliente _filtroParcelasClientePorCodigoCliente;
        private readonly IFiltroParcelasClientePorFilial _filtroParcelasClientePorFilial;
        private readonly IFiltroParcelasClientePorSaldoPositivo _filtroParcelasClientePorSaldoPositivo;
        private readonly IFiltroParcelasClientePorBloqueioDePagamento _filtroParcelasClientePorBloqueioDePagamento;
        private readonly ITodasAsFiliais _todasAsFiliais;

        public ServicoDeParcelasCliente(ITodasAsParcelasClientes todasAsParcelasClientes, IServicoDeTransferenciaParaCliente servicoDeTransferenciaParaCliente, IFiltroParcelasClientePorDataLancamento filtroParcelasClientePorDataLancamento, IFiltroParcelasClientePorDataVencimento filtroParcelasClientePorDataVencimento, IFiltroParcelasClientePorNumeroDoDocumento filtroParcelasClientePorNumeroDoDocumento, IFiltroParcelasClientePorCodigoCliente filtroParcelasClientePorCodigoCliente, IFiltroParcelasClientePorFilial filtroParcelasClientePorFilial, IFiltroParcelasClientePorSaldoPositivo filtroParcelasClientePorSaldoPositivo, IFiltroParcelasClientePorBloqueioDePagamento filtroParcelasClientePorBloqueioDePagamento, ITodasAsFiliais todasAsFiliais)
        {
            _todasAsParcelasClientes = todasAsParcelasClientes;
            _servicoDeTransferenciaParaCliente = servicoDeTransferenciaParaCliente;
            _filtroParcelasClientePorDataLancamento = filtroParcelasClientePorDataLancamento;
            _filtroParcelasClientePorDataVencimento = filtroParcelasClientePorDataVencimento;
            _filtroParcelasClientePorNumeroDoDocumento = filtroParcelasClientePorNumeroDoDocumento;
            _filtroParcelasClientePorCodigoCliente = filtroParcelasClientePorCodigoCliente;
            _filtroParcelasClientePorFilial = filtroParcelasClientePorFilial;
            _filtroParcelasClientePorSaldoPositivo = filtroParcelasClientePorSaldoPositivo;
            _filtroParcelasClientePorBloqueioDePagamento = filtroParcelasClientePorBloqueioDePagamento;
            _todasAsFiliais = todasAsFiliais;
        }

        /// <summary>
        /// Order matters here. The balance check sees every installment of a customer, including
        /// ones the transfer pass later drops, so a customer whose only positive balance is already
        /// in a transfer keeps its other installments.
        /// </summary>
        public List<ParcelaCliente> ObterParcelasComSaldoPositivoParaCliente(params IFiltroParcelaCliente[] filtroDaParcelaClientes)
        {
            List<ParcelaCliente> parcelaCliente = _todasAsParcelasClientes.ObterPor(filtroDaParcelaClientes);
            List<ParcelaCliente> parcelasComSaldoPositivo = FiltraParcelasComSaldoPositivoParaCliente(parcelaCliente);
            return FiltraParcelasJaViculadaTransferenciaParaCliente(parcelasComSaldoPositivo);
        }

        private List<ParcelaCliente> FiltraParcelasJaViculadaTransferenciaParaCliente(List<ParcelaCliente> parcelas)
        {
            List<ParcelaCliente> parcelasTransferencia = new List<ParcelaCliente>();
            // Loads every non-cancelled transfer, then their installment links by transfer Id,
            // once per call and before any grouping.
            List<TransferenciaParaCliente> transferenciasPagamentoCliente = _servicoDeTransferenciaParaCliente.ObterTodasAsTransferenciaNaoCancelada();
            var transferenciaClienteParcelas = _servicoDeTransferenciaParaCliente.ObterTransferenciaClienteParcelasPor(transferenciasPagamentoCliente.Select(c => c.Id).ToList());
            // Grouping by customer limits each comparison to the links of the same customer.
            foreach (var parcela in parcelas.GroupBy(c => c.CodigoCliente))
            {
                var parcelasTransferenciaCliente = transferenciaClienteParcelas.Where(c => c.CodigoCliente == parcela.Key);
                var parcelasDoCliente = parcela.ToList();

                foreach (ParcelaCliente parcelaParaTransferencia in parcelasDoCliente)
                {
                    // An installment is dropped only when a link matches all three of installment
                    // number, internal number and document type. For example, a link with
                    // installment 2 and internal number 100 removes installment 2 of document 100
                    // but not installment 3 of that document.
                    if (parcelasTransferenciaCliente.Any(c => parcelaParaTransferencia.NumeroDaParcela == c.NumeroDaParcela
                                                           && parcelaParaTransferencia.NumeroInterno == c.NumeroInterno
                                                           && parcelaParaTransferencia.CodigoDoTipoDeDocumento == c.CodigoDoTipoDeDocumento))
                        continue;

                    parcelasTransferencia.Add(parcelaParaTransferencia);

                }
            }
            return parcelasTransferencia;
        }

        /// <summary>
        /// Keeps or drops customers as whole groups, with the output grouped by customer in order
        /// of first appearance.
        /// </summary>
        private List<ParcelaCliente> FiltraParcelasComSaldoPositivoParaCliente(List<ParcelaCliente> parcelas)
        {
            var parcelasComSaldoPositivo = new List<ParcelaCliente>();
            foreach (var parcela in parcelas.GroupBy(c => c.CodigoCliente))
            {
                var parcelasDoCliente = parcela.ToList();
                // One positive installment keeps all of that customer's installments, zero or
                // negative ones included. Balances 0 and 50 keep both, while balances 0 and -10
                // keep neither.
                if (parcelasDoCliente.Where(c => c.SaldoParcela > 0).Any())
                    parcelasComSaldoPositivo.AddRange(parcelasDoCliente);
            }
            return parcelasComSaldoPositivo;
        }

        /// <summary>
        /// Passes the filters straight to the repository with no balance, transfer or branch-label
        /// step.
        /// </summary>
        public List<ParcelaCliente> ObterPor(params IFiltroParcelaCliente[] filtroDaParcelaClientes)
        {
            return _todasAsParcelasClientes.ObterPor(filtroDaParcelaClientes);
        }

        /// <summary>
        /// Applies no balance or transfer pass of its own. A positive-balance restriction comes
        /// only from the filter added when FiltrasSaldoPositivo is true.
        /// </summary>
        public List<ParcelaCliente> ObterParcelasComSaldoPositivoParaCliente(FiltrosParcelasCliente filtrosParcelasCliente)
        {
            var filtros = ObterFiltrosDe(filtrosParcelasCliente);
            var parcelasCliente = _todasAsParcelasClientes.ObterPor(filtros);
            PreencherCombos(parcelasCliente, filtrosParcelasCliente.PreencherCombos);
            return parcelasCliente;
        }

        public void PreencherCombos(List<ParcelaCliente> parcelas, bool preencherCombos)
        {
            // Returns without loading branches when there are no installments or labels were not
            // asked for.
            if (!parcelas.Any() || !preencherCombos) return;

            // Branches are loaded once with a null argument and searched per installment. A branch
            // with code 2 and company name X gives the label 2 - X, and an unmatched code gives an
            // empty string.
            var todasAsFiliais = _todasAsFiliais.ObterTodas(null);
            parcelas.ForEach(parcela =>
            {
                var filial = todasAsFiliais.FirstOrDefault(f => f.Codigo == parcela.CodigoDaFilial);
                parcela.FilialCombo = filial != null ? $"{filial.Codigo} - {filial.NomeDaEmpresa}" : string.Empty;
            });
        }

        private IFiltroParcelaCliente[] ObterFiltrosDe(FiltrosParcelasCliente filtrosParcelasCliente)
        {
            var listaFiltros = new List<IFiltroParcelaCliente>();

            // Both date filters are always added, with whatever bounds the criteria hold,
            // including null ones.
            _filtroParcelasClientePorDataLancamento.DataDeInicio = filtrosParcelasCliente.DataLancamentoDe;
            _filtroParcelasClientePorDataLancamento.DataDeTermino = filtrosParcelasCliente.DataLancamentoAte;
            listaFiltros.Add(_filtroParcelasClientePorDataLancamento);

            _filtroParcelasClientePorDataVencimento.DataDeInicio = filtrosParcelasCliente.DataVencimentoDe;
            _filtroParcelasClientePorDataVencimento.DataDeTermino = filtrosParcelasCliente.DataVencimentoAte;
            listaFiltros.Add(_filtroParcelasClientePorDataVencimento);

            if (filtrosParcelasCliente.NumeroDoDocumento > 0)
            {
                _filtroParcelasClientePorNumeroDoDocumento.NumeroDoDocumento = filtrosParcelasCliente.NumeroDoDocumento;
                listaFiltros.Add(_filtroParcelasClientePorNumeroDoDocumento);
            }

            // A null or empty partner code adds no customer filter.
            if (!string.IsNullOrEmpty(filtrosParcelasCliente.CodigoParceiroDeNegocio))
            {
                _filtroParcelasClientePorCodigoCliente.CodigoParceiro = filtrosParcelasCliente.CodigoParceiroDeNegocio;
                listaFiltros.Add(_filtroParcelasClientePorCodigoCliente);
            }

            // A null branch list throws here; an empty one adds no branch filter.
            if (filtrosParcelasCliente.CodigosDaFilial.Any())
            {
                _filtroParcelasClientePorFilial.CodigosDaFilial = filtrosParcelasCliente.CodigosDaFilial;
                listaFiltros.Add(_filtroParcelasClientePorFilial);
            }

            // The two boolean filters are added only when their flag is true, so the value copied
            // into them is always true.
            if (filtrosParcelasCliente.FiltrasSaldoPositivo)
            {
                _filtroParcelasClientePorSaldoPositivo.FiltrasSaldoPositivo = filtrosParcelasCliente.FiltrasSaldoPositivo;
                listaFiltros.Add(_filtroParcelasClientePorSaldoPositivo);
            }

            if (filtrosParcelasCliente.FiltrasBloqueioDePagamento)
            {
                _filtroParcelasClientePorBloqueioDePagamento.FiltrasBloqueioDePagamento = filtrosParcelasCliente.FiltrasBloqueioDePagamento;
                listaFiltros.Add(_filtroParcelasClientePorBloqueioDePagamento);
            }

            return listaFiltros.ToArray();
        }
    }
}
