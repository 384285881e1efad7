/*
 * Turns installments into payment previews (Boleto objects) in bulk, either as barcode boleto
 * payments or as payment orders held at disposal, and then records previously built previews one
 * by one. Both preview methods follow the same path: load default branch contracts when asked,
 * drop installments the contract's branch restriction excludes, read the bank configuration for
 * the contract's bank, group the installments, and let a per-group helper append to one shared
 * result list. The boleto path also loads supplier contacts once and may swap the paying
 * beneficiary per group.
 */
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Parceiros;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        public List<Boleto> ObterListaDePrevisaoPorBoletoEmLote(List<Parcela> parcelas, ParametroParaBoletoEmLote parametroParaBoletoEmLote)
        {
            // Reloads the payment parameters into the class field on every call, before the null
            // check, so it runs even when the method then returns null.
            _parametrosPagamento = _todosOsParametros.Obter();

            List<Boleto> listaDePrevisaoDePagamento = new List<Boleto>();

            // A null parameter yields null, not an empty list, so callers must check for it.
            if (parametroParaBoletoEmLote is null)
                return null;

            // Distinct branch codes, taken from all installments before any branch filtering, so
            // default contracts may be loaded for branches that are later dropped.
            List<int> filiaisIds = parcelas.GroupBy(x => x.CodigoDaFilial).Select(x => x.Key).ToList();

            List<ContratoBancarioDePagamento> contratosPadroesDasFiliais = ObterContratosPadroesDasFiliais(filiaisIds, parametroParaBoletoEmLote.PagarNoContratoPadraoDaFilial);

            // Keeps installments of the contract's own branch, branch 0, or any branch in the
            // contract's list; e.g. contract branch 5 with list {7} keeps branches 5, 0 and 7 and
            // drops 9. If nothing is left, the whole batch fails with an exception.
            if (parametroParaBoletoEmLote.Contrato.RestringirFilial)
            {
                List<int> filiaisContratoIds = parametroParaBoletoEmLote.Contrato.Filiais.Select(c => c.FilialId).ToList();
                parcelas = parcelas.Where(p => (p.CodigoDaFilial == parametroParaBoletoEmLote.Contrato.CodigoDaFilial || p.CodigoDaFilial == 0m) || filiaisContratoIds.Contains(p.CodigoDaFilial)).ToList();

                if (!parcelas.Any())
                    throw new Exception("Não é possível provisionar pagamento quando a filial do documento de origem é diferente da filial do contrato!");
            }
            ContratoBancarioDePagamento contratoBancarioDePagamento = parametroParaBoletoEmLote.Contrato;

            ConfiguracaoDeBanco configuracaoDeBanco = _todasAsConfiguracaoesDeBancos.ObterPor(contratoBancarioDePagamento.CodigoDoBanco);

            // Distinct supplier codes, so contacts are fetched in one query instead of once per
            // group.
            List<string> fornecedores = parcelas.GroupBy(p => p.CodigoFornecedor)
                .Select(p => p.Key).ToList();

            List<ParceiroContato> todosParceiroContato = _todosOsParceiroContato.ObterTodosPor(fornecedores, true, null);

            // Only installments with a non-blank barcode or digitable line enter here. They are
            // grouped by the untrimmed barcode, digitable line and supplier together, so two
            // installments sharing all three become one preview.
            foreach (var grupoPorCodigoDeBarras in parcelas.Where(p =>
                !string.IsNullOrEmpty(p.CodigoDeBarras?.Trim()) || !string.IsNullOrEmpty(p.LinhaDigitavel?.Trim()))
                .GroupBy(x => new { x.CodigoDeBarras, x.LinhaDigitavel, x.CodigoFornecedor }))
            {
                List<Parcela> parcelasAgrupadasPorCodigoDeBarra = grupoPorCodigoDeBarras.ToList();

                // Null when the supplier has no loaded contact; that null is passed on as is.
                ParceiroContato parceiroContatoDoPagamento = todosParceiroContato.FirstOrDefault(x => x.ParceiroCodigo == grupoPorCodigoDeBarras.Key.CodigoFornecedor);

                // Passed by ref because the helper may replace the contact with another one from
                // the same loaded list.
                TrocarBeneficiarioPagamentoPorBeneficiarioNotaSeNecessario(parcelasAgrupadasPorCodigoDeBarra, ref parceiroContatoDoPagamento, todosParceiroContato, grupoPorCodigoDeBarras.Key.CodigoFornecedor);

                ObterPrevisaoDePagamentoBoletoAgrupamentoDeParcela(parcelasAgrupadasPorCodigoDeBarra, parametroParaBoletoEmLote,
                    contratoBancarioDePagamento, listaDePrevisaoDePagamento, parceiroContatoDoPagamento, configuracaoDeBanco, contratosPadroesDasFiliais);
            }

            // Installments with neither a barcode nor a digitable line are never grouped: each one
            // gets its own preview.
            foreach (var parcela in parcelas.Where(p => string.IsNullOrEmpty(p.CodigoDeBarras?.Trim()) && string.IsNullOrEmpty(p.LinhaDigitavel?.Trim())))
            {
                List<Parcela> parcelasAgrupadasPorCodigoDeBarra = new List<Parcela>
                {
                    parcela
                };

                ParceiroContato parceiroContatoDoPagamento = todosParceiroContato.FirstOrDefault(x => x.ParceiroCodigo == parcela.CodigoFornecedor);

                TrocarBeneficiarioPagamentoPorBeneficiarioNotaSeNecessario(parcelasAgrupadasPorCodigoDeBarra, ref parceiroContatoDoPagamento, todosParceiroContato, parcela.CodigoFornecedor);

                ObterPrevisaoDePagamentoBoletoAgrupamentoDeParcela(parcelasAgrupadasPorCodigoDeBarra, parametroParaBoletoEmLote
                    , contratoBancarioDePagamento, listaDePrevisaoDePagamento, parceiroContatoDoPagamento, configuracaoDeBanco, contratosPadroesDasFiliais);
            }

            // The collected previews pass through a partner-credit validation step before being
            // returned.
            return PreencherValidacaoParceiroNegocioComCredito(listaDePrevisaoDePagamento);
        }

        /// <summary>
        /// Returns an empty list when the flag is off; otherwise it writes the branch codes into
        /// the injected filter field, which keeps them after the call, queries contracts through it
        /// and keeps only those marked as a branch default.
        /// </summary>
        private List<ContratoBancarioDePagamento> ObterContratosPadroesDasFiliais(List<int> filiaisIds, bool pagarNoContratoPadraoDaFilial)
        {
            List<ContratoBancarioDePagamento> contratosPadroesDasFiliais = new List<ContratoBancarioDePagamento>();

            if (!pagarNoContratoPadraoDaFilial)
                return contratosPadroesDasFiliais;

            _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = filiaisIds;

            contratosPadroesDasFiliais = _servicoDoContrato.ObterPor(new IFiltraContratoBancarioDePagamento[] { _filtraContratoBancarioDePagamentoPorFilial }, true)
                .Where(x => x.ContratoPadraoDaFilial).ToList();

            return contratosPadroesDasFiliais;
        }

        /// <summary>
        /// Same filtering steps as the boleto path, but it does not reload payment parameters, load
        /// contacts or run the partner-credit step on its result.
        /// </summary>
        public List<Boleto> ObterListaDePrevisaoPorOrdemDePagamentoADisposicaoEmLote(List<Parcela> parcelas, ParametroDaOrdemDePagamentoADisposicao parametroDaOrdemDePagamentoADisposicao)
        {
            List<Boleto> listaDePrevisaoDePagamento = new List<Boleto>();

            if (parametroDaOrdemDePagamentoADisposicao is null)
                return null;

            List<int> filiaisIds = parcelas.GroupBy(x => x.CodigoDaFilial).Select(x => x.Key).ToList();

            List<ContratoBancarioDePagamento> contratosPadroesDasFiliais = ObterContratosPadroesDasFiliais(filiaisIds, parametroDaOrdemDePagamentoADisposicao.PagarNoContratoPadraoDaFilial);

            if (parametroDaOrdemDePagamentoADisposicao.Contrato.RestringirFilial)
            {
                List<int> filiaisContratoIds = parametroDaOrdemDePagamentoADisposicao.Contrato.Filiais.Select(c => c.FilialId).ToList();
                parcelas = parcelas.Where(p => (p.CodigoDaFilial == parametroDaOrdemDePagamentoADisposicao.Contrato.CodigoDaFilial || p.CodigoDaFilial == 0m) || filiaisContratoIds.Contains(p.CodigoDaFilial)).ToList();

                if (!parcelas.Any())
                    throw new Exception("Não é possível provisionar pagamento quando a filial do documento de origem é diferente da filial do contrato!");
            }
            ContratoBancarioDePagamento contratoBancarioDePagamento = parametroDaOrdemDePagamentoADisposicao.Contrato;

            ConfiguracaoDeBanco configuracaoDeBanco = _todasAsConfiguracaoesDeBancos.ObterPor(contratoBancarioDePagamento.CodigoDoBanco);

            // With grouping on, each supplier gets one call covering all its installments; with it
            // off, each installment gets its own call.
            if (parametroDaOrdemDePagamentoADisposicao.AgrupaPorParceiro)
            {
                foreach (var grupoFornecedor in parcelas.GroupBy(p => p.CodigoFornecedor))
                {
                    // Filters the list again by the supplier key, which yields the same
                    // installments as the group itself.
                    List<Parcela> parcelasDoFornecedor = parcelas.Where(p => p.CodigoFornecedor == grupoFornecedor.Key).ToList();

                    ObterOrdemDePagamentoPorAgrupamentoDeParcela(parcelasDoFornecedor, parametroDaOrdemDePagamentoADisposicao, contratoBancarioDePagamento,
                        listaDePrevisaoDePagamento, configuracaoDeBanco, contratosPadroesDasFiliais);
                }
            }
            else
            {
                foreach (var parcela in parcelas)
                {
                    List<Parcela> parcelasAgrupadasPorCodigoDeBarra = new List<Parcela>
                    {
                        parcela
                    };

                    ObterOrdemDePagamentoPorAgrupamentoDeParcela(parcelasAgrupadasPorCodigoDeBarra, parametroDaOrdemDePagamentoADisposicao, contratoBancarioDePagamento,
                        listaDePrevisaoDePagamento, configuracaoDeBanco, contratosPadroesDasFiliais);
                }
            }

            return listaDePrevisaoDePagamento;
        }

        /// <summary>
        /// Records each preview independently, so one failure does not stop the batch.
        /// </summary>
        public List<Parcela> GeraOrdemDePagamentoADisposicaoEmLote(List<Boleto> listaDePrevisaoDePagamento, Action<int> acaoProgresso = null)
        {
            List<Parcela> parcelasComErroAoAssumirControle = new List<Parcela>();
            var progresso = 0;
            foreach (Boleto boleto in listaDePrevisaoDePagamento)
            {
                try
                {
                    Incluir(boleto);
                }
                catch (Exception ex)
                {
                    // Writes the error text, without its "Validation failed:" prefix, into each
                    // installment of the failed preview.
                    boleto.Parcelas.ForEach(c => c.Observacao = ex.Message.Replace("Validation failed:", "").Trim());

                    parcelasComErroAoAssumirControle.AddRange(boleto.Parcelas);
                }
                // Reports progress after each preview, success or failure, starting at 0 because
                // of the postfix increment.
                acaoProgresso?.Invoke(progresso++);
            }
            // Only installments whose preview failed are returned; an empty list means every
            // preview was recorded.
            return parcelasComErroAoAssumirControle;
        }
    }
}
