/*
 * Builds the SAP documents that a renegotiation produces: an outgoing invoice with lines for
 * principal net of discount, interest, fine and fee; a receivable that settles the old
 * installments; a journal entry for a proposal's charges; and, on SAP 9.3 or later, an internal
 * reconciliation that matches the invoice and receivable lines on the renegotiation account. It
 * also records approval signatures and history entries, and moves the status of bank slips tied to
 * the renegotiated installments. All members are private parts of ServicoRenegociacao and share
 * its repositories, the connected user and two slip filter fields.
 * AtualizarStatusBoletoGeradosCasoNecessario sets those filter fields before querying.
 * GerarReconciliacaoInterna needs the invoice's DocumentoId already filled in, and it looks up the
 * receivable by renegociacao.CodigoContaAReceber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.NotasFiscal;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.ReconciliacoesInterna;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public partial class ServicoRenegociacao : IServicoRenegociacao
    {
        /// <summary>
        /// Posts one journal entry for a proposal's charges. A single debit against the partner
        /// carries the total, and there is one credit line for each positive component. Example:
        /// juros 10, multa 5, taxa 0 gives a debit of 15 and credits of 10 and 5. The entry is sent
        /// to SAP here and comes back with its TransacaoId set.
        /// </summary>
        private LancamentoContabil ObterLancamentoEncargosPropostaRenegociacao(Renegociacao renegociacao, RenegociacaoProposta proposta, RenegociacaoParametro renegociacaoParamentro,
            EmpresaLocal empresaLocalSelecionada)
        {
            // This total becomes the partner debit. It equals the sum of the credit lines below
            // when each component is zero or positive.
            decimal encargos = proposta.ParcelasRateio.Sum(c => c.ValorJurosParcela + c.ValorMultaParcela + c.ValorTaxaParcela);

            // When there are no charges, nothing is posted and the method returns null, so callers
            // must allow for a missing entry.
            if (encargos <= 0) return null;

            var lancamentoContabil = new LancamentoContabil
            {
                DataDocumento = renegociacao.Data,
                DataLancamento = renegociacao.Data,
                DataVencimento = renegociacao.Data,
                Historico = $"Encargos Renegociação {renegociacao.Codigo} - {renegociacao.NomeParceiro} parcela {proposta.ParcelaId}"
            };

            // The debit line has no ledger account, only the partner code, so it is booked against
            // the partner.
            lancamentoContabil.Linhas.Add(new LancamentoContabilLinha
            {
                ValorDebito = encargos,
                ParceiroCodigo = renegociacao.CodigoParceiro,
                FilialId = renegociacao.FilialId
            });

            var juros = proposta.ParcelasRateio.Sum(c => c.ValorJurosParcela);
            if (juros > 0)
            {
                // Interest and fine credits use the selected local company's branch code.
                lancamentoContabil.Linhas.Add(new LancamentoContabilLinha
                {
                    ContaContabil = renegociacaoParamentro.ContaJurosRenegociacao,
                    ContaContabilNome = renegociacaoParamentro.ContaJurosRenegociacaoNome,
                    ValorCredito = juros,
                    FilialId = empresaLocalSelecionada.CodigoDaFilial
                });
            }

            var multa = proposta.ParcelasRateio.Sum(c => c.ValorMultaParcela);
            if (multa > 0)
            {
                lancamentoContabil.Linhas.Add(new LancamentoContabilLinha
                {
                    ContaContabil = renegociacaoParamentro.ContaMultaRenegociacao,
                    ContaContabilNome = renegociacaoParamentro.ContaMultaRenegociacaoNome,
                    ValorCredito = multa,
                    FilialId = empresaLocalSelecionada.CodigoDaFilial
                });
            }

            var taxa = proposta.ParcelasRateio.Sum(c => c.ValorTaxaParcela);
            if (taxa > 0)
            {
                // The fee credit takes its branch from the renegotiation rather than from the
                // selected company.
                lancamentoContabil.Linhas.Add(new LancamentoContabilLinha
                {
                    ContaContabil = renegociacaoParamentro.ContaTaxaRenegociacao,
                    ContaContabilNome = renegociacaoParamentro.ContaTaxaRenegociacaoNome,
                    ValorCredito = taxa,
                    FilialId = renegociacao.FilialId
                });
            }

            // The id that Incluir returns is stored on the entry so callers can link to the posted
            // transaction.
            var transacaoId = _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabil, null);
            lancamentoContabil.TransacaoId = transacaoId;

            return lancamentoContabil;
        }

        /// <summary>
        /// Adds one approval signature under the approval line's user and one history entry under
        /// the connected user. Both are stamped with the local DateTime.Now and keyed by the
        /// renegotiation code.
        /// </summary>
        private void PreencherAssinaturasEHistorico(AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha, List<AssinaturasAprovacaoCobranca> listaAssinaturas, Renegociacao renegociacao,
            List<RenegociacaoHistorico> listaRenegociacaoHistorico)
        {
            listaAssinaturas.Add(new AssinaturasAprovacaoCobranca
            {
                DocumentoId = renegociacao.Codigo.ToString(),
                DataAssinatura = DateTime.Now,
                Usuario = admAprovacaoLinha.Usuario
            });
            listaRenegociacaoHistorico.Add(new RenegociacaoHistorico()
            {
                DataProcesso = DateTime.Now,
                UsuarioProcesso = _usuarioConectado.UserName,
                OrigemOcorrenciaEnum = RenegociacaoOrigemOcorrenciaEnum.AprovacaoRenegociacao,
                Ocorrencia = $"Renegociação [{renegociacao.Codigo}] aprovada pelo usuário [{_usuarioConectado.UserName}]",
                RenegociacaoId = renegociacao.Codigo
            });
        }

        private void GerarReconciliacaoInterna(EmpresaLocal empresaLocalSelecionada, Renegociacao renegociacao, RenegociacaoParametro renegociacaoParamentro,
            NotaFiscalSap notaFsicalDoSap)
        {
            // Before SAP 9.3 no reconciliation is made and renegociacao.ReconciliacaoId stays
            // unchanged.
            if (!_todosSboVersion.EhSap93OuSuperior()) return;
            // The invoice is reloaded through the DI API by id and type so that its journal
            // TransacaoId is available.
            var documentoDoSap = _todosOsDocumentosDoSap.ObterPorDiApi(empresaLocalSelecionada, new IdDoDocumento()
            {
                DocumentoId = notaFsicalDoSap.DocumentoId,
                TipoDoDocumento = notaFsicalDoSap.DocumentoTipo
            });
            var contaAReceber = _todosOsContasAReceberDoSap.ObterPor(renegociacao.CodigoContaAReceber, null);
            // The reconciliation pairs the invoice's journal line with the receivable's journal
            // line on the renegotiation account.
            var reconciliacaoSap = PrepararReconciliacaoSap(documentoDoSap, contaAReceber, renegociacao, renegociacaoParamentro);
            _todasAsReconciliacaoInternaSap.Incluir(reconciliacaoSap);
            // Numero is read after Incluir, so the renegotiation keeps whatever Incluir leaves in
            // it.
            renegociacao.ReconciliacaoId = reconciliacaoSap.Numero;
        }

        /// <summary>
        /// Builds a by-account reconciliation on ContaRenegociacao with two lines. The debit points
        /// at the invoice transaction and the credit at the receivable transaction, and both use
        /// the receivable's ValorPago converted to double. Each line id comes from the dictionary
        /// of ObterLinhasIdsDoLancamentosDe.
        /// </summary>
        private ReconciliacaoInternaSap PrepararReconciliacaoSap(DocumentoDoSap documentoDoSap, ContaReceber contaAReceber, Renegociacao renegociacao,
            RenegociacaoParametro renegociacaoParamentro)
        {
            var idsDaLinhasGeradaPelaNotaFiscalEContaAReceber = ObterLinhasIdsDoLancamentosDe(contaAReceber, documentoDoSap, renegociacaoParamentro.ContaRenegociacao);
            var reconciliacaoSap = new ReconciliacaoInternaSap
            {
                ContaRazao = renegociacaoParamentro.ContaRenegociacao,
                DataReconciliacao = renegociacao.Data,
                FilialId = renegociacao.FilialId,
                TipoEnum = TipoReconcilicaoInternaEnum.PorContaContabil
            };
            reconciliacaoSap.Linhas.Add(new ReconciliacaoInternaSapLinha()
            {
                DebitoCreditoEnum = TipoDebitoCreditoEnum.Debito,
                NumeroTransacao = documentoDoSap.TransacaoId,
                ValorConciliacao = contaAReceber.ValorPago.To<double>(),
                TrasacaoIdLinha = idsDaLinhasGeradaPelaNotaFiscalEContaAReceber.FirstOrDefault(c => c.Key == documentoDoSap.TransacaoId).Value
            });
            reconciliacaoSap.Linhas.Add(new ReconciliacaoInternaSapLinha()
            {
                DebitoCreditoEnum = TipoDebitoCreditoEnum.Credito,
                NumeroTransacao = contaAReceber.TransacaoId,
                ValorConciliacao = contaAReceber.ValorPago.To<double>(),
                TrasacaoIdLinha = idsDaLinhasGeradaPelaNotaFiscalEContaAReceber.FirstOrDefault(c => c.Key == contaAReceber.TransacaoId).Value
            });
            return reconciliacaoSap;
        }

        /// <summary>
        /// For each of the two transactions, loads its journal lines and takes the first line whose
        /// ParceiroCodigo equals the renegotiation account code, or 0 if none matches. The result
        /// is keyed by transaction id.
        /// </summary>
        private Dictionary<int, int> ObterLinhasIdsDoLancamentosDe(ContaReceber contaAReceber, DocumentoDoSap documentoDoSap, string contaRenegociacao)
        {
            var lancamentosNotasFiscaisDoSap = _todosOsLancamentoContabilLinhaDoSap.ObterPor(documentoDoSap.TransacaoId, (EmpresaLocal)null);
            var idGeradoPelaNoraFiscalPorTransacaoId =
                lancamentosNotasFiscaisDoSap.FirstOrDefault(c => c.ParceiroCodigo == contaRenegociacao)?.LinhaId ?? 0;

            var lancamentosContasAReceberDoSap = _todosOsLancamentoContabilLinhaDoSap.ObterPor(contaAReceber.TransacaoId, (EmpresaLocal)null);
            var idGeradoPelaContaAReceberPorTransacaoId =
                lancamentosContasAReceberDoSap.FirstOrDefault(c => c.ParceiroCodigo == contaRenegociacao)?.LinhaId ?? 0;

            // When both transaction ids are equal, the second indexer assignment overwrites the
            // first, so the invoice's line id is kept.
            return new Dictionary<int, int>
            {
                [contaAReceber.TransacaoId] = idGeradoPelaContaAReceberPorTransacaoId,
                [documentoDoSap.TransacaoId] = idGeradoPelaNoraFiscalPorTransacaoId
            };
        }

        private void AtualizarStatusBoletoGeradosCasoNecessario(Renegociacao renegociacao)
        {
            // Continues only when Observacao is non-null and its upper-case text does not contain
            // "ERRO". Example: a null renegotiation or Observacao gives null != false, so it
            // returns. "Erro ao gerar" gives true, so it also returns.
            if (renegociacao?.Observacao?.ToUpper()?.Contains("ERRO") != false) return;

            // Only installments that carry a NossoNumero can be matched to slips. With none,
            // nothing is queried.
            var parcelasRenegociada = renegociacao.ParcelaRenegociadas.Where(c => !string.IsNullOrEmpty(c.NossoNumero)).ToList();
            if (!parcelasRenegociada.Any()) return;

            var listaNossosNumeros = parcelasRenegociada.Select(c => c.NossoNumero).ToList();
            var listaParcelasIds = parcelasRenegociada.Select(c => c.ParcelaId).ToList();

            // These are shared instance fields and keep these values after the method returns.
            _filtraBoletoCobrancaPorNossoNumero.NossoNumero = listaNossosNumeros;
            _filtraBoletoCobrancaPorParcela.ParcelaIds = listaParcelasIds;

            // Only the nosso-número filter is placed in the array (see
            // ObterFiltrosDeBoletosCobranca), so slips are selected by NossoNumero alone.
            var filtrosDeBoletoCobranca = ObterFiltrosDeBoletosCobranca();
            var boletosParaAtualizar = _todosOsBoletosDeCobranca.ObterPor(filtrosDeBoletoCobranca);
            foreach (var boletoDeCobranca in boletosParaAtualizar)
            {
                // Expired and overdue slips become RenegociadoAtivo. Because this runs first, such
                // a slip no longer matches the Ativo check below, so no slip changes twice.
                if (boletoDeCobranca.StatusEnum == StatusDeBoletoEnum.Expirado || boletoDeCobranca.StatusEnum == StatusDeBoletoEnum.EmMora)
                    boletoDeCobranca.StatusEnum = StatusDeBoletoEnum.RenegociadoAtivo;
                // Slips that are still active are cancelled. Slips in any other status are left as
                // they are.
                if (boletoDeCobranca.StatusEnum == StatusDeBoletoEnum.Ativo) boletoDeCobranca.StatusEnum = StatusDeBoletoEnum.Cancelado;
            }

            // Every fetched slip is sent to Atualizar, including those whose status did not
            // change.
            _todosOsBoletosDeCobranca.Atualizar(boletosParaAtualizar);
        }

        /// <summary>
        /// Adds the nosso-número filter whenever its list is non-null, including an empty list.
        /// With a null list the array is empty.
        /// </summary>
        private IFiltraBoletoCobranca[] ObterFiltrosDeBoletosCobranca()
        {
            var filtros = new List<IFiltraBoletoCobranca>();

            if (_filtraBoletoCobrancaPorNossoNumero.NossoNumero != null) filtros.Add(_filtraBoletoCobrancaPorNossoNumero);

            return filtros.ToArray();
        }

        private NotaFiscalSap GerarNotasFiscalDeSaida(Renegociacao renegociacao, RenegociacaoParametro renegociacaoParamentro,
            EmpresaLocal empresaLocal)
        {
            var notaFsicalDoSap = PrepararPreparNotaFicalDeSaida(renegociacao, renegociacaoParamentro, empresaLocal);
            // Incluir returns the new document id, which is written back onto the invoice.
            // GerarReconciliacaoInterna later uses it to reload the document.
            notaFsicalDoSap.DocumentoId = _todasAsNotasFiscalXmlDoSap.Incluir(notaFsicalDoSap);
            return notaFsicalDoSap;
        }

        private NotaFiscalSap PrepararPreparNotaFicalDeSaida(Renegociacao renegociacao, RenegociacaoParametro renegociacaoParamentro, EmpresaLocal empresaLocal)
        {
            // If no payment condition matches the parameter's code, condicaoDePagto is null and
            // CondicaoDePagamento becomes 0.
            var condicaoDePagto = _condicoesDePagamentos.FirstOrDefault(c => c.Codigo == renegociacaoParamentro.CondicaoPagamento);

            var setarVariasNotasFiscaisNoInicioDaObservacao = true;

            string varisNotas = string.Empty;
            // Lists each distinct (SerialDaNf, ParcelaId) pair once, in order of first appearance,
            // separated by commas. Example: pairs (123,1), (123,2), (123,1) give "123 - 1, 123 -
            // 2".
            foreach (var notaConsiderada in renegociacao.ParcelaRenegociadas.GroupBy(c => new { nota = c.SerialDaNf, parcela = c.ParcelaId }))
            {
                if (setarVariasNotasFiscaisNoInicioDaObservacao)
                {
                    varisNotas += $"{notaConsiderada.Key.nota} - {notaConsiderada.Key.parcela}";
                    setarVariasNotasFiscaisNoInicioDaObservacao = false;
                }
                else varisNotas += $", {notaConsiderada.Key.nota} - {notaConsiderada.Key.parcela}";
            }

            var inicioDaObservacao = "Renegociação referente a(s) nota(s) " + varisNotas;
            var observacaoDiario = !string.IsNullOrEmpty(renegociacaoParamentro.ObservacaoDoDiario)
                ? _servicoDeRenegociacaoParametro.ObterObservacaoDiario(renegociacao, renegociacaoParamentro.ObservacaoDoDiario)
                : "";

            // Diary notes are cut to 254 characters on SAP 10 or later and to 49 characters before
            // it.
            var maxLinhaDiario = _todosSboVersion.EhSap10OuSuperior() ? 254 : 49;

            // Sorting ascending and taking the first gives the earliest proposal due date. Today's
            // date is used when there are no proposals.
            var dataVencimentoMaximo = renegociacao.Propostas.OrderBy(c => c.DataVencimento).FirstOrDefault()?.DataVencimento ?? DateTime.Today;

            var moeda = "R$";

            // The origin document's control account is used only when the parameter enables it and
            // the renegotiation has one. Otherwise the parameter's own control account is used.
            var contaControle = renegociacaoParamentro.UsarContaControleDocumentoOrigem
                ? !string.IsNullOrEmpty(renegociacao.ContaControle) ? renegociacao.ContaControle : renegociacaoParamentro.ContaControleRenegociacao
                : renegociacaoParamentro.ContaControleRenegociacao;

            // Comments are truncated to 254 characters whatever the SAP version, unlike the diary
            // note.
            var notasFiscal = new NotaFiscalSap
            {
                DocumentoTipo = 13,
                DataVencimento = dataVencimentoMaximo,
                DataDoDocumento = renegociacao.Data,
                ParceiroCodigo = renegociacao.CodigoParceiro,
                ParceiroNome = renegociacao.NomeParceiro,
                FilialId = empresaLocal.CodigoDaFilial,
                SequenciaCodigo = renegociacaoParamentro.SequenciaGerencial,
                TipoDeNota = 1,
                CondicaoDePagamento = condicaoDePagto?.Codigo.To<int>() ?? 0,
                FormaDePagto = renegociacao.FormaDePagamento,
                DescontoPercentual = 0,
                Comentarios = inicioDaObservacao.MaxLength(254),
                ContaControle = contaControle,
                ObservacaoDiario = (observacaoDiario?.Trim() ?? inicioDaObservacao.Trim()).MaxLength(maxLinhaDiario),
                Moeda = moeda
            };

            var codigoVendedor = renegociacao.CodigoVendedor;
            // A vendor is assigned only for a positive code. Otherwise the property keeps its
            // default.
            if (codigoVendedor > 0) notasFiscal.CodigoVendedor = codigoVendedor;

            // The principal line is net of discount. Example: parcelas 1000 and desconto 50 give a
            // TotalLinha of 950. Each amount line is added only when its total is positive.
            if (renegociacao.ValorTotalParcelas > 0)
            {
                notasFiscal.Linhas.Add(new NotaFiscalLinhaSap
                {
                    ContaRazao = renegociacaoParamentro.ContaRenegociacao,
                    ItemDescricao = renegociacaoParamentro.ContaRenegociacaoNome,
                    Quantidade = 1,
                    CodigoImposto = renegociacaoParamentro.CodigoImposto,
                    TotalLinha = renegociacao.ValorTotalParcelas.To<double>() - renegociacao.ValorTotalDesconto.To<double>(),
                    UtilizacaoCodigo = renegociacaoParamentro.UtilizacaoCodigo
                });
            }

            if (renegociacao.ValorTotalJuros > 0)
            {
                notasFiscal.Linhas.Add(new NotaFiscalLinhaSap
                {
                    ContaRazao = renegociacaoParamentro.ContaJurosRenegociacao,
                    ItemDescricao = renegociacaoParamentro.ContaJurosRenegociacaoNome,
                    Quantidade = 1,
                    CodigoImposto = renegociacaoParamentro.CodigoImposto,
                    TotalLinha = renegociacao.ValorTotalJuros.To<double>(),
                    UtilizacaoCodigo = renegociacaoParamentro.UtilizacaoCodigo
                });
            }

            if (renegociacao.ValorTotalMulta > 0)
            {
                notasFiscal.Linhas.Add(new NotaFiscalLinhaSap
                {
                    ContaRazao = renegociacaoParamentro.ContaMultaRenegociacao,
                    ItemDescricao = renegociacaoParamentro.ContaMultaRenegociacaoNome,
                    Quantidade = 1,
                    CodigoImposto = renegociacaoParamentro.CodigoImposto,
                    TotalLinha = renegociacao.ValorTotalMulta.To<double>(),
                    UtilizacaoCodigo = renegociacaoParamentro.UtilizacaoCodigo
                });
            }

            if (renegociacao.ValorTotalTaxa > 0)
            {
                notasFiscal.Linhas.Add(new NotaFiscalLinhaSap
                {
                    ContaRazao = renegociacaoParamentro.ContaTaxaRenegociacao,
                    ItemDescricao = renegociacaoParamentro.ContaTaxaRenegociacaoNome,
                    Quantidade = 1,
                    CodigoImposto = renegociacaoParamentro.CodigoImposto,
                    TotalLinha = renegociacao.ValorTotalTaxa.To<double>(),
                    UtilizacaoCodigo = renegociacaoParamentro.UtilizacaoCodigo
                });
            }

            // Each proposal becomes one invoice installment, with its payment form and
            // slip-generation flag carried in user fields.
            foreach (var proposta in renegociacao.Propostas)
            {
                var parcela = new NotaFiscalParcelaSap
                {
                    DataVencimento = proposta.DataVencimento,
                    ValorParcela = proposta.ValorParcela.To<double>()
                };
                parcela.CamposDeUsuario.Add("U_IB_FormaPgto", proposta.CodigoFormaDePgto);
                parcela.CamposDeUsuario.Add("U_IB_GerarBoleto", proposta.GerarBoleto);
                notasFiscal.Parcelas.Add(parcela);
            }

            // One reference is added per distinct (DocumentoId, TipoDocumento), so several
            // installments of the same document yield a single reference.
            notasFiscal.NotasReferencia = renegociacao.ParcelaRenegociadas
                .GroupBy(c => new { c.DocumentoId, c.TipoDocumento }).Select(p => new NotaFiscalReferenciaSap
                {
                    DocumentoId = p.Key.DocumentoId,
                    DocumentotTipo = p.Key.TipoDocumento
                }).ToList();

            return notasFiscal;
        }

        /// <summary>
        /// Builds and posts the receivable, then copies MensagemExcessao into
        /// renegociacao.Observacao. If the template is left unchanged, that text is non-null and
        /// has no "ERRO", which lets AtualizarStatusBoletoGeradosCasoNecessario proceed. Returns
        /// DocNumero as it stands after Incluir.
        /// </summary>
        private int GerarContasAReceberParcelasEmAberto(Renegociacao renegociacao, RenegociacaoParametro renegociacaoParamentro,
            EmpresaLocal empresaLocal)
        {
            var contaAReceber = PrepararContasAReceber(renegociacao, renegociacaoParamentro, empresaLocal);
            var mensagemExcessao = "Não foi possível gerar contas a receber [{0}:{1}]";
            contaAReceber.MensagemExcessao = mensagemExcessao;
            _todosOsContasAReceberDoSap.Incluir(contaAReceber, empresaLocal);
            renegociacao.Observacao = contaAReceber.MensagemExcessao;
            return contaAReceber.DocNumero;
        }

        private ContaReceber PrepararContasAReceber(Renegociacao renegociacao, RenegociacaoParametro renegociacaoParamentro,
            EmpresaLocal empresaLocal)
        {
            // Installments are rounded away from zero, while discounts use decimal.Round's default
            // half-to-even rounding. For example, 0.125 becomes 0.13 in the first sum but 0.12 in
            // the second.
            var vlrPagoSomado = renegociacao.ParcelaRenegociadas.Sum(p => decimal.Round(p.ValorParcela, 2, MidpointRounding.AwayFromZero));
            var descontos = renegociacao.ParcelaRenegociadas.Sum(p => decimal.Round(p.ValorDesconto, 2));

            var contaAReceber = new ContaReceber
            {
                DataVencimento = renegociacao.Data,
                DataDocumento = renegociacao.Data,
                DataLancamento = renegociacao.Data,
                ParceiroCodigo = renegociacao.CodigoParceiro,
                ParceiroNome = renegociacao.NomeParceiro,
                FilialCodigo = empresaLocal.CodigoDaFilial,
                ContaContabil = renegociacaoParamentro.ContaRenegociacao,
                ValorPago = decimal.Round(vlrPagoSomado - descontos, 2, MidpointRounding.AwayFromZero),
                ObservacaoDiario = !string.IsNullOrEmpty(renegociacaoParamentro.ObservacaoDoDiario)
                    ? _servicoDeRenegociacaoParametro.ObterObservacaoDiario(renegociacao, renegociacaoParamentro.ObservacaoDoDiario)
                    : $"Renegociação {renegociacao.Codigo} - {renegociacao.CodigoParceiro}"
            };

            // Each renegotiated installment becomes one settled note. Its amount is installment
            // plus retained tax (first rounded to 8 places) minus discount, then rounded to 2.
            // Example: 100 + 1.5 - 10 = 91.50.
            foreach (var parcelaPagar in renegociacao.ParcelaRenegociadas)
            {
                var notaContaReceber = new ContaReceberNota
                {
                    DocumentoId = parcelaPagar.DocumentoId,
                    ParcelaId = parcelaPagar.ParcelaId,
                    TipoDeDocumentoEnum = (ObjetoDeDocumentoEnum)parcelaPagar.TipoDocumento,
                    ValorPago = decimal.Round(
                        parcelaPagar.ValorParcela + decimal.Round(parcelaPagar.ValorImpostoRetido, 8, MidpointRounding.AwayFromZero) -
                        parcelaPagar.ValorDesconto, 2, MidpointRounding.AwayFromZero)
                };

                // The discount is recorded on the note only for documents other than journal
                // entries, and only when both the paid amount and the discount are positive.
                if (notaContaReceber.TipoDeDocumentoEnum != ObjetoDeDocumentoEnum.oJournalEntry && notaContaReceber.ValorPago > 0 && parcelaPagar.ValorDesconto > 0)
                    notaContaReceber.ValorDesconto = parcelaPagar.ValorDesconto;

                contaAReceber.Notas.Add(notaContaReceber);
            }

            return contaAReceber;
        }
    }
}
