/*
 * Helpers used while processing a bank collection return, to update boletos and the records tied
 * to them. Grouped installments and SAP documents are loaded in batches of up to 3000 IDs, and the
 * installment list feeds the document lookup. Per-occurrence helpers copy Pix data, nosso número,
 * linha digitável and cartório values onto the boleto in memory. ProcessarBaixaDoBoleto resolves
 * the write-off account and writes the receivable, then stores its code on both the boleto and the
 * occurrence. GravarHistoricoDoBoletoEAtualizarBoleto persists a history row and then the boleto.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Gravar histórico do boleto
        /// </summary>
        /// <param name="boleto">boleto que será atualizado</param>
        /// <param name="mensagem">Mensagem para ser gravada no log do boleto</param>
        /// <param name="ocorrenciaBanco">Ocorrência bancária para ser gravada no histórico do boleto</param>
        private void GravarHistoricoDoBoletoEAtualizarBoleto(BoletoDeCobranca boleto, string mensagem, string ocorrenciaBanco = null, bool naoAtualizarContasReceberBoleto = false, int tipoDocumentoCtaReceber = 0)
        {
            // The snapshot is taken from the boleto as it stands now. A positive
            // tipoDocumentoCtaReceber overrides the boleto's type: 0 keeps boleto.TipoDeDocumento
            // and 5 records 5. The user is "SERVICO - " plus the machine name when called by the
            // service. OcorrenciaBanco stays null when null and is cut with MaxLength(400) when
            // longer than 400 characters, so a 450-character text is cut while a 400-character one
            // is kept as is.
            var boletoDeCobrancaHistorico = new BoletoDeCobrancaHistorico
            {
                EmpresaId = boleto.EmpresaId,
                Status = boleto.Status,
                BoletoId = boleto.Codigo,
                TipoDocumento = tipoDocumentoCtaReceber > decimal.Zero ? tipoDocumentoCtaReceber : boleto.TipoDeDocumento,
                DocContasReceber = boleto.CodigoDoContasReceber,
                Situacao = boleto.Situacao,
                Data = DateTime.Now,
                Usuario = ChamadoPeloServico ? "SERVICO - "+_informacoesAmbiente.NomeMaquina : _usuarioConectado.UserName,
                Mensagem = mensagem,
                TipoDeAmbienteEnum = boleto.TipoDeAmbiente,
                Obervacao = boleto.MotivoAlteracao,
                OcorrenciaBanco = ocorrenciaBanco != null ? ocorrenciaBanco.Length > 400 ? ocorrenciaBanco.MaxLength(400) : ocorrenciaBanco : ocorrenciaBanco
            };

            // This runs after the snapshot, so the history row keeps the old CodigoDoContasReceber
            // while the boleto is saved with 0.
            if (naoAtualizarContasReceberBoleto)
            {
                boleto.CodigoDoContasReceber = 0.To<int>();
            }

            
            // The history row is inserted before the boleto update, each passed as a one-element
            // list.
            _todosOsBoletoDeCobrancaHistorico.Incluir(new List<BoletoDeCobrancaHistorico> { boletoDeCobrancaHistorico });
            _todosOsBoletosDeCobranca.Atualizar(new List<BoletoDeCobranca> { boleto });
        }

        private List<BoletoDeCobrancaParcela> ObterParcelasDosBoletos(List<BoletoDeCobranca> boletos, Action<int, int, string> barraDeProgresso = null)
        {
            // Only boletos flagged ParcelasAgrupadas take part. Other boletos are resolved through
            // their own DocumentoId in ObterDocumentosDosBoletos.
            var listIdBoletos = boletos.Where(b => b.ParcelasAgrupadas)
                                       .Select(x => x.Codigo).ToList();
            var maxList = 3000;
            
            // With no grouped boleto the method returns an empty list, without querying and
            // without reporting progress.
            if (!listIdBoletos.Any()) return new List<BoletoDeCobrancaParcela>();

            var totalRegistros = listIdBoletos.Count;
            var registroIniciados = 0;

            var listParcelaDoBoleto = new List<BoletoDeCobrancaParcela>();

            // More than 3000 IDs are queried in slices. For 7000 IDs the slices are 3000, 3000 and
            // 1000, and progress reads 3000, 6000 and 7000 of 7000. Exactly 3000 IDs take the
            // single-query branch.
            if (totalRegistros > maxList)
            {

                while (registroIniciados < totalRegistros)
                {
                    var listIdBoletosSeparado = listIdBoletos
                        .Skip(registroIniciados)
                        .Take(maxList)
                        .ToList();

                    listParcelaDoBoleto.AddRange(_todosOsBoletoDeCobrancaParcela.ObterPor(listIdBoletosSeparado));
                    // The counter advances by the real slice size, so the last, shorter slice ends
                    // the loop at totalRegistros.
                    registroIniciados += listIdBoletosSeparado.Count;
                    
                    var mensagem = $"Buscando as parcelas dos boletos agrupados {registroIniciados} de {totalRegistros}";
                    barraDeProgresso?.Invoke(registroIniciados, totalRegistros, mensagem);
                }
            }
            else
            {

                // In the single-query branch, progress is reported as complete before the query
                // runs.
                var mensagem = $"Buscando as parcelas dos boletos agrupados {listIdBoletos.Count} de {listIdBoletos.Count}";
                barraDeProgresso?.Invoke(listIdBoletos.Count, listIdBoletos.Count, mensagem);
               
                listParcelaDoBoleto = _todosOsBoletoDeCobrancaParcela.ObterPor(listIdBoletos);
            }

            return listParcelaDoBoleto;
        }

        private List<DocumentoDoSap> ObterDocumentosDosBoletos(List<BoletoDeCobranca> boletos, List<BoletoDeCobrancaParcela> listaBoletoParcela, IEmpresaLocal empresaLocal)
        {
            var documentosDoSap = new List<DocumentoDoSap>();
            // The early return checks only the boletos, so an empty boleto list yields no
            // documents even if installments were passed.
            if (!boletos.Any()) return documentosDoSap;

            // Manual LCM entries and standalone boletos have no SAP document to load, so they are
            // excluded.
            var tipoDeDocumentoNaoPermitidos = new List<TipoDeDocumentoDeBoletoEnum> { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso };
            // IDs from non-grouped boletos are not deduplicated, so two boletos on the same
            // document add the same ID twice.
            var listIdDocumentos = boletos.Where(b => !b.ParcelasAgrupadas && !tipoDeDocumentoNaoPermitidos.Contains(b.TipoDeDocumentoEnum))
                                          .Select(b => new IdDoDocumento { DocumentoId = b.DocumentoId, TipoDoDocumento = b.TipoDeDocumento }).ToList();
            
            // Installments of grouped boletos add one ID per distinct (DocumentoId, TipoDocumento)
            // pair, skipping LCM object types.
            listIdDocumentos.AddRange(listaBoletoParcela.Where(x => x.TipoDocumento != _tipoDeObjetoLcm)
                                                        .GroupBy(x => new {x.DocumentoId, x.TipoDocumento})
                                                               .Select(p => new IdDoDocumento { DocumentoId = p.Key.DocumentoId, TipoDoDocumento = p.Key.TipoDocumento }).ToList());

            if (!listIdDocumentos.Any()) return documentosDoSap;

            var maxList = 3000;
            
            // Fewer than 3000 IDs are read in one call. Exactly 3000 go through the loop as a
            // single slice, which gives the same result.
            if (listIdDocumentos.Count < maxList)
            {
                documentosDoSap = _todosOsDocumentosDoSap.ObterPor(empresaLocal, listIdDocumentos.ToArray());

                return documentosDoSap;
            }

            var registroIniciados = 0;
            while (registroIniciados < listIdDocumentos.Count)
            {
                var listaIds = listIdDocumentos.Skip(registroIniciados).Take(maxList).ToList();

                documentosDoSap.AddRange(_todosOsDocumentosDoSap.ObterPor(
                                    empresaLocal,listaIds.ToArray()));

                registroIniciados += listaIds.Count;
            }

            return documentosDoSap;
        }

        private static void AtualizaDadosPixSeNecessario(RetornoCobrancaOcorrencia ocorrencia, BoletoDeCobranca boletoDeCobranca)
        {
            // Each Pix field is copied only when the occurrence has a value and the boleto's field
            // is null or empty, so Pix data already on the boleto is never overwritten.
            if (!string.IsNullOrEmpty(ocorrencia.QrCodePix) && string.IsNullOrEmpty(boletoDeCobranca.QrCodePix)) 
            {
                boletoDeCobranca.QrCodePix = ocorrencia.QrCodePix;
            }

            if (!string.IsNullOrEmpty(ocorrencia.LinkUrlPix) && string.IsNullOrEmpty(boletoDeCobranca.LinkUrlPix))
            {
                boletoDeCobranca.LinkUrlPix = ocorrencia.LinkUrlPix;
            }

            if (!string.IsNullOrEmpty(ocorrencia.TxIdPix) && string.IsNullOrEmpty(boletoDeCobranca.TxIdPix))
            {
                boletoDeCobranca.TxIdPix = ocorrencia.TxIdPix;
            }
        }

        private void AtualizaNossoNumeroNoBoletoSeNecessario(ContratoBancario contratoBancario,
            RetornoCobrancaOcorrencia ocorrencia, BoletoDeCobranca boletoDeCobranca)
        {
            // Checks run in order, and any match leaves the boleto unchanged: a blank nosso
            // número, a debit return layout, Caixa on a 400 layout where the bank does not
            // generate the number, and an occurrence flagged not to update collection data.
            if (String.IsNullOrEmpty(ocorrencia.NossoNumero?.Trim()))
                return;

            if (contratoBancario.LayoutDeRetorno.ToUpper().Contains(SufixoLayoutDebito))
                return;

            if (_servicoDeContratoBancario.EhCaixa(ocorrencia.Banco))
            {
                if (EhLayout400(contratoBancario.LayoutDeRetorno))
                {
                    if (!contratoBancario.BancoGeraNossoNumero)
                    {
                        return;
                    }
                }
            }

            if (ocorrencia.NaoAtualizarDadosCobranca)
            {
                return;
            }

            // Values are compared after trimming, but the untrimmed value from the occurrence is
            // stored. " 123" versus "123" counts as equal and is not rewritten.
            if (boletoDeCobranca.NossoNumero?.Trim() != ocorrencia.NossoNumero?.Trim())
            {
                boletoDeCobranca.NossoNumero = ocorrencia.NossoNumero;
            }
        }

        private void AtualizaNossoNumeroCorrespondenteNoBoletoSeNecessario(RetornoCobrancaOcorrencia ocorrencia,
            BoletoDeCobranca boletoDeCobranca)
        {
            // A blank correspondent number is ignored. Otherwise the same trimmed comparison
            // applies, with no layout or bank checks.
            if (String.IsNullOrEmpty(ocorrencia.NossoNumeroCorrespondente?.Trim()))
                return;

            if (boletoDeCobranca.NossoNumeroCorrespondente?.Trim() != ocorrencia.NossoNumeroCorrespondente?.Trim())
            {
                boletoDeCobranca.NossoNumeroCorrespondente = ocorrencia.NossoNumeroCorrespondente;
            }
        }

        private void AtualizaLinhaDigitavelNoBoletoSeNecessario(ContratoBancario contratoBancario,
            BoletoDeCobranca boletoDeCobranca, IContaCorrenteCobranca contaCorrente, RetornoCobrancaOcorrencia ocorrencia )
        {
            // The linha digitável is recalculated only when the contract asks for it and the
            // occurrence does not block updates to collection data.
            if (!contratoBancario.AtualizarLinhaDigitavelNoRetorno)
                return;

            if (ocorrencia.NaoAtualizarDadosCobranca)
            {
                return;
            }

            // The recalculation works on a one-element list built around this boleto with this
            // contract and account.
            _servicoDeBoletoDeCobranca.RecalcularLinhaDigitavelBoleto(new List<BoletoDeCobranca> { boletoDeCobranca },
                null, false, false,
                contaCorrente, contratoBancario, true);
        }

        private void AtualizaBaixaEmCartorioNoBoletoSeNecessario(RetornoCobrancaOcorrencia ocorrencia,
            BoletoDeCobranca boletoDeCobranca)
        {
            // Only a positive fee replaces DespesaCartorio. A zero or negative fee leaves the
            // earlier value in place.
            if (ocorrencia.TaxaBancaria <= decimal.Zero)
                return;

            boletoDeCobranca.DespesaCartorio = ocorrencia.TaxaBancaria;
        }

        private void AtualizaCodigoLcmCartorioNoBoletoSeNecessario(RetornoCobrancaOcorrencia ocorrencia,
            BoletoDeCobranca boletoDeCobranca)
        {
            // Zero counts as a valid code and is copied; only negative values are skipped.
            if (ocorrencia.CodigoLcmDespesasCartorio >= 0)
            {
                boletoDeCobranca.CodigoLcmDespesasCartorio = ocorrencia.CodigoLcmDespesasCartorio;
            }
        }

        private bool EhLayout400(string layoutDeRetorno)
        {
            // Null or empty layouts return false. Otherwise only the layout is upper-cased before
            // it is matched against the four layout constants.
            return !String.IsNullOrEmpty(layoutDeRetorno) &&
                   (layoutDeRetorno.ToUpper().Contains(LayoutSigCb400) || layoutDeRetorno.ToUpper().Contains(LayoutCnab400) || layoutDeRetorno.ToUpper().Contains(LayoutCbr643) ||
                    layoutDeRetorno.ToUpper().Contains(LayoutCbr641));
        }

        private void ProcessarBaixaDoBoleto(EmpresaLocal empresaLocalDoBoleto, RetornoCobranca retornoCobranca,
            ContratoBancario contratoBancario, string observacaoDiarioContabil, RetornoCobrancaOcorrencia ocorrencia,
            BoletoDeCobranca boletoDeCobranca, string codigoDoProjeto, int filialId, decimal valorPago, List<ContaBancariaDaEmpresa> listContasEmpresas
            , List<DocumentoDoSap> documentosDoSap, List<LancamentoContabilLinha> documentosLcmLinha, List<BoletoDeCobrancaParcela> parcelasBoletosAgrupados)
        {
            // The payment check runs first, using the contract's setting for write-off occurrences
            // without payment.
            VerificaSeEhPagamento(boletoDeCobranca, ocorrencia, contratoBancario.NaoProcessarOcorrenciaDeBaixaSemPagamento);

            // When the boleto belongs to a company other than the contract's, that company's
            // write-off account is taken from the contract's company list. A missing entry or a
            // null account falls back to the contract's own ContaContabilBaixa.
            var contaContabilBaixa = boletoDeCobranca.EmpresaId != contratoBancario.EmpresaId
                ? contratoBancario.Empresas?.FirstOrDefault(e => e.EmpresaCodigo == boletoDeCobranca.EmpresaId)?.ContaContabilParaBaixa
                : contratoBancario.ContaContabilBaixa;

            if (contaContabilBaixa == null)
            {
                contaContabilBaixa = contratoBancario.ContaContabilBaixa;
            }

            // The chosen account is then passed through the bank-account lookup for the company,
            // which may replace it.
            contaContabilBaixa = ObterContaContabilBancoEmpresa(contaContabilBaixa, contratoBancario, listContasEmpresas, ocorrencia, true);

            var observacao = ObterHistoricoParaLancamento(observacaoDiarioContabil, boletoDeCobranca, contratoBancario, documentosDoSap, retornoCobranca);
            // The boleto's own installments are picked from the grouped list loaded earlier.
            var parcelasDoBoleto = ObterParcelasDoBoleto(boletoDeCobranca, parcelasBoletosAgrupados);
            var codigoDaContaReceber = PrepararEGravarContasAReceber(empresaLocalDoBoleto, contaContabilBaixa,
                retornoCobranca, ocorrencia, boletoDeCobranca, observacao, codigoDoProjeto, valorPago, parcelasDoBoleto, contratoBancario, filialId, documentosDoSap, documentosLcmLinha);

            // The receivable code is kept on the boleto and on the occurrence, so later steps that
            // use either one see the same code.
            boletoDeCobranca.CodigoDoContasReceber = codigoDaContaReceber;
            ocorrencia.CodigoContaReceber = codigoDaContaReceber;
        }
    }
}
