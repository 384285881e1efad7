/*
 * Fetches remittance lines by turning the fields of a FiltroAdminCreditoRemessaLinha into a list
 * of filter objects and passing them to the ITodasAsAdminCreditoRemessaLinha repository. Each
 * filled-in criterion sets properties on one injected filter instance and adds that instance to
 * the list. For return movements with an emission range, a second query reruns the search with
 * that range applied to payment dates instead. It skips boleto ids already found and appends what
 * it returns. That second step changes the caller's filter object.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    public interface IServicoAdminCreditoRemessaLinha
    {
        List<AdminCreditoRemessaLinha> ObterPor(FiltroAdminCreditoRemessaLinha filtro);
    }

    public class ServicoAdminCreditoRemessaLinha : IServicoAdminCreditoRemessaLinha
    {
        /// <summary>
        /// Repository queried with the built filters; an overload also takes boleto ids that the
        /// results must exclude.
        /// </summary>
        private readonly ITodasAsAdminCreditoRemessaLinha _todasAsAdminCreditoRemessaLinha;
        /// <summary>
        /// Each filter field is one reused instance whose properties ObterListaDeFiltros overwrites
        /// on every call, so values from an earlier call stay set until the same criterion is set
        /// again.
        /// </summary>
        private readonly IFiltraAdminCreditoRemessaLinhaPorEmissao _filtrosPorEmissao;
        private readonly IFiltraAdminCreditoRemessaLinhaPorMeioDePagamento _filtrosPorMeioPagamento;
        private readonly IFiltraAdminCreditoRemessaLinhaPorOperacao _filtrosPorOperacao;
        private readonly IFiltraAdminCreditoRemessaLinhaPorParceiro _filtrosPorParceiro;
        private readonly IFiltraAdminCreditoRemessaLinhaPorVencimento _filtrosPorVencimento;
        private readonly IFiltraAdminCreditoRemessaLinhaPorStatusAdmCredito _filtrosPorStatusAdmCredito;
        private readonly IFiltraAdminCreditoRemessaLinhaPorStatusBoleto _filtrosPorStatusBoleto;
        private readonly IFiltraAdminCreditoRemessaLinhaPorStatusEContasAReceber _filtrosPorStatusEContasAReceber;
        private readonly IFiltraAdminCreditoRemessaLinhaPorPagamento _filtrosPorPagamento;
        private readonly IFiltraAdminCreditoRemessaLinhaPorListaParceiros _filtroPorListaParceiro;
        private readonly IServicoDeParceiro _sevicoDeParceiro;

        public ServicoAdminCreditoRemessaLinha(ITodasAsAdminCreditoRemessaLinha todasAsAdminCreditoRemessaLinha,
            IFiltraAdminCreditoRemessaLinhaPorEmissao filtrosPorEmissao,
            IFiltraAdminCreditoRemessaLinhaPorMeioDePagamento filtrosPorMeioPagamento,
            IFiltraAdminCreditoRemessaLinhaPorOperacao filtrosPorOperacao,
            IFiltraAdminCreditoRemessaLinhaPorParceiro filtrosPorParceiro,
            IFiltraAdminCreditoRemessaLinhaPorVencimento filtrosPorVencimento,
            IFiltraAdminCreditoRemessaLinhaPorStatusAdmCredito filtrosPorStatusAdmCredito,
            IFiltraAdminCreditoRemessaLinhaPorStatusBoleto filtrosPorStatusBoleto,
            IFiltraAdminCreditoRemessaLinhaPorStatusEContasAReceber filtrosPorStatusEContasAReceber,
            IFiltraAdminCreditoRemessaLinhaPorPagamento filtrosPorPagamento, 
            IFiltraAdminCreditoRemessaLinhaPorListaParceiros filtroPorListaParceiro, 
            IServicoDeParceiro sevicoDeParceiro)
        {
            _todasAsAdminCreditoRemessaLinha = todasAsAdminCreditoRemessaLinha;
            _filtrosPorEmissao = filtrosPorEmissao;
            _filtrosPorMeioPagamento = filtrosPorMeioPagamento;
            _filtrosPorOperacao = filtrosPorOperacao;
            _filtrosPorParceiro = filtrosPorParceiro;
            _filtrosPorVencimento = filtrosPorVencimento;
            _filtrosPorStatusAdmCredito = filtrosPorStatusAdmCredito;
            _filtrosPorStatusBoleto = filtrosPorStatusBoleto;
            _filtrosPorStatusEContasAReceber = filtrosPorStatusEContasAReceber;
            _filtrosPorPagamento = filtrosPorPagamento;
            _filtroPorListaParceiro = filtroPorListaParceiro;
            _sevicoDeParceiro = sevicoDeParceiro;
        }

        /// <summary>
        /// filtro must not be null here: the list builder tolerates null, but TipoMovimentoId is
        /// read right after the first query.
        /// </summary>
        public List<AdminCreditoRemessaLinha> ObterPor(FiltroAdminCreditoRemessaLinha filtro)
        {
            var filtros = ObterListaDeFiltros(filtro);
            var lista = _todasAsAdminCreditoRemessaLinha.ObterPor(filtros.ToArray());

            // Example: a return request with emission from the 1st to the 31st first matches lines
            // emitted in that range. It then matches lines paid in that range, excluding boleto
            // ids from the first pass, so a line matching both is returned once.
            if (filtro.TipoMovimentoId == EnumTipoDeMovimentoGenerico.Retorno.To<int>()
                && (filtro.EmissaoFinal.HasValue || filtro.EmissaoInicio.HasValue))
            {
                filtros = ObterNovaListaDeFiltros(filtro);
                // Ids are taken from the first result before the second query, which may return
                // only lines outside this set.
                var listaBoletosNotIn = lista.Select(x => x.BoletoId).ToList();
                lista.AddRange(_todasAsAdminCreditoRemessaLinha.ObterPor(filtros.ToArray(), listaBoletosNotIn));
            }

            return lista;
        }

        /// <summary>
        /// Moves the emission range onto the payment range and clears emission, so the rebuilt list
        /// has a payment filter and no emission filter. This overwrites any payment range the
        /// caller set and leaves filtro modified after ObterPor returns.
        /// </summary>
        private List<IFiltraAdminCreditoRemessaLinha> ObterNovaListaDeFiltros(FiltroAdminCreditoRemessaLinha filtro)
        {
            filtro.PagamentoInicio = filtro.EmissaoInicio;
            filtro.PagamentoFinal = filtro.EmissaoFinal;

            filtro.EmissaoInicio = null;
            filtro.EmissaoFinal = null;

            return ObterListaDeFiltros(filtro);
        }

        /// <summary>
        /// Adds one filter per criterion that has a value; an absent criterion adds nothing, and a
        /// null filtro yields an empty list.
        /// </summary>
        private List<IFiltraAdminCreditoRemessaLinha> ObterListaDeFiltros(FiltroAdminCreditoRemessaLinha filtro)
        {
            var filtros = new List<IFiltraAdminCreditoRemessaLinha>();

            if (filtro == null)
                return filtros;

            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                _filtrosPorParceiro.ParceiroCodigo = filtro.ParceiroCodigo;
                filtros.Add(_filtrosPorParceiro);
            }

            // One open end is enough: a start date with no end still adds the filter, and the
            // missing bound is passed as null.
            if (filtro.VencimentoInicio.HasValue || filtro.VencimentoFinal.HasValue)
            {
                _filtrosPorVencimento.DataDeInicio = filtro.VencimentoInicio;
                _filtrosPorVencimento.DataDeTermino = filtro.VencimentoFinal;
                filtros.Add(_filtrosPorVencimento);
            }

            if (filtro.EmissaoInicio.HasValue || filtro.EmissaoFinal.HasValue)
            {
                _filtrosPorEmissao.DataDeInicio = filtro.EmissaoInicio;
                _filtrosPorEmissao.DataDeTermino = filtro.EmissaoFinal;
                filtros.Add(_filtrosPorEmissao);
            }

            if (filtro.PagamentoInicio.HasValue || filtro.PagamentoFinal.HasValue)
            {
                _filtrosPorPagamento.DataDeInicio = filtro.PagamentoInicio;
                _filtrosPorPagamento.DataDeTermino = filtro.PagamentoFinal;
                filtros.Add(_filtrosPorPagamento);
            }

            if (!string.IsNullOrEmpty(filtro.MeioDePagamento))
            {
                _filtrosPorMeioPagamento.MeioDePagamento = filtro.MeioDePagamento;
                filtros.Add(_filtrosPorMeioPagamento);
            }

            // OperacaoId, StatusAdmEnum and StatusBoletoEnum are enumerated with Any, so each must
            // be a non-null collection.
            if (filtro.OperacaoId.Any())
            {
                _filtrosPorOperacao.OperacaoId = filtro.OperacaoId;
                filtros.Add(_filtrosPorOperacao);
            }
                
            if (filtro.StatusAdmEnum.Any())
            {
                _filtrosPorStatusAdmCredito.StatusEnum = filtro.StatusAdmEnum;
                filtros.Add(_filtrosPorStatusAdmCredito);
            }

            // Return movements are always limited to the codes of partners found with PessoaJurica
            // set. This costs one partner-service call each time the list is built, which is twice
            // per ObterPor when the second query runs.
            if (filtro.TipoMovimentoId == EnumTipoDeMovimentoGenerico.Retorno.To<int>())
            {
                var parceiros = _sevicoDeParceiro.ObterPor(new FiltroParceiro { PessoaJurica = true });
                var parceirosCodigo = parceiros.Select(x => x.ParceiroCodigo).ToList();

                _filtroPorListaParceiro.ParceirosCodigo = parceirosCodigo;
                filtros.Add(_filtroPorListaParceiro);
            }

            if (filtro.StatusBoletoEnum.Any())
            {
                // The boleto statuses go to exactly one of two filters: movement type 3 uses the
                // EContasAReceber status filter, and every other type uses the plain boleto status
                // filter.
                switch (filtro.TipoMovimentoId)
                {
                    case 3:
                        _filtrosPorStatusEContasAReceber.BoletoStatus = filtro.StatusBoletoEnum;
                        filtros.Add(_filtrosPorStatusEContasAReceber);
                        break;
                    default:
                        _filtrosPorStatusBoleto.BoletoStatus = filtro.StatusBoletoEnum;
                        filtros.Add(_filtrosPorStatusBoleto);
                        break;
                }
            }
            
            return filtros;
        }
    }
}
