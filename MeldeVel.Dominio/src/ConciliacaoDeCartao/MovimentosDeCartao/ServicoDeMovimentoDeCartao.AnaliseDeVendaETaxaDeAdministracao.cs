/*
 * Builds a sales-analysis report of card movements, then posts or reverses the administration-fee
 * ledger entries made from its rows. ObterRelatorioAnaliseDeVenda narrows movements with filter
 * objects set up by ObterListaDeFiltros and groups them by consolidator, date, operator, contract,
 * branch, product and fee-entry id. The generation method turns those rows into one balanced entry
 * per sale date and stamps that entry's id onto each underlying movement. The cancellation method
 * cancels the entry and resets the stamp to 0, which makes the movements show up again as open
 * rows. The last two methods save manual edits to movement values and observations.
 */
using FluentValidation.Results;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Returns one row per group of movements, with gross, discount and net sums. Whether a row
        /// is open or processed depends only on LancamentoContabilDeTaxaId, not on the movement's
        /// own status.
        /// </summary>
        public List<RelatorioAnaliseDeVenda> ObterRelatorioAnaliseDeVenda(FiltroMovimentoDeCartao filtro)
        {
            List<IFiltraMovimentoDeCartao> FiltroEnomera = ObterListaDeFiltros(filtro);
            FiltroEnomera.Remove(_filtraMovimentoDeCartaoPorStatus);

            // Consolidators in this list group their rows by Produto; every other consolidator
            // groups by Bandeira, which is then reported in the Produto column.
            var consolidadoresComTaxaAdmin = new List<String>() { "002", "011" };
            var tiposDeMovimentosDeVendas = new List<TipoDeMovimentoCartaoEnum>() { TipoDeMovimentoCartaoEnum.VendaCredito, TipoDeMovimentoCartaoEnum.VendaDebito };
            var movimentos = ObterPor(FiltroEnomera.ToArray());
            // If StatusIds contains Aberto, only movements with no fee entry (id <= 0) are kept,
            // even when Processado is also requested. Otherwise only movements already stamped
            // with an entry id (> 0) are kept.
            movimentos = filtro.StatusIds.Contains((int)StatusDoMovimentoDeCartaoEnum.Aberto) ? movimentos.Where(x => x.LancamentoContabilDeTaxaId <= 0).ToList() : movimentos.Where(x => x.LancamentoContabilDeTaxaId > 0).ToList();
            var movimentosPorConsolidadores = movimentos.GroupBy(x =>
            new { x.ConsolidadorCodigo });

            var relatoriosAnaliseVenda = new List<RelatorioAnaliseDeVenda>();
            List<MovimentoDeCartao> movimentosFiltrados;

            foreach (var relatorios in movimentosPorConsolidadores)
            {
                // By default only credit and debit sales count. The switch below widens or narrows
                // this for specific consolidator codes.
                movimentosFiltrados = relatorios.Where(m => tiposDeMovimentosDeVendas.Contains(m.TipoDeMovimentoEnum)).ToList();

                switch (relatorios.Key.ConsolidadorCodigo)
                {
                    // Code "011" also takes in both debit and credit settlements.
                    case "011":
                        movimentosFiltrados = relatorios.Where(m => tiposDeMovimentosDeVendas.Contains(m.TipoDeMovimentoEnum) ||
                        m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.LiquidacaoDebito || m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.LiquidacaoCredito).ToList();
                        break;

                    // Codes "001" and "009" take in debit settlements but not credit settlements.
                    case "001":
                    case "009":
                        movimentosFiltrados = relatorios.Where(m => tiposDeMovimentosDeVendas.Contains(m.TipoDeMovimentoEnum) ||
                                              m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.LiquidacaoDebito).ToList();
                        break;

                    // Code "007" drops debit sales entirely and keeps credit sales plus debit
                    // settlements.
                    case "007":
                        movimentosFiltrados = relatorios.Where(m => m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaCredito ||
                                              m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.LiquidacaoDebito).ToList();
                        break;
                }

                // Both keys name the product member Produto, so the loop below reads
                // relatorio.Key.Produto either way. LancamentoContabilDeTaxaId is part of the key,
                // so movements posted under different fee entries never share a row.
                var rel = consolidadoresComTaxaAdmin.Contains(relatorios.Key.ConsolidadorCodigo) ?
                          movimentosFiltrados.GroupBy(m => new { m.Status, m.DataDaTransacao, m.Operadora, m.ContratoCodigo, m.FilialId, m.Produto, m.LancamentoContabilDeTaxaId }) :
                          movimentosFiltrados.GroupBy(m => new { m.Status, m.DataDaTransacao, m.Operadora, m.ContratoCodigo, m.FilialId, Produto = m.Bandeira, m.LancamentoContabilDeTaxaId });

                foreach (var relatorio in rel)
                {
                    RelatorioAnaliseDeVenda relAnaliseVenda = new RelatorioAnaliseDeVenda()
                    {
                        Status = relatorio.Key.Status,
                        ContratoCodigo = relatorio.Key.ContratoCodigo,
                        DataDaVenda = relatorio.Key.DataDaTransacao,
                        ConsolidadorCodigo = relatorios.Key.ConsolidadorCodigo,
                        Operadora = relatorio.Key.Operadora,
                        Produto = relatorio.Key.Produto.ToUpper(),
                        FilialCodigo = relatorio.Key.FilialId,
                        ValorBruto = relatorio.Sum(x => x.ValorDaParcela + x.TaxaDeAdministracao),
                        Desconto = relatorio.Sum(x => x.TaxaDeAdministracao),
                        ValorLiquido = relatorio.Sum(x => x.ValorDaParcela),
                        Movimentos = relatorio.ToList(),
                        LancamentoContabilDeTaxaId = relatorio.Key.LancamentoContabilDeTaxaId
                    };

                    relatoriosAnaliseVenda.Add(relAnaliseVenda);
                }
            }

            return relatoriosAnaliseVenda;

        }

        /// <summary>
        /// Rows are grouped by DataDaVenda, and each date becomes one ledger entry. For every row,
        /// that entry gets a debit line on the contract's commission account and a matching credit
        /// line on the provision account, so each date's entry balances.
        /// </summary>
        public void ProcessarGeracaoDeLancamentoContabilDeTaxaAdministracaoDeVenda(List<RelatorioAnaliseDeVenda> relatoriosAnaliseVenda, Action<String> progresso)
        {
            // Despite the variable name, this holds the distinct ContratoCodigo values. Contracts
            // and their products are loaded once for all dates.
            var contratoIds = relatoriosAnaliseVenda.GroupBy(x => x.ContratoCodigo).Select(c => c.Key).ToList();
            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(contratoIds.ToArray());
            var produtos = _servicoDeContratoDeCartaoDeCredito.ObterProdutosPor(contratoIds);
            var movimentosDiaPorData = relatoriosAnaliseVenda.GroupBy(g => new { g.DataDaVenda }).ToList();
            var movimentos = new List<MovimentoDeCartao>();
            foreach (var relatoriosPorData in movimentosDiaPorData)
            {
                // The list is reused across dates, so it is cleared so that only this date's
                // movements get the new entry id.
                movimentos.Clear();
                // Due, posting and reference dates are all set to the sale date of the group.
                var lancamentoContabil = new LancamentoContabil()
                {
                    DataVencimento = relatoriosPorData.Key.DataDaVenda,
                    DataLancamento = relatoriosPorData.Key.DataDaVenda,
                    DataReferencia = relatoriosPorData.Key.DataDaVenda
                };

                foreach (var movimento in relatoriosPorData)
                {
                    // When no contract matches, contrato is null, and through the ?. operators
                    // both account numbers below come out null.
                    var contrato = contratos.FirstOrDefault(x => x.Codigo == movimento.ContratoCodigo);
                    // Operadora is expected as "code - name"; a value without a hyphen makes partesDaOperadora[1]
                    // throw.
                    var partesDaOperadora = movimento.Operadora.Split('-');
                    var operadora = partesDaOperadora[1].Trim().ToUpper();

                    // A product like "X - Name" yields "NAME" for the history text and "X" as
                    // produtoCodigo. A value with no hyphen uses the whole trimmed value for both.
                    var partesDoProduto = movimento.Produto.Split('-');
                    var produto = partesDoProduto.Length > 1 ? partesDoProduto[1].Trim().ToUpper() : partesDoProduto[0].Trim().ToUpper();
                    var historico = operadora + " - " + produto;
                    // Truncating to 37 and then appending " - TAXA ADMIN" (13 characters) adds up
                    // to exactly the 50-character limit.
                    historico = (historico.MaxLength(37) + " - TAXA ADMIN").MaxLength(50);
                    var desconto = movimento.Desconto;
                    var produtoCodigo = partesDoProduto[0].Trim().ToUpper();

                    var produtoContrato = produtos.FirstOrDefault(p => p.Codigo == produtoCodigo && p.CodigoDoContrato == contrato?.Codigo);
                    var contaContabilComissao = contrato?.ContaContabilComissao;
                    // The provision account comes from the contract when no product matches, when
                    // the contract's OrigemContaEnum is Contrato, or when the product's
                    // ContaDeProvisao is empty. Only otherwise does the product's own account win.
                    var contaContabilProvisao = (produtoContrato != null) ? ((contrato?.OrigemContaEnum == OrigemContaContabilCartaoEnum.Contrato) ?
                                                contrato?.ContaContabilProvisao :
                                                    string.IsNullOrEmpty(produtoContrato.ContaDeProvisao) ? contrato?.ContaContabilProvisao : produtoContrato.ContaDeProvisao) : contrato?.ContaContabilProvisao;

                    var LancamentoContabilLinha = new LancamentoContabilLinha()
                    {
                        ContaContabil = contaContabilComissao,
                        FilialId = movimento.FilialCodigo,
                        DataLancamento = lancamentoContabil.DataLancamento,
                        Historico = historico,
                        ValorDebito = desconto,
                        ValorCredito = 0
                    };
                    lancamentoContabil.Linhas.Add(LancamentoContabilLinha);

                    var lancamentoContabilLinha = new LancamentoContabilLinha()
                    {
                        ContaContabil = contaContabilProvisao,
                        FilialId = movimento.FilialCodigo,
                        DataLancamento = lancamentoContabil.DataLancamento,
                        Historico = historico,
                        ValorDebito = 0,
                        ValorCredito = desconto
                    };
                    lancamentoContabil.Linhas.Add(lancamentoContabilLinha);
                    // The underlying movements are collected so they can be stamped with the entry
                    // id once it exists.
                    movimentos.AddRange(movimento.Movimentos);
                }

                if (lancamentoContabil.Linhas.Any() == false)
                    continue;
                var mensagem = $"Gerando LCMs das Taxas de Administação de venda de cartão na data [{relatoriosPorData.Key.DataDaVenda:dd/MM/yyyy}] ";
                progresso?.Invoke(mensagem);
                // The ids are stamped in batches of 5000, and pageNumber works as an offset
                // advanced by each batch's size. For example, 12000 ids go out as 5000, 5000 and
                // 2000.
                var ids = movimentos.Select(m => m.Id).ToList();
                const int pageSize = 5000;
                int pageNumber = 0;

                // Each date gets its own transaction scope. The entry insert and all id stamps
                // happen inside it, and Complete is reached only after all of them return.
                using (var ct = _controleDeTransacao.Crie())
                {
                    // The id returned by the insert is what links the movements to this entry, and
                    // the cancellation method later looks it up.
                    int transacaoId = _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabil);

                    while (pageNumber < ids.Count)
                    {
                        var retornarIdsPaginados = ids.Skip(pageNumber).Take(pageSize).ToList();
                        _todosMovimentoDeCartao.AtualizarLcmTaxa(retornarIdsPaginados, transacaoId);
                        pageNumber += retornarIdsPaginados.Count();
                    }

                    mensagem = $"Lançamento contábil [{transacaoId}] das Taxas de Administação de venda de cartão na data [{relatoriosPorData.Key.DataDaVenda:dd/MM/yyyy}], realizado com sucesso!";
                    progresso?.Invoke(mensagem);

                    ct.Complete();
                }

            }
        }

        /// <summary>
        /// The filter objects are fields of the service, so each call overwrites their properties
        /// before adding them to the list. Optional criteria are added only when set, while the
        /// three date-range filters and the automatic-reconciliation filter are always included.
        /// </summary>
        private List<IFiltraMovimentoDeCartao> ObterListaDeFiltros(FiltroMovimentoDeCartao filtro)
        {
            var listaDefiltros = new List<IFiltraMovimentoDeCartao>();

            if (!string.IsNullOrEmpty(filtro.ConsolidadorCodigo))
            {
                _filtraMovimentoDeCartaoPorConsolidador.ConsolidadorCodigo = filtro.ConsolidadorCodigo;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorConsolidador);
            }

            if (filtro.ContratoIds.Any())
            {
                _filtraMovimentoDeCartaoPorContrato.ContratoIds = filtro.ContratoIds;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorContrato);
            }

            if (filtro.DepositoIds.Any())
            {
                _filtraMovimentoDeCartaoPorDepositoId.DepositosIds = filtro.DepositoIds;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorDepositoId);
            }

            if (filtro.FilialIds.Any())
            {
                _filtraMovimentoDeCartaoPorFilial.FilialIds = filtro.FilialIds;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorFilial);
            }

            if (filtro.ImportacaoLinhaIds.Any())
            {
                _filtraMovimentoDeCartaoPorImportacaoLinhaId.ImportacaoLinhaIds = filtro.ImportacaoLinhaIds;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorImportacaoLinhaId);
            }

            if (filtro.LancamentoContabilIds.Any())
            {
                _filtraMovimentoDeCartaoPorLancamentoContabilId.LancamentoContabilIds = filtro.LancamentoContabilIds;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorLancamentoContabilId);
            }

            if (!string.IsNullOrEmpty(filtro.Operadora))
            {
                _filtraMovimentoDeCartaoPorOperadora.Operadora = filtro.Operadora;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorOperadora);
            }

            // Origem is compared against the Nenhum value of TipoDeConciliacao; any other value
            // adds the origin filter.
            if (filtro.Origem != (int)MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoDeConciliacao.Nenhum)
            {
                _filtraMovimentoDeCartaoPorOrigem.Origem = filtro.Origem;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorOrigem);
            }

            if (filtro.StatusIds.Any())
            {
                // Both flags are derived from the same StatusIds list, so asking for both statuses
                // sets both flags to true.
                _filtraMovimentoDeCartaoPorStatus.Aberto = filtro.StatusIds.Contains((int)StatusDoMovimentoDeCartaoEnum.Aberto);
                _filtraMovimentoDeCartaoPorStatus.Processado = filtro.StatusIds.Contains((int)StatusDoMovimentoDeCartaoEnum.Processado);
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorStatus);
            }

            if (filtro.TipoDeMovimentos.Any())
            {
                _filtraMovimentoDeCartaoPorTipoDeMovimento.TipoDeMovimentos = filtro.TipoDeMovimentos;
                listaDefiltros.Add(_filtraMovimentoDeCartaoPorTipoDeMovimento);
            }

            _filtraMovimentoDeCartaoPorDataDaTransacao.DataDeInicio = filtro.DataTransacaoInicio;
            _filtraMovimentoDeCartaoPorDataDaTransacao.DataDeTermino = filtro.DataTransacaoTermino;
            listaDefiltros.Add(_filtraMovimentoDeCartaoPorDataDaTransacao);

            _filtraMovimentoDeCartaoPorDataDeDebitoCredito.DataDeInicio = filtro.DataDebitoCreditoInicio;
            _filtraMovimentoDeCartaoPorDataDeDebitoCredito.DataDeTermino = filtro.DataDebitoCreditoTermino;
            listaDefiltros.Add(_filtraMovimentoDeCartaoPorDataDeDebitoCredito);

            _filtraMovimentoDeCartaoPorDataDeVencimento.DataDeInicio = filtro.DataVencimentoInicio;
            _filtraMovimentoDeCartaoPorDataDeVencimento.DataDeTermino = filtro.DataVencimentoTermino;
            listaDefiltros.Add(_filtraMovimentoDeCartaoPorDataDeVencimento);

            _filtraMovimentoDeCartaoPorServicoConciliacaoAutomatica.ProcessoConciliacaoServicoEnum = filtro.ProcessoConciliacaoServicoEnum;
            listaDefiltros.Add(_filtraMovimentoDeCartaoPorServicoConciliacaoAutomatica);

            return listaDefiltros;
        }

        /// <summary>
        /// Each distinct fee-entry id on the rows is cancelled in its own transaction, and its
        /// movements are reset to 0. Resetting to 0 satisfies the &lt;= 0 test in
        /// ObterRelatorioAnaliseDeVenda, so those movements come back as open rows.
        /// </summary>
        public void ProcessarCancelamentoDeLancamentoContabilDeTaxaAdministracaoDeVenda(List<RelatorioAnaliseDeVenda> relatoriosAnaliseVenda, Action<String> progresso)
        {

            var lancamentosId = relatoriosAnaliseVenda.GroupBy(x => x.LancamentoContabilDeTaxaId).Select(x => x.Key).ToList();
            _filtraMovimentoDeCartaoPorLancamentoContabilIdTaxa.LancamentoContabilTaxaIds = lancamentosId;
            var listaDefiltros = new List<IFiltraMovimentoDeCartao>() { _filtraMovimentoDeCartaoPorLancamentoContabilIdTaxa };
            // All movements for every entry id are loaded with a single query and then split per
            // id inside the loop.
            var movimentosList = _todosMovimentoDeCartao.ObterPor(listaDefiltros.ToArray());
            foreach (var lancamentoId in lancamentosId)
            {
                // Only TransacaoId is set, so that id is all the cancellation call receives.
                var lancamentoContabil = new LancamentoContabil() { TransacaoId = lancamentoId };
                var movimentos = movimentosList.Where(x => x.LancamentoContabilDeTaxaId == lancamentoId).ToList();
                var mensagem = $"Cancelando o Lançamento contábil Nº {lancamentoId} ";
                progresso?.Invoke(mensagem);

                var ids = movimentos.Select(m => m.Id).ToList();
                const int pageSize = 5000;
                int pageNumber = 0;

                using (var ct = _controleDeTransacao.Crie())
                {
                    _todosOsLancamentoContabilDoSap.Cancelar(lancamentoContabil);

                    // Same offset-based 5000-id batching as in generation, except the stamp
                    // written is 0.
                    while (pageNumber < ids.Count)
                    {
                        var retornarIdsPaginados = ids.Skip(pageNumber).Take(pageSize).ToList();
                        _todosMovimentoDeCartao.AtualizarLcmTaxa(retornarIdsPaginados, 0);
                        pageNumber += retornarIdsPaginados.Count();
                    }

                    ct.Complete();
                }

                // The success message is sent only after the transaction scope has been disposed.
                mensagem = $"Lançamento contábil Nº [{lancamentoId}] cancelado com sucesso!";
                progresso?.Invoke(mensagem);
            }
        }

        /// <summary>
        /// Marks every movement as manually changed by the connected user. ValorDaParcela is
        /// replaced by ValorLiquidoVenda only when that value lies strictly between 0 and the
        /// parcel: a parcel of 100 with a sale net of 97 becomes 97, while a sale net of 0 or 105
        /// leaves it at 100.
        /// </summary>
        public void AtuazarValoresDosMovimentos(List<MovimentoDeCartao> movimentos)
        {
            var pageNumber = 0;
            var pageSize = 1000;
            movimentos.ForEach(m => 
            {
                m.AlteracaoManual = true;
                m.UsuarioAlteracaoManual = _usuarioConectado.UserName;
                if (m.ValorLiquidoVenda < m.ValorDaParcela && m.ValorLiquidoVenda > 0)
                {
                    m.ValorDaParcela = m.ValorLiquidoVenda;
                }
            });
            // All in-memory edits are made before anything is saved. The movements are then saved
            // in batches of 1000, each batch in its own transaction scope, so a 2500-item list
            // takes three scopes.
            while (pageNumber < movimentos.Count)
            {
                var retornarMovimentosPaginados = movimentos.Skip(pageNumber).Take(pageSize).ToList();
                using (var ct = _controleDeTransacao.Crie())
                {
                    _todosMovimentoDeCartao.Atualizar(retornarMovimentosPaginados);
                    ct.Complete();
                }
                pageNumber += retornarMovimentosPaginados.Count;
            }
        }
        /// <summary>
        /// Sets the same observation on every movement and saves them in one Atualizar call,
        /// without creating a transaction scope here.
        /// </summary>
        public void AtuazarObservacaoDosMovimentos(List<MovimentoDeCartao> movimentos, String observacao)
        {
            movimentos.ForEach(c => c.ObservacaoMovimento = observacao);
            _todosMovimentoDeCartao.Atualizar(movimentos);
        }
    }
}
