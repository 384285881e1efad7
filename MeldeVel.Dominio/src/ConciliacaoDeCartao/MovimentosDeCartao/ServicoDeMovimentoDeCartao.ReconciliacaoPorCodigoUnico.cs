/*
 * Validates and reconciles imported card movements for one consolidator, changing the movement
 * objects in place. ReconciliarMovimentoComErro flags duplicated codes, repeated movement types
 * and blank identifiers through Observacoes. It then builds CodigoUnico from the receipt and NSU
 * patterns and returns the movements the grouping checks left alone. ReconciliarMovimentos groups
 * contract-linked movements by contract, asks the contract service for a match using a filter
 * built from their receipts, parcels, dates and branches, and calls Conciliar on each one. The two
 * QuandoReconciliar methods load the consolidator's adjustment reasons and copy accounting
 * accounts onto movements reconciled without problems.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Texto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Runs the grouping checks over the whole input first, then the blank-code and pattern
        /// checks over the movements that survive them. The returned list is fixed before the
        /// per-movement loop, so movements flagged in that loop are still returned and carry their
        /// problem only in Observacoes. movimentoComErro is local and never leaves the method.
        /// </summary>
        public List<MovimentoDeCartao> ReconciliarMovimentoComErro(ConsolidadorDeCartao consolidador, List<MovimentoDeCartao> movimentos)
        {
            // Only movements whose AgrupadorNaBaixa is Contrato or Tid take part in the
            // movement-type checks and the blank-code check below. The duplicate-code check right
            // after ignores this list and looks at every movement.
            var listaDeAgrupamentoNaBaixa = new List<TipoAgrupadorNaBaixaEnum>();
            listaDeAgrupamentoNaBaixa.Add(TipoAgrupadorNaBaixaEnum.Contrato);
            listaDeAgrupamentoNaBaixa.Add(TipoAgrupadorNaBaixaEnum.Tid);

            var movimentoComErro = new List<MovimentoDeCartao>();
            var movimentoParaReconciliar = new List<MovimentoDeCartao>();

            // Chosen once per call from the consolidator kind; a true result means the movement
            // lacks the identifier that kind of consolidator needs.
            Func<MovimentoDeCartao, bool> filtroParaValidarCodigoUnicoMovimento;

            if (consolidador.EhCerc)
            {
                // TrimEnd('0') turns an empty or all-zero value such as "0000" into "", so both
                // count as missing, while "1200" becomes "12" and passes. A null Tid or
                // IdTransacao yields null, which is not equal to "", so of the three only
                // UidTransacao is caught when null.
                filtroParaValidarCodigoUnicoMovimento = x => x.Tid?.TrimEnd('0') == ""
                                            || x.IdTransacao?.TrimEnd('0') == ""
                                            || x.UidTransacao == null;
            }
            else
            {
                // Missing when receipt and NSU are both blank or all zeros, or when only the NSU
                // is blank for a card type outside the five voucher and public-service types. For
                // those five types a filled receipt alone is enough.
                filtroParaValidarCodigoUnicoMovimento = x => (x.Comprovante.ToString().TrimEnd('0') == ""
                                                     && x.DocumentoNsu.ToString().TrimEnd('0') == "") ||
                                                     (x.TipoDeCartaoEnum != TipoDeCartaoEnum.ValeRefeicao
                                                     && x.TipoDeCartaoEnum != TipoDeCartaoEnum.ValePredio
                                                     && x.TipoDeCartaoEnum != TipoDeCartaoEnum.ServicoPublico
                                                     && x.TipoDeCartaoEnum != TipoDeCartaoEnum.Alimentacao
                                                     && x.TipoDeCartaoEnum != TipoDeCartaoEnum.ValeTransporte
                                                     && x.DocumentoNsu.ToString().TrimEnd('0') == "");

            }

            // The key joins the configured code (Comprovante when CodigoUnicoMovimentoConciliacao
            // says so, otherwise UidTransacao) with the debit and credit values. Two movements
            // with the same code but different amounts are therefore not duplicates. Groups with a
            // null code are dropped, and only groups of two or more remain.
            var gruposDuplicadosPorComprovante = movimentos.GroupBy(x => new
            {
                CodigoUnico = consolidador.CodigoUnicoMovimentoConciliacao == CodigoUnicoMovimentoConciliacaoEnum.Comprovante ? x.Comprovante : x.UidTransacao, x.Debito, x.Credito
            })
                                                   .Where(x => x.Key.CodigoUnico != null)
                                                   .Where(g => g.Count() > 1)
                                                   .ToList();

            if (gruposDuplicadosPorComprovante.Count > 0)
            {
                foreach (var grupoDuplicadosPorComprovante in gruposDuplicadosPorComprovante)
                {
                    // Every member of a duplicated group gets the message, the first one included,
                    // and every member goes to the error list.
                    grupoDuplicadosPorComprovante.ToList().ForEach(m => m.Observacoes = $"Movimento com a chave {grupoDuplicadosPorComprovante.Key.CodigoUnico} Valor Débito: {grupoDuplicadosPorComprovante.Key.Debito} e Valor Crédito: {grupoDuplicadosPorComprovante.Key.Credito} duplicado!");
                    movimentoComErro.AddRange(grupoDuplicadosPorComprovante);
                }
            }

            // Within the Contrato/Tid movements, two or more movements of the same
            // TipoDeMovimentoEnum put all of them on the error list. A type that appears once
            // passes.
            var listaDeDepositoMaiorQueUm = movimentos.Where(m => listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa))
                                                      .GroupBy(x => x.TipoDeMovimentoEnum, x => x)
                                                      .Where(g => g.Count() > 1)
                                                      .Select(grp => grp.ToList())
                                                      .ToList();
            if (listaDeDepositoMaiorQueUm.Count > 0)
            {
                foreach (var listaDepositoMaiorQueUm in listaDeDepositoMaiorQueUm)
                {
                    listaDepositoMaiorQueUm.ForEach(m => m.Observacoes = "Exite mais de um deposito para esse TipoDeMovimento!");
                    movimentoComErro.AddRange(listaDepositoMaiorQueUm);
                }
            }

            // Same scope, but the key is type and ClasseEvento together.
            var listaClasseEventoComProblemas = movimentos.Where(m => listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa))
                                                      .GroupBy(x => new { x.TipoDeMovimentoEnum, x.ClasseEvento }, x => x)
                                                      .Where(g => g.Count() > 1)
                                                      .Select(grp => grp.ToList())
                                                      .ToList();

            if (listaClasseEventoComProblemas.Count > 0)
            {
                foreach (var grupoClasseEventoComProblemas in listaClasseEventoComProblemas)
                {
                    // In each such group, the cash and installment receipt types are marked Padrao
                    // and kept off the error list. Every other member of the group is added as an
                    // error.
                    var movimentoPadrao = grupoClasseEventoComProblemas.Where(m => m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.RecebimentoAVista
                                                                               || m.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.RecebimentoParcelado);
                    movimentoPadrao.ToList().ForEach(p => p.Padrao = true);

                    movimentoComErro.AddRange(grupoClasseEventoComProblemas.Except(movimentoPadrao));
                }
            }

            // Groups the in-scope movements by type alone.
            var listaTipoMovimentoComProblemas = movimentos.Where(m => listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa))
                                                            .GroupBy(x => new { x.TipoDeMovimentoEnum }, x => x)
                                                            .Where(g => g.Count() > 1)
                                                            .ToList();

            if (listaTipoMovimentoComProblemas.Count > 0)
            {
                foreach (var grupoTipoMovimentoComProblemas in listaTipoMovimentoComProblemas)
                {

                    // Members matching both the scope and the group's type are marked Padrao. Any
                    // remainder goes to the error list.
                    var movimentoPadrao = grupoTipoMovimentoComProblemas.Where(m => listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa)
                                                                             && m.TipoDeMovimentoEnum == grupoTipoMovimentoComProblemas.Key.TipoDeMovimentoEnum);
                    movimentoPadrao.ToList().ForEach(p => p.Padrao = true);
                    movimentoComErro.AddRange(grupoTipoMovimentoComProblemas.Except(movimentoPadrao));
                }
            }


            // Keeps movements whose Id is absent from the error list, so a movement added there
            // several times is still excluded only once. The Id list is rebuilt for every movement
            // tested, so the cost grows with input size times the number of errors.
            movimentoParaReconciliar.AddRange(movimentos.Where(m => movimentoComErro.Select(e => e.Id).ToList().Contains(m.Id) == false));

            foreach (var movimento in movimentoParaReconciliar)
            {

                // Only Contrato/Tid movements are checked for a blank identifier. A blank one gets
                // a message naming the configured CodigoUnicoMovimentoConciliacao and skips both
                // pattern builders.
                if (listaDeAgrupamentoNaBaixa.Contains(movimento.AgrupadorNaBaixa) &&
                    filtroParaValidarCodigoUnicoMovimento(movimento))
                {                   
                    movimento.Observacoes = $"Campo {consolidador.CodigoUnicoMovimentoConciliacao} está vazio!";
                    movimentoComErro.Add(movimento);
                    continue;
                }

                // Both pattern builders run for every other movement. The NSU builder runs second,
                // so when both reach a pattern branch its CodigoUnico replaces the receipt-based
                // one, while the normalized receipt stays on the movement.
                ValidarPadraoDeComprovante(consolidador, movimento, movimentoComErro);
                ValidarPadraoDeNsu(consolidador, movimento, movimentoComErro);

            }


            // Movements flagged inside the loop above are still part of this list.
            return movimentoParaReconciliar;
        }



        /// <summary>
        /// Reconciles movements grouped by contract against contracts returned by
        /// servicoDeContratoDeCartao, and returns the same list instance with each movement updated
        /// in place. When filialFiltro is 0, each movement's own FilialId widens the branch filter.
        /// Any other value keeps only the contract's branches.
        /// </summary>
        public List<MovimentoDeCartao> ReconciliarMovimentos(ConsolidadorDeCartao consolidador, List<MovimentoDeCartao> movimentos, IServicoDeContratoDeCartao servicoDeContratoDeCartao, int filialFiltro)
        {
            // Unlike ReconciliarMovimentoComErro, the scope here is the Comprovante and Contrato
            // agrupadores, and every check below uses it.
            var listaDeAgrupamentoNaBaixa = new List<TipoAgrupadorNaBaixaEnum>();
            listaDeAgrupamentoNaBaixa.Add(TipoAgrupadorNaBaixaEnum.Comprovante);
            listaDeAgrupamentoNaBaixa.Add(TipoAgrupadorNaBaixaEnum.Contrato);

            // Uses the same duplicate key as ReconciliarMovimentoComErro: configured code plus
            // debit and credit. It is limited to the scope, though, and null codes are not
            // dropped, so in-scope movements with a null code and equal amounts also group
            // together as duplicates.
            var listaDeAgrupamentoCodigoUnico = movimentos.Where(m => listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa))
                                                      .GroupBy(x => new
                                                      {
                                                          CodigoUnico = consolidador.CodigoUnicoMovimentoConciliacao == CodigoUnicoMovimentoConciliacaoEnum.Comprovante ? x.Comprovante : x.UidTransacao, x.Debito, x.Credito
                                                      }, x => x)
                                                      .Where(g => g.Count() > 1)
                                                      .ToList();


            if (listaDeAgrupamentoCodigoUnico.Count > 0)
            {
                foreach (var cod in listaDeAgrupamentoCodigoUnico)
                {
                    // Only writes the message here. The movements are recognized as errors further
                    // down by this text.
                    cod.ToList().ForEach(m => m.Observacoes = $"Movimento com a chave {cod.Key.CodigoUnico} Valor Débito: {cod.Key.Debito} e Valor Crédito: {cod.Key.Credito} duplicado!");
                }
            }

            // Two or more in-scope movements of the same type mark every one of them. For a
            // movement already flagged as a duplicate, this message replaces the earlier one.
            var listaDeAgrupamentoPeloTipoMovimento = movimentos.Where(m => listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa))
                                                      .GroupBy(x => new { x.TipoDeMovimentoEnum }, x => x)
                                                      .Where(g => g.Count() > 1)
                                                      .Select(grp => grp.ToList())
                                                      .ToList();

            if (listaDeAgrupamentoPeloTipoMovimento.Count > 0)
            {
                foreach (var mm in listaDeAgrupamentoPeloTipoMovimento)
                {
                    mm.ForEach(m => m.Observacoes = "Existe mais de um deposito para esse TipoDeMovimento!");
                }
            }

            // Errors are found by matching Observacoes text against the messages just written, not
            // by object identity. Any movement whose Observacoes already equals one of those texts
            // also counts as an error. The query is deferred and runs again for each movement
            // tested below.
            var movimentosComErro = movimentos.Where(m => listaDeAgrupamentoCodigoUnico.SelectMany(x => x).Select(x => x.Observacoes).ToList().Contains(m.Observacoes)
                                                          || listaDeAgrupamentoPeloTipoMovimento.SelectMany(x => x).Select(x => x.Observacoes).ToList().Contains(m.Observacoes));


            // In-scope movements that are not errors; only these reach Conciliar.
            var listaMovimentosComContrato = movimentos.Where(m => listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa)
                                                              && movimentosComErro.Select(mc => mc.Id).ToList().Contains(m.Id) == false).ToList();

            // One group per ContratoCodigo. Every GroupBy group has at least one member, so the
            // Count filter keeps all of them.
            var listaMovimentosAgrupadoPorContrato = listaMovimentosComContrato.GroupBy(x => new
                                                                                                {
                                                                                                    x.ContratoCodigo
                                                                                                },
                                                                                                x => x)
                                                                                .Where(g => g.Count() > 0)
                                                                                .ToList();

            foreach (var listaDeMovimentosAgrupadoPorContrato in listaMovimentosAgrupadoPorContrato)
            {
                var listaDeFiliais = new List<int>();
                // The consolidator's own contract with this code supplies the starting branch list
                // and is passed to ObterComprovante for each movement.
                var contratoDeCartao = consolidador.Contratos.FirstOrDefault(x => x.Codigo == listaDeMovimentosAgrupadoPorContrato.Key.ContratoCodigo);
                contratoDeCartao.Filiais.ForEach(f =>
                {
                    listaDeFiliais.Add(f.FilialId);
                });

                var listaNrComprovantes = new List<string>();
                var listaNrParcelas = new List<string>();
                var listaDeDatas = new List<DateTime>();

                // The filter values come from every in-scope movement with this contract code,
                // including those excluded as errors. Their receipts, parcels and dates therefore
                // still widen the search.
                var listaComTodosMovimentosComContrato = movimentos.Where(m => m.ContratoCodigo == listaDeMovimentosAgrupadoPorContrato.Key.ContratoCodigo
                                                             && listaDeAgrupamentoNaBaixa.Contains(m.AgrupadorNaBaixa))
                                                     .ToList();

                // Each list collects distinct values. Parcel numbers lose their leading zeros, so
                // "003" and "3" are stored once as "3".
                listaComTodosMovimentosComContrato.ForEach(c =>
                {
                    // Consolidators with EhCerc use DataDebitoCredito and skip movements without
                    // one; the others use DataDaTransacao. When NaoValidarDataNaConciliacao is
                    // set, no dates are collected, so the filter gets an empty date list.
                    if (consolidador.EhCerc)
                    {
                        var comprovante = consolidador.ObterComprovante(c, contratoDeCartao);
                        if (!listaNrComprovantes.Contains(comprovante))
                            listaNrComprovantes.Add(comprovante);

                        if (!listaNrParcelas.Contains(c.NumeroDaParcela.TrimStart('0')))
                            listaNrParcelas.Add(c.NumeroDaParcela.TrimStart('0'));

                        if (!consolidador.NaoValidarDataNaConciliacao && c.DataDebitoCredito != null && !listaDeDatas.Contains((DateTime)c.DataDebitoCredito))
                            listaDeDatas.Add((DateTime)c.DataDebitoCredito);
                    }
                    else
                    {
                        var comprovante = consolidador.ObterComprovante(c, contratoDeCartao);
                        if (!listaNrComprovantes.Contains(comprovante))
                            listaNrComprovantes.Add(comprovante);

                        if (!listaNrParcelas.Contains(c.NumeroDaParcela.TrimStart('0')))
                            listaNrParcelas.Add(c.NumeroDaParcela.TrimStart('0'));

                        if (!consolidador.NaoValidarDataNaConciliacao && !listaDeDatas.Contains(c.DataDaTransacao))
                            listaDeDatas.Add(c.DataDaTransacao);
                    }

                    // A movement's branch is added only when no branch filter was given, that is
                    // when filialFiltro is 0.
                    if (!listaDeFiliais.Contains(c.FilialId) && filialFiltro == 0)
                        listaDeFiliais.Add(c.FilialId);
                });


                // CriarFiltroConciliacao combines the four lists into the search filter sent to
                // the contract service.
                var Filtro = CriarFiltroConciliacao(listaDeFiliais, listaNrComprovantes, listaNrParcelas, listaDeDatas);


                var listaDeContratosParaConciliar =
                    servicoDeContratoDeCartao.ObterListaDeContratosDeCartaoDeCreditoPeloFiltro(Filtro);


                if (listaDeContratosParaConciliar.Count > 0)
                {
                    // Only the first result is used. If its Contratos lack this contract code, the
                    // group is skipped and its movements keep their state and Observacoes
                    // unchanged.
                    var contratoAConciliar = listaDeContratosParaConciliar.RetornarPrimeiroSeHouver();

                    if (contratoAConciliar.Contratos.Where(c => c.Codigo == listaDeMovimentosAgrupadoPorContrato.Key.ContratoCodigo).FirstOrDefault() == null)
                        continue;

                    var contratoCorrespondente = contratoAConciliar.Contratos
                                                     .Where(c => c.Codigo ==
                                                                 listaDeMovimentosAgrupadoPorContrato.Key
                                                                     .ContratoCodigo).FirstOrDefault();


                    // Each movement is reconciled on its own. An exception from Conciliar is
                    // stored as that movement's Observacoes, and the remaining movements of the
                    // group still run.
                    listaDeMovimentosAgrupadoPorContrato.ToList().ForEach(m =>
                    {
                        try
                        {
                            m.Conciliar(consolidador, contratoCorrespondente);
                        }
                        catch (Exception ex)
                        {
                            m.Observacoes = ex.Message;
                        }
                    });
                }
                else
                {
                    // With no contract found, every movement of the group is marked pending, not
                    // originated from a contract, and given a message.
                    listaDeMovimentosAgrupadoPorContrato.ToList().ForEach(m =>
                    {
                        m.OrigemContrato = false;
                        m.PendenciaNaConciliacao = true;
                        m.Observacoes = $"Não foi encontrado um contrato para conciliar!";
                    });
                }
            }

            // Returns the input list itself, including movements that were skipped or flagged
            // above.
            return movimentos;
        }

        /// <summary>
        /// Builds CodigoUnico from the receipt, the movement amount and extra fields chosen by
        /// PadraoDoCodigoUnicoMovimentoConciliacao, rewriting Comprovante on the way. A missing
        /// amount puts the movement on movimentoComErro. A missing CodigoMovimento or Lote only
        /// sets Observacoes and returns without a CodigoUnico, after Comprovante has already been
        /// rewritten.
        /// </summary>
        private void ValidarPadraoDeComprovante(ConsolidadorDeCartao consolidador, MovimentoDeCartao movimento, List<MovimentoDeCartao> movimentoComErro)
        {

            // A positive amount becomes a digit string with commas and dots removed, so an amount
            // formatted as 150,00 becomes "15000". A zero, negative or null amount gives null.
            var valorDoDebitoMovimento = movimento.Debito != null && movimento.Debito.Value > decimal.Zero
                                       ? movimento.Debito.Value.ToString(2).Replace(",", "").Replace(".", "")
                                       : null;

            var valorDoCreditoMovimento = movimento.Credito != null && movimento.Credito.Value > decimal.Zero
                                        ? movimento.Credito.Value.ToString(2).Replace(",", "").Replace(".", "")
                                        : null;

            var dataDeTransacaoMovimento = movimento.DataDaTransacao.Date.ToString("ddMMyyyy");

            // With neither a positive debit nor a positive credit there is no amount to build a
            // code from.
            if (valorDoDebitoMovimento == null && valorDoCreditoMovimento == null)
            {
                movimentoComErro.Add(movimento);
                movimento.Observacoes = $"Valor do débito e crédito não pode está vazio!";
                return;
            }

            var valorDoMovimentoAntesQuebraMovimento = 0m;


            // Every CodigoUnicoMovimentoConciliacao value reaches the same branch, so only the
            // pattern setting decides the code.
            switch (consolidador.CodigoUnicoMovimentoConciliacao)
            {
                case CodigoUnicoMovimentoConciliacaoEnum.DataTransacao:
                case CodigoUnicoMovimentoConciliacaoEnum.Comprovante:
                case CodigoUnicoMovimentoConciliacaoEnum.DocumentoNsu:
                default:

                    // A pattern value not listed here leaves CodigoUnico and Comprovante
                    // untouched.
                    switch (consolidador.PadraoDoCodigoUnicoMovimentoConciliacao)
                    {
                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesQuebraMovimento:

                            // Debit wins over credit. With LimiteMaximoOperadora at zero or below,
                            // the whole amount is used; otherwise the amount is divided by it, so
                            // "15000" with a limit of 1000 gives 15.
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            // The receipt goes through TirarCaracteresEspeciais,
                            // PreencherIncompletoComZerosEsquerda(12) and Left(12). The rewritten
                            // value stays on the movement even if a later step returns early.
                            movimento.Comprovante = movimento.Comprovante.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            // Pattern: the 12-character receipt followed by the amount as an
                            // integer.
                            movimento.CodigoUnico = $"{movimento.Comprovante}{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}";


                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesQuebraMovimentoECodigoSequencia:
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;


                            movimento.Comprovante = movimento.Comprovante.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            // Without CodigoMovimento only Observacoes is set. The movement is not
                            // added to movimentoComErro and keeps its previous CodigoUnico.
                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";
                                return;
                            }

                            // Leading zeros of CodigoMovimento are removed, so "0045" contributes
                            // "45".
                            movimento.CodigoUnico = $"{movimento.Comprovante}{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{movimento.CodigoMovimento.TrimStart('0')}";

                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesMilAposQuebraMovimentoESequencialFilial:

                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            // This pattern keeps 6 receipt characters, and only the last 3 of them
                            // enter the code.
                            movimento.Comprovante = movimento.Comprovante.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(6).Left(6);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";

                                return;
                            }


                            var comprovanteUltmosDigitos = movimento.Comprovante.Right(3);

                            // Pattern: amount, branch id padded to two digits, last three receipt
                            // characters, then CodigoMovimento without leading zeros. For example,
                            // amount 15, branch 7, a receipt ending "123" and code "0045" give
                            // "150712345".
                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{movimento.FilialId.ComoInteiro().ToString().PreencherIncompletoComZerosEsquerda(2)}{comprovanteUltmosDigitos}{movimento.CodigoMovimento.TrimStart('0')}";

                            break;

                        // Builds CodigoUnico exactly as the previous branch does.
                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesMilAposQuebraMovimentoESequencialFilialOperadoraBandeira:

                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            movimento.Comprovante = movimento.Comprovante.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(6).Left(6);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";
                                return;
                            }


                            var comprovante = movimento.Comprovante.Right(3);

                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{movimento.FilialId.ComoInteiro().ToString().PreencherIncompletoComZerosEsquerda(2)}{comprovante}{movimento.CodigoMovimento.TrimStart('0')}";
                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorComDataAntesquebraMovimentoESequencialLote:
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            // The rewritten receipt is stored on the movement but does not enter
                            // this pattern's code.
                            movimento.Comprovante = movimento.Comprovante.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            if (movimento.Lote == null)
                            {
                                movimento.Observacoes = $"Lote não foi preenchido na importação!";

                                return;
                            }

                            // Pattern: amount, transaction date as eight digits in ddMMyyyy order,
                            // then the last three characters of Lote.
                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{dataDeTransacaoMovimento}{movimento.Lote.Right(3)}";

                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorComDataAntesquebraMovimentoPreMeioESozinhoMovimento:
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            movimento.Comprovante = movimento.Comprovante.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";

                                return;
                            }

                            // Takes only the last four characters of CodigoMovimento, then drops
                            // leading zeros, so "120045" gives "0045" and then "45".
                            var codigoMovimento = movimento.CodigoMovimento.Right(4).TrimStart('0');

                            // Pattern: amount, transaction date in ddMMyyyy, then the shortened
                            // movement code.
                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{dataDeTransacaoMovimento}{codigoMovimento}";

                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesMilAposQuebraMovimentoECodigoSequencia:
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            movimento.Comprovante = movimento.Comprovante.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";

                                return;
                            }

                            // Pattern: amount followed by CodigoMovimento without leading zeros.
                            // The receipt is not used.
                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{movimento.CodigoMovimento.TrimStart('0')}";

                            break;

                    }

                    break;

            }

        }

        /// <summary>
        /// Works like ValidarPadraoDeComprovante on DocumentoNsu, with the same amount rule,
        /// patterns and early returns, and the NSU in place of the receipt. It runs right after the
        /// receipt builder for the same movement. An amount-less movement is therefore added to
        /// movimentoComErro a second time, and any CodigoUnico built here replaces the
        /// receipt-based one.
        /// </summary>
        private void ValidarPadraoDeNsu(ConsolidadorDeCartao consolidador, MovimentoDeCartao movimento, List<MovimentoDeCartao> movimentoComErro)
        {

            var valorDoDebitoMovimento = movimento.Debito != null && movimento.Debito.Value > decimal.Zero
                                       ? movimento.Debito.Value.ToString(2).Replace(",", "").Replace(".", "")
                                       : null;

            var valorDoCreditoMovimento = movimento.Credito != null && movimento.Credito.Value > decimal.Zero
                                        ? movimento.Credito.Value.ToString(2).Replace(",", "").Replace(".", "")
                                        : null;

            var dataDeTransacaoMovimento = movimento.DataDaTransacao.Date.ToString("ddMMyyyy");

            if (valorDoDebitoMovimento == null && valorDoCreditoMovimento == null)
            {
                movimentoComErro.Add(movimento);
                movimento.Observacoes = $"Valor do débito e crédito não pode está vazio!";
                return;
            }

            var valorDoMovimentoAntesQuebraMovimento = 0m;

            switch (consolidador.CodigoUnicoMovimentoConciliacao)
            {
                case CodigoUnicoMovimentoConciliacaoEnum.DataTransacao:
                case CodigoUnicoMovimentoConciliacaoEnum.Comprovante:
                case CodigoUnicoMovimentoConciliacaoEnum.DocumentoNsu:
                default:

                    switch (consolidador.PadraoDoCodigoUnicoMovimentoConciliacao)
                    {

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesQuebraMovimento:

                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            // The NSU is rewritten to 12 characters and keeps that form even if a
                            // later step returns early.
                            movimento.DocumentoNsu = movimento.DocumentoNsu.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            // Pattern: the 12-character NSU followed by the amount as an integer.
                            movimento.CodigoUnico = $"{movimento.DocumentoNsu}{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}";

                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesQuebraMovimentoECodigoSequencia:
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            movimento.DocumentoNsu = movimento.DocumentoNsu.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";
                                return;
                            }

                            // Same as the previous pattern plus CodigoMovimento without leading
                            // zeros.
                            movimento.CodigoUnico = $"{movimento.DocumentoNsu}{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{movimento.CodigoMovimento.TrimStart('0')}";

                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesMilAposQuebraMovimentoESequencialFilial:

                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            // Only 6 NSU characters are kept here, and only the last 3 enter the
                            // code.
                            movimento.DocumentoNsu = movimento.DocumentoNsu.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(6).Left(6);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";
                                return;
                            }

                            var nsuUltmosDigitos = movimento.DocumentoNsu.Right(3);

                            // Pattern: amount, two-digit branch, last three NSU characters, then
                            // CodigoMovimento without leading zeros.
                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{movimento.FilialId.ComoInteiro().ToString().PreencherIncompletoComZerosEsquerda(2)}{nsuUltmosDigitos}{movimento.CodigoMovimento.TrimStart('0')}";

                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesMilAposQuebraMovimentoESequencialFilialOperadoraBandeira:

                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            movimento.DocumentoNsu = movimento.DocumentoNsu.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(6).Left(6);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";
                                return;
                            }


                            var nsu = movimento.DocumentoNsu.Right(3);

                            // Builds CodigoUnico exactly as the previous branch does.
                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{movimento.FilialId.ComoInteiro().ToString().PreencherIncompletoComZerosEsquerda(2)}{nsu}{movimento.CodigoMovimento.TrimStart('0')}";
                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorComDataAntesquebraMovimentoESequencialLote:
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            // The rewritten NSU is stored but is not part of this lot-based code.
                            movimento.DocumentoNsu = movimento.DocumentoNsu.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            if (movimento.Lote == null)
                            {
                                movimento.Observacoes = $"Lote não foi preenchido na importação!";
                                return;
                            }

                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{dataDeTransacaoMovimento}{movimento.Lote.Right(3)}";

                            break;

                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorComDataAntesquebraMovimentoPreMeioESozinhoMovimento:
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            movimento.DocumentoNsu = movimento.DocumentoNsu.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";
                                return;
                            }

                            // Last four characters of CodigoMovimento, then leading zeros removed.
                            var codigoMovimento = movimento.CodigoMovimento.Right(4).TrimStart('0');

                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{dataDeTransacaoMovimento}{codigoMovimento}";

                            break;


                        case PadraoDoCodigoUnicoMovimentoConciliacaoEnum.ValorAntesMilAposQuebraMovimentoECodigoSequencia:
                            valorDoMovimentoAntesQuebraMovimento = consolidador.LimiteMaximoOperadora <= 0
                                                                 ? valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro()
                                                                 : valorDoCreditoMovimento.ComoInteiro()
                                                                 : valorDoDebitoMovimento != null
                                                                 ? valorDoDebitoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora
                                                                 : valorDoCreditoMovimento.ComoInteiro() / consolidador.LimiteMaximoOperadora;

                            movimento.DocumentoNsu = movimento.DocumentoNsu.TirarCaracteresEspeciais()
                                                                         .PreencherIncompletoComZerosEsquerda(12).Left(12);

                            if (movimento.CodigoMovimento == null)
                            {
                                movimento.Observacoes = $"Código do Movimento não foi preenchido na importação!";
                                return;
                            }

                            // Pattern: amount followed by CodigoMovimento without leading zeros.
                            // The NSU is not used.
                            movimento.CodigoUnico = $"{valorDoMovimentoAntesQuebraMovimento.ComoInteiro()}{movimento.CodigoMovimento.TrimStart('0')}";

                            break;

                    }

                    break;
            }
        }
        /// <summary>
        /// Creates a new ServicoMotivosDeAjuste on every call and asks for all reasons registered
        /// under this consolidator's Codigo. Each of the two public methods below calls it once, so
        /// each call queries again.
        /// </summary>
        private List<MotivoDeAjusteDaOperadora> RetornarMotivoDeAjuste(ConsolidadorDeCartao consolidador)
        {
            var servicoMotivoDeAjusteComando = new Comandos.MotivosDeAjusteDaOperadora.ServicoMotivosDeAjuste();
            return servicoMotivoDeAjusteComando.ObterTodos(new List<string> { consolidador.Codigo });
        }

        /// <summary>
        /// For movements with status ConciliadoSemProblemas, sets ContaContabilAjuste and its
        /// counterpart from the reason whose operator code and reason code match the movement
        /// exactly. When the consolidator has no reasons, no movement is touched.
        /// </summary>
        public void QuandoReconciliarAjustarDadosDeContaContabil(ConsolidadorDeCartao consolidador, List<MovimentoDeCartao> movimentos)
        {
            var motivosDoConsolidador= RetornarMotivoDeAjuste(consolidador);
            if(motivosDoConsolidador.Count>0)
            {
                var listaParaAlocarDado = movimentos.Where(x => x.Status == StatusMovimentoDeCartaoEnum.ConciliadoSemProblemas).ToList();
                listaParaAlocarDado.ForEach((m) =>
                {
                    // Takes the text before the first '-' and trims it, so "12 - Tarifa" gives
                    // "12". A null MotivoAjuste or Operadora gives null, which matches only a
                    // record whose code is also null.
                    string motivo = m.MotivoAjuste?.Split('-')[0]?.Trim();
                    string operadora = m.Operadora?.Split('-')[0]?.Trim();
                    var registroMotivoDoConsolidadoorVinculadoAOperadora = motivosDoConsolidador.FirstOrDefault(x =>
                            x.OperadoraCodigo == operadora
                            &&
                            x.Codigo == motivo);
                    // When nothing matches, both accounts are set to null and any previous value
                    // is overwritten.
                    m.ContaContabilAjuste = registroMotivoDoConsolidadoorVinculadoAOperadora?.ContaContabil;
                    m.ContaContabilAjusteContraPartida = registroMotivoDoConsolidadoorVinculadoAOperadora?.ContaContabilContraPartida;
                });
            }

        }
        /// <summary>
        /// Same as QuandoReconciliarAjustarDadosDeContaContabil, except that the reason code
        /// comparison ignores leading zeros on both sides.
        /// </summary>
        public void QuandoReconciliarAjustarDadosDeContaContabilMovPagamentoDeFatura(ConsolidadorDeCartao consolidador, List<MovimentoDeCartao> movimentos)
        {
            var motivosDoConsolidador = RetornarMotivoDeAjuste(consolidador);
            if (motivosDoConsolidador.Count > 0)
            {
                var listaParaAlocarDado = movimentos.Where(x => x.Status == StatusMovimentoDeCartaoEnum.ConciliadoSemProblemas).ToList();
                listaParaAlocarDado.ForEach((m) =>
                {
                    string motivo = m.MotivoAjuste?.Split('-')[0]?.Trim();
                    string operadora = m.Operadora?.Split('-')[0]?.Trim();
                    // A record code "007" matches "7" on the movement. A movement without
                    // MotivoAjuste gives null here and matches no record, so its accounts are
                    // cleared.
                    var registroMotivoDoConsolidadoorVinculadoAOperadora = motivosDoConsolidador.FirstOrDefault(x =>
                           x.OperadoraCodigo == operadora
                           &&
                           x.Codigo.TrimStart('0') == motivo?.TrimStart('0'));
                    m.ContaContabilAjuste = registroMotivoDoConsolidadoorVinculadoAOperadora?.ContaContabil;
                    m.ContaContabilAjusteContraPartida = registroMotivoDoConsolidadoorVinculadoAOperadora?.ContaContabilContraPartida;
                });
            }

        }
    }
}
