/*
 * Works out late-payment charges for the parcels being renegotiated, totals them on the
 * renegotiation, splits the total into proposed installments and, when a general setting allows,
 * assigns each installment a share of the original parcels and their charges.
 * CalcularValoresEncargos applies the renegotiation's rates to every parcel through
 * CalcularEncargoParcela, back-fills each parcel's percentages with
 * CalcularPercentuaisEncargosParcela, then sums everything in CalcularValoresRenegociados.
 * GerarPropostar reads ValorTotalRenegociado, so charges must be calculated before proposals are
 * generated. Every method changes the entities it receives in place. The file also holds helpers
 * for approval signatures and rejection.
 */
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Decimal;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public partial class ServicoRenegociacao : IServicoRenegociacao
    {
        /// <summary>
        /// Returns the subset of the given renegotiations whose codes end up in idsParaAprovacao,
        /// after adding this user's signature to each one they have not signed. A renegotiation is
        /// collected when its signature count equals the count required by admAprovacao. When any
        /// one does not reach that count, the codes of every renegotiation in the batch this user
        /// had not signed are collected. For example, with a requirement of 2, if R1 goes from 1 to
        /// 2 and R2 from 0 to 1, then R1, R2 and any other unsigned code are all returned.
        /// </summary>
        private List<Renegociacao> ObterRenegociacaoAssinaturas(List<Renegociacao> renegociacaoDentroValorLimite, AdministracaoAprovacaoCobranca admAprovacao,
            AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha)
        {
            var idsParaAprovacao = new List<string>();

            // Codes are compared as strings because signatures are matched on their DocumentoId.
            var ids = renegociacaoDentroValorLimite.Select(c => c.Codigo.ToString()).ToList();

            var assinaturas = _todasAsAssinaturasAprovacaoCobranca.ObterPor(ids, admAprovacaoLinha.Usuario);
            var documentoAssinadoIds = assinaturas.Select(c => c.DocumentoId).ToList();
            foreach (var renegociacao in renegociacaoDentroValorLimite)
            {
                // Adds one signature to each renegotiation that this user has not signed yet.
                if (!documentoAssinadoIds.Contains(renegociacao.Codigo.ToString()))
                    renegociacao.QuantidadeAssinaturas += 1;

                // Exact equality is the test, so a count that is already past the required number
                // does not take this branch.
                if (renegociacao.QuantidadeAssinaturas == admAprovacao.QuantidadeAssinaturas)
                {
                    idsParaAprovacao.Add(renegociacao.Codigo.ToString());
                    continue;
                }

                // The same code can be added many times. The Contains filter below makes repeats
                // harmless.
                idsParaAprovacao.AddRange(ids.Where(renegociacaoId => !documentoAssinadoIds.Contains(renegociacaoId)));
            }

            // Keeps the input order. Only the collected codes decide which items are returned.
            return renegociacaoDentroValorLimite
                .Where(c => idsParaAprovacao.Contains(c.Codigo.ToString()))
                .ToList();
        }

        /// <summary>
        /// With no parcels, the totals are reset. Otherwise charges are worked out per parcel
        /// before summing, because CalcularValoresRenegociados reads the per-parcel values that
        /// CalcularValorEncargos writes.
        /// </summary>
        public void CalcularValoresEncargos(Renegociacao renegociacao)
        {
            if (!renegociacao.ParcelaRenegociadas.Any())
            {
                ZerarValoresEncargos(renegociacao);
                return;
            }

            CalcularValorEncargos(renegociacao);
            CalcularValoresRenegociados(renegociacao);
        }

        public void CalcularValoresRenegociados(Renegociacao renegociacao)
        {
            // Each parcel's ValorTotal is refreshed before the sums, so ValorTotalRenegociado
            // reflects the current charges.
            renegociacao.ParcelaRenegociadas.ForEach(CalcularValoresParcela);
            renegociacao.ValorTotalParcelas = renegociacao.ParcelaRenegociadas.Sum(c => c.ValorParcela);
            renegociacao.ValorTotalRenegociado = renegociacao.ParcelaRenegociadas.Sum(c => c.ValorTotal);
            renegociacao.ValorTotalMulta = renegociacao.ParcelaRenegociadas.Sum(c => c.ValorMulta);
            renegociacao.ValorTotalTaxa = renegociacao.ParcelaRenegociadas.Sum(c => c.ValorTaxa);
            renegociacao.ValorTotalJuros = renegociacao.ParcelaRenegociadas.Sum(c => c.ValorJuros);
            renegociacao.ValorTotalDesconto = renegociacao.ParcelaRenegociadas.Sum(c => c.ValorDesconto);
        }

        /// <summary>
        /// The chained assignment sets five totals to zero. ValorTotalParcelas is not among them
        /// and keeps its value.
        /// </summary>
        private void ZerarValoresEncargos(Renegociacao renegociacao)
        {
            renegociacao.ValorTotalRenegociado
                = renegociacao.ValorTotalMulta
                    = renegociacao.ValorTotalTaxa
                        = renegociacao.ValorTotalJuros
                            = renegociacao.ValorTotalDesconto
                                = decimal.Zero;
        }

        /// <summary>
        /// Adds to antigasParcelas only those parcels whose DocumentoId, ParcelaId and
        /// TipoDocumento match no parcel already present, working out charges for those alone.
        /// Existing parcels keep their values. The same list instance is returned. Because each new
        /// parcel is added right away, a repeat inside parcelasAdicionar is also skipped.
        /// </summary>
        public List<RenegociacaoParcela> ObterParcelasSemDuplicar(List<RenegociacaoParcela> parcelasAdicionar, List<RenegociacaoParcela> antigasParcelas, Renegociacao renegociacao)
        {
            foreach (var parcelaAdionar in parcelasAdicionar)
            {
                if (antigasParcelas.Exists(c =>
                    c.DocumentoId == parcelaAdionar.DocumentoId
                    && c.ParcelaId == parcelaAdionar.ParcelaId
                    && c.TipoDocumento == parcelaAdionar.TipoDocumento)) continue;

                CalcularEncargoParcela(parcelaAdionar, renegociacao);
                antigasParcelas.Add(parcelaAdionar);
            }
            return antigasParcelas;
        }

        private void CalcularEncargoParcela(RenegociacaoParcela parcelaAdionar, Renegociacao renegociacao)
        {
            var dataRenegociacao = renegociacao.Data;

            // The cast truncates partial days, so 10.7 days counts as 10. A due date after the
            // renegotiation date gives a negative number, which the next line turns into 0.
            parcelaAdionar.QuantidadeDiasAtraso = (int)(dataRenegociacao - parcelaAdionar.DataVencimento).TotalDays;
            parcelaAdionar.QuantidadeDiasAtraso = parcelaAdionar.QuantidadeDiasAtraso < 0 ? 0 : parcelaAdionar.QuantidadeDiasAtraso;

            // For a negative principal the days late are still stored, but no charge or percentage
            // is set.
            if (parcelaAdionar.ValorParcela < decimal.Zero) return;

            // Turns a percentage into a fraction rounded to 6 places, so 2.5 becomes 0.025.
            var percentualJuros = Round(renegociacao.PercentualJuros / 100, 6);
            var percentualMulta = Round(renegociacao.PercentualMulta / 100, 6);
            var percentualTaxa = Round(renegociacao.PercentualTaxa / 100, 6);
            var percentualDesconto = Round(renegociacao.PercentualDesconto / 100, 6);

            // The discount is applied whether or not the parcel is late.
            parcelaAdionar.ValorDesconto = Round(parcelaAdionar.ValorParcela * percentualDesconto, 2);

            // A parcel that is not late keeps its previous juros, multa and taxa, and its
            // percentages are not back-filled.
            if (parcelaAdionar.QuantidadeDiasAtraso == decimal.Zero) return;

            // Simple daily interest on a 30-day month. For example, 1000 at 2% for 15 days gives
            // 1000 × 0.02 / 30 × 15 = 10.00. Here a midpoint rounds away from zero (0.125 becomes
            // 0.13). The other Round(x, 2) calls use the decimal default, which rounds to even
            // (0.12).
            parcelaAdionar.ValorJuros = Round(parcelaAdionar.ValorParcela * percentualJuros / 30 * parcelaAdionar.QuantidadeDiasAtraso, 2, MidpointRounding.AwayFromZero);
            parcelaAdionar.ValorMulta = Round(parcelaAdionar.ValorParcela * percentualMulta, 2);
            parcelaAdionar.ValorTaxa = Round(parcelaAdionar.ValorParcela * percentualTaxa, 2);

            // Recomputes the percentages from the rounded values, so the parcel stores rates that
            // match its amounts.
            CalcularPercentuaisEncargosParcela(parcelaAdionar);
        }

        private void CalcularValoresParcela(RenegociacaoParcela parcelaAdionar)
        {
            // For example, 1000 + 20 multa + 5 taxa + 10 juros − 50 desconto = 985.
            parcelaAdionar.ValorTotal = parcelaAdionar.ValorParcela + parcelaAdionar.ValorMulta + parcelaAdionar.ValorTaxa + parcelaAdionar.ValorJuros - parcelaAdionar.ValorDesconto;
        }

        /// <summary>
        /// Works in the opposite direction to CalcularPercentuaisEncargosParcela: it derives the
        /// amounts from the parcel's own percentages. ValorTotal is refreshed only when the method
        /// runs to the end. Every early return leaves it as it was.
        /// </summary>
        public void CalcularValoresEncargosParcela(RenegociacaoParcela parcela, bool validaParcelaVencida = true)
        {
            if (parcela.ValorParcela < decimal.Zero) return;

            var percentualDesconto = Round(parcela.PercentualDesconto / 100, 6);
            parcela.ValorDesconto = Round(parcela.ValorParcela * percentualDesconto, 2);

            var percentualTaxa = Round(parcela.PercentualTaxa / 100, 6);
            parcela.ValorTaxa = Round(parcela.ValorParcela * percentualTaxa, 2);

            // With validaParcelaVencida false, a parcel that is not late stops after discount and
            // fee, so the check below cannot throw for it.
            if (parcela.QuantidadeDiasAtraso <= decimal.Zero && !validaParcelaVencida) return;

            // A parcel that is not late may not carry an interest or fine percentage.
            if (ValidarPercentuaisEncargosParcelaNaoVencida(parcela)) throw new Exception("Parcela não está vencida");
            if (parcela.QuantidadeDiasAtraso == decimal.Zero) return;

            var percentualJuros = Round(parcela.PercentualJuros / 100, 6);
            var percentualMulta = Round(parcela.PercentualMulta / 100, 6);

            // Same daily formula as in CalcularEncargoParcela, but with the default rounding to
            // even, so a midpoint can round differently.
            parcela.ValorJuros = Round(parcela.ValorParcela * (percentualJuros / 30) * parcela.QuantidadeDiasAtraso, 2);
            parcela.ValorMulta = Round(parcela.ValorParcela * percentualMulta, 2);

            CalcularValoresParcela(parcela);
        }

        /// <summary>
        /// Derives each percentage as amount ÷ principal, rounded to 6 places and multiplied by
        /// 100. It throws when a parcel that is not late carries interest or a fine.
        /// </summary>
        public void CalcularPercentuaisEncargosParcela(RenegociacaoParcela parcela)
        {
            if (parcela.ValorParcela < decimal.Zero) return;

            // valorComDesconto minus the principal is just ValorDesconto, so 50 on 1000 gives
            // 0.05, stored as 5.
            var valorComDesconto = parcela.ValorParcela + parcela.ValorDesconto;
            parcela.PercentualDesconto = Round((valorComDesconto - parcela.ValorParcela) / parcela.ValorParcela, 6) * 100;

            var valorComDespesa = parcela.ValorParcela + parcela.ValorTaxa;
            parcela.PercentualTaxa = Round((valorComDespesa - parcela.ValorParcela) / parcela.ValorParcela, 6) * 100;

            if (ValidarValoresEncargosParcelaNaoVencida(parcela))
            {
                throw new Exception("Parcela não está vencida");
            }

            // When the parcel is not late, PercentualMulta and PercentualJuros are left untouched
            // and ValorTotal is not refreshed.
            if (parcela.QuantidadeDiasAtraso == decimal.Zero) return;

            // Monthly rate recovered from interest: (juros × 30 / days) / principal. It is rounded
            // to 6 places, like the other rates.
            var percentualJuros = Round((parcela.ValorJuros * 30 / parcela.QuantidadeDiasAtraso) / parcela.ValorParcela, 6);

            var valorComJuros = parcela.ValorParcela + parcela.ValorMulta;
            parcela.PercentualMulta = Round((valorComJuros - parcela.ValorParcela) / parcela.ValorParcela, 6) * 100;
            // For example, 10 juros over 15 days on 1000 gives 10 × 30 / 15 / 1000 = 0.02, stored
            // as 2.
            parcela.PercentualJuros = percentualJuros * 100;

            CalcularValoresParcela(parcela);
        }

        /// <summary>
        /// Checks the amounts. The next method checks the percentages, under the same rule that
        /// only a late parcel may carry interest or a fine.
        /// </summary>
        private bool ValidarValoresEncargosParcelaNaoVencida(RenegociacaoParcela parcela)
        {
            return parcela.QuantidadeDiasAtraso == decimal.Zero && (parcela.ValorJuros > decimal.Zero || parcela.ValorMulta > decimal.Zero);
        }

        private bool ValidarPercentuaisEncargosParcelaNaoVencida(RenegociacaoParcela parcela)
        {
            return parcela.QuantidadeDiasAtraso == decimal.Zero && (parcela.PercentualJuros > decimal.Zero || parcela.PercentualMulta > decimal.Zero);
        }

        /// <summary>
        /// Replaces the renegotiation's proposals with QuantidadeParcela installments that add up
        /// exactly to ValorTotalRenegociado, then runs the distribution. It throws on a
        /// non-positive count, an unset start date or a non-positive total.
        /// </summary>
        public void GerarPropostar(Renegociacao renegociacao)
        {
            if (renegociacao.QuantidadeParcela <= decimal.Zero)
                throw new Exception("Quantidade de parcelas proposta invalida!");

            if (renegociacao.DataVencimentoProposta == DateTime.MinValue)
                throw new Exception("Data inicial das parcelas para a proposta invalida!");

            if (renegociacao.ValorTotalRenegociado <= decimal.Zero)
                throw new Exception("Valor total renegociado não pode ser menor ou igual a zero!");
            var valorTotalParcelaASerPago = decimal.Round(renegociacao.ValorTotalRenegociado, 2, MidpointRounding.AwayFromZero);

            // For example, 100.00 over 3 gives 33.33 for each installment except the last.
            var valorIndividualParcela = decimal.Round(valorTotalParcelaASerPago / renegociacao.QuantidadeParcela, 2);

            // Sum of the principal alone. It is split the same way into ValorParcelaSemEncargos,
            // which the distribution later fills with parcels.
            var valorSomatorioTotalParcao = renegociacao.ParcelaRenegociadas.Sum(c => c.ValorParcela);

            var valorIndividualParcelaSemEncargos
                = decimal.Round(valorSomatorioTotalParcao / renegociacao.QuantidadeParcela, 2, MidpointRounding.ToEven);

            var parcelas = new List<RenegociacaoProposta>();

            var gerarPropostaData = renegociacao.DataVencimentoProposta.FirstHour();
            var parcelaId = 1;

            for (int i = 0; i < renegociacao.QuantidadeParcela; i++)
            {
                // The last installment takes what is left, so the installments add up exactly. In
                // the example above it is 100.00 − 66.66 = 33.34.
                if (renegociacao.QuantidadeParcela == parcelaId)
                    valorIndividualParcela = decimal.Round(valorTotalParcelaASerPago - parcelas.Sum(c => c.ValorParcela), 2);

                // The same remainder rule applies to the principal share, so the shares add up
                // exactly to the parcels' principal sum.
                if (renegociacao.QuantidadeParcela == parcelaId)
                    valorIndividualParcelaSemEncargos = decimal.Round(valorSomatorioTotalParcao - parcelas.Sum(c => c.ValorParcelaSemEncargos), 2);

                var renegociacaoProposta = new RenegociacaoProposta
                {
                    DataVencimento = gerarPropostaData,
                    ValorParcela = valorIndividualParcela,
                    ValorParcelaSemEncargos = valorIndividualParcelaSemEncargos,
                    ParcelaDesc = $"{parcelaId} de {renegociacao.QuantidadeParcela}",
                    ParcelaId = parcelaId,
                    GerarBoleto = true.To<int>(),
                    CodigoFormaDePgto = renegociacao.FormaDePagamentoProposta,
                };
                parcelas.Add(renegociacaoProposta);

                // A missing or non-positive interval falls back to 30 days between due dates.
                var dias = renegociacao.DiasIntervaloParcela <= decimal.Zero ? 30 : renegociacao.DiasIntervaloParcela;
                gerarPropostaData = gerarPropostaData.AddDays(dias);
                parcelaId += 1;
            }

            renegociacao.Propostas = parcelas;

            DistribuicaoParcelasProposta(renegociacao);
        }

        /// <summary>
        /// Splits the principal share of each proposal across the parcels, taking the oldest due
        /// date first, and records each part with a proportional share of that parcel's charges.
        /// For example, with parcels A 600 and B 400 and two proposals of 500, the first takes 500
        /// of A. The second takes the remaining 100 of A and all 400 of B.
        /// </summary>
        private void DistribuicaoParcelasProposta(Renegociacao renegociacao)
        {
            var configuracoes = _todasConfiguracoesGerais.Obter();

            // Without this setting, the proposals keep the values set by GerarPropostar.
            if (!configuracoes.ProcessoAlternativoContabilizacaoRenegociacao) return;

            // Only the ValorParcela of these list items is drawn down. Their charge values stay
            // whole for the reconciliation below.
            var parcelaOrdenadas = renegociacao.ParcelaRenegociadas.Copy2().OrderBy(c => c.DataVencimento).ToList();

            if (!parcelaOrdenadas.Any()) return;

            var parcelaAtual = parcelaOrdenadas.FirstOrDefault();

            // Holds the principal already assigned to the current proposal. It is reset for each
            // proposal.
            var porcentagem = 0.0M;

            foreach (var propostas in renegociacao.Propostas)
            {
                porcentagem = 0;

                while (porcentagem < propostas.ValorParcelaSemEncargos)
                {
                    // Takes the oldest parcel that still has principal left. Parcels at zero are
                    // skipped.
                    parcelaAtual = parcelaOrdenadas.FirstOrDefault(p => p.ValorParcela > 0);

                    // Room left in this proposal: its principal share minus what its rateio
                    // entries already hold.
                    var maiorQuantidade = propostas.ValorParcelaSemEncargos - propostas.ParcelasRateio.Sum(c => c.ValorParcela);

                    // The whole remaining principal of the parcel fits in this proposal.
                    if (maiorQuantidade >= parcelaAtual.ValorParcela)
                    {
                        var parcaPago = parcelaAtual.Copy2();
                        // The charges are scaled on a copy, so parcelaAtual keeps its full charges
                        // for the reconciliation.
                        CalcularValoresEncargosParcelaDistribuicao(parcaPago);

                        propostas.ParcelasRateio.Add(new RenegociacaoParcelaRateio
                        {
                            ParcelaId = parcaPago.ParcelaId,
                            DocumentoId = parcaPago.DocumentoId,
                            TipoDocumento = parcaPago.TipoDocumento,
                            DataDocumento = parcaPago.DataDocumento,
                            ValorParcela = parcaPago.ValorParcela,
                            ValorJurosParcela = parcaPago.ValorJuros,
                            ValorMultaParcela = parcaPago.ValorMulta,
                            ValorTaxaParcela = parcaPago.ValorTaxa,
                            ValorDescontoParcela = parcaPago.ValorDesconto,
                            ValorImpostoRetido = parcaPago.ValorImpostoRetidoParcial,
                        });

                        porcentagem += parcelaAtual.ValorParcela;

                        parcelaAtual.ValorParcela = decimal.Zero;

                        // After the line above, this is always true: the parcel is fully used, so
                        // its charges are reconciled now.
                        if (parcelaAtual.ValorParcela == decimal.Zero)
                        {
                            // Gathers every rateio entry of this parcel, across all proposals.
                            var propostaParcelas = renegociacao.Propostas.SelectMany(p => p.ParcelasRateio.Where(parc =>
                                 parc.DocumentoId == parcelaAtual.DocumentoId
                                && parc.TipoDocumento == parcelaAtual.TipoDocumento
                                && parc.ParcelaId == parcelaAtual.ParcelaId));

                            // These differences come from rounding each scaled share to 2 places.
                            var diferencaDesconto = parcelaAtual.ValorDesconto - propostaParcelas.Sum(p => p.ValorDescontoParcela);
                            var diferencaValorImpostoRetido = parcelaAtual.ValorImpostoRetido - propostaParcelas.Sum(p => p.ValorImpostoRetido);
                            var diferencaTaxa = parcelaAtual.ValorTaxa - propostaParcelas.Sum(p => p.ValorTaxaParcela);
                            var diferencaMulta = parcelaAtual.ValorMulta - propostaParcelas.Sum(p => p.ValorMultaParcela);
                            var diferencaJuros = parcelaAtual.ValorJuros - propostaParcelas.Sum(p => p.ValorJurosParcela);

                            // The differences are added to the entry with the largest principal,
                            // so each parcel's shares add up exactly to its original charges.
                            var ultimaParcela = propostaParcelas.OrderBy(c => c.ValorParcela).LastOrDefault();
                            ultimaParcela.ValorDescontoParcela += diferencaDesconto;
                            ultimaParcela.ValorTaxaParcela += diferencaTaxa;
                            ultimaParcela.ValorMultaParcela += diferencaMulta;
                            ultimaParcela.ValorJurosParcela += diferencaJuros;
                            ultimaParcela.ValorImpostoRetido += diferencaValorImpostoRetido;
                        }
                    }
                    else
                    {
                        // Only part of the parcel fits: the copy gets just the room left, and its
                        // charges are scaled to that part.
                        var parcelacalculada = parcelaAtual.Copy2();

                        parcelacalculada.ValorParcela = maiorQuantidade;

                        CalcularValoresEncargosParcelaDistribuicao(parcelacalculada);

                        var parcelaRateio = new RenegociacaoParcelaRateio
                        {
                            ParcelaId = parcelacalculada.ParcelaId,
                            DocumentoId = parcelacalculada.DocumentoId,
                            TipoDocumento = parcelacalculada.TipoDocumento,
                            DataDocumento = parcelacalculada.DataDocumento,
                            ValorParcela = parcelacalculada.ValorParcela,
                            ValorJurosParcela = parcelacalculada.ValorJuros,
                            ValorMultaParcela = parcelacalculada.ValorMulta,
                            ValorTaxaParcela = parcelacalculada.ValorTaxa,
                            ValorDescontoParcela = parcelacalculada.ValorDesconto,
                            ValorImpostoRetido = parcelacalculada.ValorImpostoRetidoParcial,
                        };

                        propostas.ParcelasRateio.Add(parcelaRateio);

                        // The parcel keeps its unused principal for the next proposal.
                        parcelaAtual.ValorParcela -= maiorQuantidade;

                        if (parcelaAtual.ValorParcela == decimal.Zero)
                        {
                            var propostaParcelas = renegociacao.Propostas.SelectMany(p => p.ParcelasRateio.Where(parc =>
                                 parc.DocumentoId == parcelaAtual.DocumentoId
                                && parc.TipoDocumento == parcelaAtual.TipoDocumento
                                && parc.ParcelaId == parcelaAtual.ParcelaId));

                            var diferencaDesconto = parcelaAtual.ValorDesconto - propostaParcelas.Sum(p => p.ValorDescontoParcela);
                            var diferencaValorImpostoRetido = parcelaAtual.ValorImpostoRetido - propostaParcelas.Sum(p => p.ValorImpostoRetido);
                            var diferencaTaxa = parcelaAtual.ValorTaxa - propostaParcelas.Sum(p => p.ValorTaxaParcela);
                            var diferencaMulta = parcelaAtual.ValorMulta - propostaParcelas.Sum(p => p.ValorMultaParcela);
                            var diferencaJuros = parcelaAtual.ValorJuros - propostaParcelas.Sum(p => p.ValorJurosParcela);

                            var ultimaParcela = propostaParcelas.OrderBy(c => c.ValorParcela).LastOrDefault();
                            ultimaParcela.ValorDescontoParcela += diferencaDesconto;
                            ultimaParcela.ValorTaxaParcela += diferencaTaxa;
                            ultimaParcela.ValorMultaParcela += diferencaMulta;
                            ultimaParcela.ValorJurosParcela += diferencaJuros;
                            ultimaParcela.ValorImpostoRetido += diferencaValorImpostoRetido;
                        }

                        // Adding the full room fills the proposal, which ends the while loop for
                        // it.
                        porcentagem += maiorQuantidade;
                    }
                }
            }
            // Overwrites the installment amount from GerarPropostar with the sum of its rateio
            // entries: principal plus interest, fee and fine, minus discount.
            renegociacao.Propostas.ForEach(proposta =>
                proposta.ValorParcela = proposta.ParcelasRateio.Sum(p => p.ValorParcela + p.ValorJurosParcela + p.ValorTaxaParcela + p.ValorMultaParcela - p.ValorDescontoParcela));
        }

        /// <summary>
        /// Scales the parcel's charges by ValorParcela ÷ (ValorTotalParcela − ValorImpostoRetido),
        /// with a ratio of zero when the principal is not positive. For example, 500 ÷ (1000 − 0) =
        /// 0.5 turns 20 juros into 10.00.
        /// </summary>
        private void CalcularValoresEncargosParcelaDistribuicao(RenegociacaoParcela parcelaAtual)
        {
            //Valor parcela / valor total parcela
            decimal percentCalcularParcela = parcelaAtual.ValorParcela > decimal.Zero ? (parcelaAtual.ValorParcela / (parcelaAtual.ValorTotalParcela - parcelaAtual.ValorImpostoRetido))
                : decimal.Zero;

            parcelaAtual.ValorJuros = Round(parcelaAtual.ValorJuros * percentCalcularParcela, 2);
            parcelaAtual.ValorMulta = Round(parcelaAtual.ValorMulta * percentCalcularParcela, 2);
            parcelaAtual.ValorTaxa = Round(parcelaAtual.ValorTaxa * percentCalcularParcela, 2);
            parcelaAtual.ValorDesconto = Round(parcelaAtual.ValorDesconto * percentCalcularParcela, 2);

            // The retained-tax share is set only when there is a retained tax, and it is not
            // rounded.
            if (parcelaAtual.ValorImpostoRetido > decimal.Zero)
            {
                decimal por = parcelaAtual.ValorParcela / (parcelaAtual.ValorTotalParcela - parcelaAtual.ValorImpostoRetido);

                decimal encargo = parcelaAtual.ValorImpostoRetido * por;

                parcelaAtual.ValorImpostoRetidoParcial = encargo;
            }
        }

        /// <summary>
        /// Applies the renegotiation-level rates and the renegotiation date to every parcel.
        /// </summary>
        private void CalcularValorEncargos(Renegociacao renegociacao)
        {
            foreach (var parcela in renegociacao.ParcelaRenegociadas)
            {
                CalcularEncargoParcela(parcela, renegociacao);
            }
        }

        /// <summary>
        /// Does nothing for an empty list. Otherwise it throws, with the codes joined by commas and
        /// the user who lacks permission.
        /// </summary>
        private void MostraMensagemRenegociacoesNaoReprovadasCasoNecessario(List<Renegociacao> renegociacoesNaoReprovadas, AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha)
        {
            if (!renegociacoesNaoReprovadas.Any()) return;

            throw new Exception(
                $"As Renegociações [{string.Join(",", renegociacoesNaoReprovadas.Select(c => c.Codigo))}] " +
                $"não foram reprovadas, motivo: usuário [{admAprovacaoLinha.Usuario}] não tem permissão para reprova-las");
        }

        /// <summary>
        /// Only the renegotiations returned by ObterRenegociacaoDentroValorLimite get the rejected
        /// status and the reason. renegociacoesNaoReprovadas is passed to that call along with the
        /// candidates.
        /// </summary>
        private void AtualizarRenegociacoesParaReprovada(List<Renegociacao> renegociacoesParaReprovacao, List<Renegociacao> renegociacoesNaoReprovadas, AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha, string motivoReprovacao)
        {
            var renegociacaoDentroValorLimite =
                ObterRenegociacaoDentroValorLimite(renegociacoesParaReprovacao, renegociacoesNaoReprovadas, admAprovacaoLinha);

            AtualizarStatusRenegociacaoParaReprovada(renegociacaoDentroValorLimite, admAprovacaoLinha, motivoReprovacao);
        }
    }
}
