/*
 * Turns card payment movements into SAP deposits and updates the matching card receipts.
 * GerarDepositoCartaoELogComprovantes builds one deposit from a batch of SAP receipts, writes the
 * new deposit id back onto each receipt, saves the receipts as updates or inserts, and logs each
 * one. ProcessarCancelamentoDePagamento works one contract at a time: it copies cancellation data
 * from each movement onto its SAP receipt, hands the batch to GerarDepositoPorCancelamento, then
 * links the saved movements to the resulting deposit. ProcessarAjusteDePagamento groups movements
 * by consolidator and contract, may override service accounts from adjustment reasons, and passes
 * each group to PrepararEProcessarAjusteDePagamentoDoContrato.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Depositos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

#endregion

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Takes every deposit header field (bank account, history, branch, dates, commission
        /// account, cost centres) from the first receipt only. The other receipts add only their
        /// own lines, so the batch is expected to share these values.
        /// </summary>
        private void GerarDepositoCartaoELogComprovantes(
            List<ComprovanteDeCartaoSap> comprovantesParaDeposito,
            List<ComprovanteDeCartao> comprovantesDeCartao)
        {
            // An empty batch returns here before anything is written.
            var comprovanteDeCartaoSap = comprovantesParaDeposito.FirstOrDefault();
            if (comprovanteDeCartaoSap == null) return;

            // History is cut to 254 characters when the SBO version check passes and to 50
            // otherwise. A 120-character text stays whole in the first case and keeps its first 50
            // characters in the second.
            var depositoSap = new DepositoSap
            {
                ContaContabilBanco = comprovanteDeCartaoSap.ContaContabilBaixa,
                Historico = _todosSboVersion.EhSap10OuSuperior()
                    ? comprovanteDeCartaoSap.Historico.MaxLength(254)
                    : comprovanteDeCartaoSap.Historico.MaxLength(50)
            };
            // A branch of zero or less leaves FilialId at the deposit's default.
            if (comprovanteDeCartaoSap.FilialId > 0)
            {
                depositoSap.FilialId = Convert.ToInt32(comprovanteDeCartaoSap.FilialId);
            }
            depositoSap.Data = comprovanteDeCartaoSap.DataDaBaixa;
            depositoSap.ContaContabilBanco = comprovanteDeCartaoSap.ContaContabilBaixa;
            depositoSap.ContaContabilComissao = comprovanteDeCartaoSap.ContaContabilComissao;
            depositoSap.DataComissao = comprovanteDeCartaoSap.DataDaBaixa;
            // Builds one deposit line per receipt, with amounts rounded to two places using
            // banker's rounding. For example, 10.125 becomes 10.12 and 10.135 becomes 10.14.
            var depositosCartao = comprovantesParaDeposito
                .Select(x => new DepositoCartaoSap
                {
                    ComprovanteId = x.Id,
                    Valor = decimal.Round(x.ValorDaParcela, 2, MidpointRounding.ToEven),
                    ValorComissao = decimal.Round(x.ValorComissao, 2, MidpointRounding.ToEven)
                })
                .ToList();

            // Cost centres are copied only when the first receipt has them enabled.
            if (comprovanteDeCartaoSap.HabilitarCentrosDeCustos)
            {
                depositoSap.HabilitarCentrosDeCustos = comprovanteDeCartaoSap.HabilitarCentrosDeCustos;
                depositoSap.CentroDeCustos1 = comprovanteDeCartaoSap.CentroDeCustos1;
                depositoSap.CentroDeCustos2 = comprovanteDeCartaoSap.CentroDeCustos2;
                depositoSap.CentroDeCustos3 = comprovanteDeCartaoSap.CentroDeCustos3;
                depositoSap.CentroDeCustos4 = comprovanteDeCartaoSap.CentroDeCustos4;
                depositoSap.CentroDeCustos5 = comprovanteDeCartaoSap.CentroDeCustos5;
            }
            
            depositoSap.DepositoCartoes = depositosCartao;
            // Incluir returns the deposit id, which is then stored in every receipt's DocBaixa.
            // This has to happen before conversion and logging so both carry the new id.
            var depositoId = _todosOsDepositoSap.Incluir(depositoSap);

            comprovantesParaDeposito
                .ForEach(c => c.DocBaixa = depositoId);
            var comprovanteDeCartaos =
                ConverterParaComprovanteDeCartao(comprovantesParaDeposito, comprovantesDeCartao);

            // A converted receipt whose ComprovanteId already exists in comprovantesDeCartao is
            // updated. Every other converted receipt is inserted as new.
            var idsComprovantes =
                comprovantesDeCartao.Select(x => x.ComprovanteId)
                    .ToList();
            var comprovanteDeCartaosParaIncluir = comprovanteDeCartaos.Where(x => !idsComprovantes.Contains(x.ComprovanteId)).ToArray();
            var comprovanteDeCartaosParaAlterar = comprovanteDeCartaos.Where(x => idsComprovantes.Contains(x.ComprovanteId)).ToArray();
            _todosComprovanteDeCartao.Atualizar(comprovanteDeCartaosParaAlterar);
            _todosComprovanteDeCartao.Incluir(comprovanteDeCartaosParaIncluir);

            var comprovantesDeCartaologs = new List<ComprovanteDeCartaoLog>();

            // Writes one log entry per receipt in the batch, recording the connected user, local
            // time and the deposit id now held in DocBaixa.
            foreach (var sap in comprovantesParaDeposito)
            {
                var comprovanteDeCartaoLog = new ComprovanteDeCartaoLog
                {
                    Usuario = _usuarioConectado.UserName,
                    DataDeCricao = DateTime.Now,
                    ComprovanteId = sap.Id,
                    DepositoId = sap.DocBaixa,
                    MensagemLog = @"Baixado por liquidação de pagamento",
                    Origem = Convert.ToInt32(TipoDeConciliacao.Conciliador)
                };
                comprovantesDeCartaologs.Add(comprovanteDeCartaoLog);
            }

            _todosComprovanteDeCartaoLog.Incluir(comprovantesDeCartaologs);
        }

        /// <summary>
        /// Each contract group does one receipt query, one deposit generation and one batch update
        /// of its movements.
        /// </summary>
        private void ProcessarCancelamentoDePagamento(
            List<MovimentoDeCartao> movimentos,
            Action<string> progresso = null)
        {
            var movimentosPorContrato = movimentos.GroupBy(m => m.ContratoCodigo);
            foreach (var grupoDeContrato in movimentosPorContrato)
            {
                var contratoCartao = _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(grupoDeContrato.Key);
                var comprovantesParaLiquidar = new List<ComprovanteDeCartaoSap>();
                var movimentosParaSalvar = new List<MovimentoDeCartao>();
                var filtrosComprovanteDeCartao = new List<IFiltroComprovanteDeCartao>
                {
                    _filtroComprovanteDeCartaoPorId
                };

                var comprovantesId = new List<int>();
                // Filtering again by the group key gives the same movements as the group itself,
                // now as a list.
                var movimentosDeCartao = movimentos.Where(m => m.ContratoCodigo == grupoDeContrato.Key).ToList();
                movimentosDeCartao.ForEach(m => comprovantesId.Add(m.ComprovanteDeCartaoLinhaId));
                // The id filter is a shared field. Its ListIds are overwritten for each contract
                // before the query, and the filter is the only one passed in.
                _filtroComprovanteDeCartaoPorId.ListIds = comprovantesId;

                var comprovanteDeCartaoDoSap =
                    _todosComprovanteDeCartaoDoSap.ObterPor(filtrosComprovanteDeCartao.ToArray());

                // Loads the existing card receipts for the SAP receipts found.
                // GerarDepositoPorCancelamento receives them together with the receipts to settle.
                var comprovantesId2 = comprovanteDeCartaoDoSap.Select(x => x.Id).ToList();
                var comprovanteDeCartaos = _todosComprovanteDeCartao.ObterPor(comprovantesId2);

                foreach (var movimentoCancelado in movimentosDeCartao)
                {
                    var comprovanteDeCartaoSap = comprovanteDeCartaoDoSap
                        .FirstOrDefault(c => c.Id == movimentoCancelado.ComprovanteDeCartaoLinhaId);
                    // A movement with no matching SAP receipt is skipped. It is not marked
                    // Processado and is not saved.
                    if (comprovanteDeCartaoSap == null) continue;

                    movimentoCancelado.StatusEnum = StatusDoMovimentoDeCartaoEnum.Processado;
                    comprovanteDeCartaoSap.NumeroDoDocNsu = movimentoCancelado.NumeroDoComprovante;
                    comprovanteDeCartaoSap.NumeroDoResumoDeVenda = movimentoCancelado.NumeroDoResumo.ToString();
                    comprovanteDeCartaoSap.DataDoResumoDeVenda = movimentoCancelado.DataDoResumo;
                    comprovanteDeCartaoSap.MotivoDoCancelamento = movimentoCancelado.MotivoAjuste;
                    comprovanteDeCartaoSap.DataDoCancelamento = movimentoCancelado.DataDoProcessamento;
                    comprovanteDeCartaoSap.OrigemDoCancelamento = movimentoCancelado.TipoDeAjuste;
                    comprovanteDeCartaoSap.NumeroDoProcessoDeChargeBack = movimentoCancelado.NumeroDoProcesso;
                    comprovanteDeCartaoSap.DataDoProcesso = movimentoCancelado.DataDoProcessamento;
                    comprovanteDeCartaoSap.TipoDeAcaoEnum = TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento;
                    comprovanteDeCartaoSap.MovimentoPagamentoId = movimentoCancelado.Id;
                    comprovanteDeCartaoSap.ConciliadoManual = movimentoCancelado.ConciliadoManual;
                    // ConciliadoManual is an int compared with 1. For manually matched movements,
                    // the receipt number is rebuilt from the contract, and leading zeros are
                    // stripped from the instalment. For example, "003" becomes "3" and "000"
                    // becomes an empty string.
                    if (movimentoCancelado.ConciliadoManual == Convert.ToInt32(true))
                    {
                        comprovanteDeCartaoSap.Comprovante = ObterComprovante(movimentoCancelado, contratoCartao);
                        comprovanteDeCartaoSap.Parcela = movimentoCancelado.NumeroDaParcela.TrimStart('0');
                    }

                    // The contract's branch is used only when the receipt has no branch of its
                    // own.
                    if (contratoCartao.FilialId > 0 && comprovanteDeCartaoSap.FilialId == 0)
                    {
                        comprovanteDeCartaoSap.FilialId = contratoCartao.FilialId;
                    }

                    // The cancellation account is resolved per movement, from the contract and the
                    // movement's product.
                    comprovanteDeCartaoSap.ContaContabilCancelamento =
                        _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(
                            contratoCartao,
                            TipoDeContaContabilEnum.ContaContabilCancelamento,
                            movimentoCancelado.Produto);

                    // The administration fee, rounded to two places with banker's rounding,
                    // becomes the receipt's commission.
                    comprovanteDeCartaoSap.ValorComissao =
                        decimal.Round(movimentoCancelado.TaxaDeAdministracao, 2, MidpointRounding.ToEven);

                    comprovantesParaLiquidar.Add(comprovanteDeCartaoSap);
                    movimentosParaSalvar.Add(movimentoCancelado);
                }
                // Progress is reported after all movements of the contract are prepared and before
                // the deposit is generated.
                progresso?.Invoke($@"Processando Cancelamento de Pagamento do contrato [{contratoCartao.NumeroDoContrato}]");
                GerarDepositoPorCancelamento(comprovantesParaLiquidar, comprovanteDeCartaos, true,
                    TipoDeConciliacao.Conciliador);

                // The deposit is looked up through the DocBaixa of the first SAP receipt returned
                // by the query, or id 0 when none was returned. Every saved movement of the
                // contract gets that deposit's id and transaction id.
                var deposito = _todosOsDepositoSap.ObterPor(comprovanteDeCartaoDoSap.FirstOrDefault()?.DocBaixa ?? 0);
                if (deposito != null)
                    movimentosParaSalvar.ForEach(m =>
                    {
                        m.DepositoFinanceiroId = deposito.DepositoId;
                        m.LancamentoContabilId = deposito.TransacaoId;
                    });

                // Movements are saved even when no deposit was found; in that case their deposit
                // and entry ids are left unchanged.
                _todosMovimentoDeCartao.Atualizar(movimentosParaSalvar);
            }
        }

        /// <summary>
        /// Contracts and consolidators for all groups are fetched in one call each before the loop,
        /// so each group is only looked up in memory.
        /// </summary>
        private void ProcessarAjusteDePagamento(List<MovimentoDeCartao> movimentos, Action<string> progresso = null)
        {
            // Groups by the consolidator and contract pair. A contract that appears under two
            // consolidators forms two separate groups.
            var ajusteDePagamentoPorContrato = movimentos
                .GroupBy(c => new {c.ConsolidadorCodigo, c.ContratoCodigo})
                .ToList();
            var codigosDeContratos = ajusteDePagamentoPorContrato.Select(x => x.Key.ContratoCodigo)
                .ToList();
            var codigosDeConsolidadores =
                ajusteDePagamentoPorContrato.Select(x => x.Key.ConsolidadorCodigo).ToList();

            var contratosCartao = _servicoDeContratoDeCartaoDeCredito.ObterPor(codigosDeContratos.ToArray(),
                true);
            var consolidadoresDeCartoes =
                _servicoDeContratoDeCartaoDeCredito.ObterConsolidadoresPor(codigosDeConsolidadores, true);

            foreach (var grupoDeContrato in ajusteDePagamentoPorContrato)
            {
                // Either lookup can return null, and the null value is passed on unchanged.
                var contratoCartao = contratosCartao
                    .FirstOrDefault(c => c.Codigo == grupoDeContrato.Key.ContratoCodigo);
                var consolidador = consolidadoresDeCartoes.FirstOrDefault(c =>
                    c.Codigo == grupoDeContrato.Key.ConsolidadorCodigo);

                var movimentosDeCredito = grupoDeContrato.ToList();
                // When the consolidator uses adjustment-reason accounts, each movement's
                // MotivoAjuste is matched against that consolidator's reasons by code. A match
                // replaces the movement's domestic and foreign service accounts; movements with no
                // match keep the accounts they already had.
                if (consolidador != null && consolidador.UsarContaContabilMotivoAjuste)
                {
                    var motivosDoConsolidador = _todosMotivosDeAjuste.ObterPorConsolidador(consolidador.Codigo);
                    movimentosDeCredito.ForEach(m =>
                    {
                        var motivoDeAjuste = motivosDoConsolidador.FirstOrDefault(c =>
                            c.Codigo == m.MotivoAjuste);
                        if (motivoDeAjuste != null)
                        {
                            m.ContaContabilServico = motivoDeAjuste.ContaContabil;
                            m.ContaContabilServicoExterior = motivoDeAjuste.ContaContabilExterior;
                        }
                    });
                }

                PrepararEProcessarAjusteDePagamentoDoContrato(progresso, contratoCartao, movimentosDeCredito,
                    consolidador);
            }
        }
    }
}
