/*
 * Decides, for a batch of documents or installments, whether the boleto's interest or due date may
 * be set by hand, and builds print streams for stored boletos. JurosManualHabilitado and
 * VencimentoManualHabilitado follow the same path. They load the contract by id, the local
 * companies for the documents' branches and their collection parameters, and the SAP installments
 * once for the whole batch. They then walk the documents, filling empty payment methods, and
 * return true at the first document whose contract passes the final test.
 * ObterBoletosParaImpressao groups boletos by company, contract and modality, and asks each
 * checking account for one stream per boleto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.Excecoes;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        #region Metodos

        /// <summary>
        /// Fills the document's payment method only when it is null or empty. A value already set
        /// on the document is never replaced.
        /// </summary>
        private void AtribuirFormaDePagamento(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela,ParametroCobranca parametroCobranca)
        {
            if (string.IsNullOrEmpty(documentoOuParcela.FormaDePagamento))
                documentoOuParcela.FormaDePagamento = ObterFormaDePagamentoPadrao(empresaLocal, documentoOuParcela,parametroCobranca);
        }

        /// <summary>
        /// Picks the source by ChamadoPeloServico: the company's own setting when called from the
        /// service, otherwise the print-center collection parameter. The service path can return
        /// null or empty when ExcessaoPorFormaDePagamento is false.
        /// </summary>
        private string ObterFormaDePagamentoPadrao(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela,ParametroCobranca parametroCobranca)
        {
            if (ChamadoPeloServico)
            {
                // Throws only when the company has no payment method and the exception flag is on.
                // In every other case the company value is returned as is, even if empty.
                if (string.IsNullOrEmpty(empresaLocal?.FormaDePagamento) && ExcessaoPorFormaDePagamento)
                {
                    throw new FormaDePagamentoNaoDefinidaException("Não foi configurado o Meio de Pagamento nos parametros da empresa [" + empresaLocal?.BancoDeDados + "] para geração dos boletos do documento Numero [" + documentoOuParcela.SerialDaNota
                        + "], Tipo [" + documentoOuParcela.TipoDeDocumentoEnum.GetDescription() + "]");
                }

                return empresaLocal?.FormaDePagamento;
            }
            else
            {
                if (parametroCobranca == null)
                    throw new Exception(string.Format("Não encontrado parametros configurados no centro de impressão para a conexão da empresa atual [{0} - {1}].", empresaLocal.Codigo, empresaLocal.NomeDaEmpresa));

                // The value is trimmed before the check, so a payment method made only of spaces
                // counts as missing and throws.
                if (string.IsNullOrEmpty(parametroCobranca.ParametroBoleto?.FormaDePagamento?.Trim()))
                    throw new Exception(string.Format("Não encontrado Forma de Pagamento nos parâmetros do centro de impressão para a empresa atual [{0} - {1}].", empresaLocal.Codigo, empresaLocal.NomeDaEmpresa));

                return parametroCobranca.ParametroBoleto?.FormaDePagamento?.Trim();
            }
        }


        /// <summary>
        /// Returns true if any document in the list resolves to a contract with boleto interest
        /// enabled and an interest-and-fine origin decided at boleto creation. As a side effect, it
        /// writes FormaDePagamento back onto the documents passed in.
        /// </summary>
        public bool JurosManualHabilitado(List<DocumentoOuParcela> documentosOuParcela, EmpresaLocal empresaLocal, int contratoId)
        {
            var contrato = _servicoDeContratoBancario.ObterPor(contratoId, false, false);
            // Branch ids are deduplicated, and ids of zero or less are dropped. Documents with
            // such ids find no company below and are skipped.
            var codigosFiliais = documentosOuParcela.Where(x => x.FilialId > decimal.Zero).GroupBy(x => x.FilialId).Select(x => x.Key).ToList();
            var filtro = new FiltroEmpresaLocal { CodigosDeFilial = codigosFiliais, BancoDeDados = empresaLocal.BancoDeDados };
            var empresas = _servicoDeEmpresaLocal.ObterPor(filtro);
            // Collection parameters are loaded per company code for the connected user's name.
            var parametros = _servicoDeParametroDeCobranca.ObterPor(empresas.Select(x => x.Codigo).ToList(), _usuarioConectado.UserName);
            // Installments are fetched in one call for the whole list and then filtered per
            // document inside the loop.
            var parcelasDosDocumentosDoSap = ObterParcelasDosDocumentosDoSap(documentosOuParcela, empresaLocal);

            foreach (var documentoOuParcela in documentosOuParcela)
            {
                var empresaDoDocumento = empresas.FirstOrDefault(x => x.CodigoDaFilial == documentoOuParcela.FilialId);
                if (empresaDoDocumento == null) continue;
                var parametroCobranca = parametros.FirstOrDefault(x => x.EmpresaId == empresaDoDocumento.Codigo);
                // With a contract from contratoId, the contract's payment method only fills
                // blanks. Without one, the company or parameter default is used through
                // AtribuirFormaDePagamento, which may throw.
                if (contrato == null)
                {
                    AtribuirFormaDePagamento(empresaDoDocumento, documentoOuParcela,parametroCobranca);
                }
                else
                {
                    if (string.IsNullOrEmpty(documentoOuParcela.FormaDePagamento))
                        documentoOuParcela.FormaDePagamento = contrato.FormaDePagamento;
                }
               


                var formaDePagamento = documentoOuParcela.FormaDePagamento;
                // Documents of type LancamentoContabilManual skip the installment lookup and go
                // straight to contract resolution with their own payment method.
                var ehNfEntrada = documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual;
                if (!ehNfEntrada)
                {
                    var parcelasDoDocumento = parcelasDosDocumentosDoSap.Where(x => x.DocEntry == documentoOuParcela.DocumentoId
                                                                                    && x.ObjType == (int)documentoOuParcela.TipoDeDocumentoEnum)
                                                                        .ToList();

                    // A non-manual document with no SAP installments is skipped entirely, so no
                    // contract lookup is made for it.
                    if (parcelasDoDocumento.IsEmpty())
                    {
                        continue;
                    }
                    formaDePagamento = documentoOuParcela.FormaDePagamento;
                    // When the general configuration asks for it, the first installment that
                    // generates a boleto and has a payment method overrides the value. The
                    // override is local only; the document's FormaDePagamento is left unchanged.
                    if (_configuracaoGeral != null && _configuracaoGeral.ConsiderarFormaPagamentoDaParcela)
                    {
                        var parcelaQueGeraBoleto = parcelasDoDocumento
                            .Where(x => x.EhGerarBoleto && !string.IsNullOrEmpty(x.FormaDePagamento)).ToList();
                        if (parcelaQueGeraBoleto.Any())
                        {
                            var formaDePagamentoNaParcela = parcelaQueGeraBoleto.First()?.FormaDePagamento?.Trim();
                            formaDePagamento = formaDePagamentoNaParcela ?? formaDePagamento;
                        }
                    }
                }

                // A contract is looked up by payment method only while none is held. Because
                // contrato lives outside the loop, the first contract found is reused for every
                // later document in the list.
                if (contrato == null && !string.IsNullOrEmpty(formaDePagamento))
                    contrato = _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaDoDocumento, formaDePagamento, !ehNfEntrada);

                // Example: a contract with JurosBoletoAtivado true but an origin not decided at
                // boleto creation makes this document fail. The loop then moves on to the next
                // document.
                if (contrato == null || !contrato.JurosBoletoAtivado || !contrato.OrigemDeJurosEMultasEnum.DecidirNaCriacaoDoBoleto()) continue;
                return true;
            }

            // Reached for an empty list, or when no document passes the test.
            return false;
        }

        /// <summary>
        /// Returns an empty list when the input is empty or contains any BoletoAvulso document. In
        /// that case every non-manual document is skipped by the callers. Manual accounting entries
        /// are left out of the ids sent for lookup.
        /// </summary>
        private List<ParcelaDoDocumentoDoSap> ObterParcelasDosDocumentosDoSap(List<DocumentoOuParcela> documentosOuParcela, EmpresaLocal empresaLocal)
        {
            var adiantamento = documentosOuParcela.FirstOrDefault(d => d.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso);
            if (!documentosOuParcela.Any() || adiantamento != null) 
                return new List<ParcelaDoDocumentoDoSap>();

            var idsDosDocumentos = documentosOuParcela
                .Where(x => x.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                .Select(x => new IdDoDocumento { DocumentoId = x.DocumentoId, TipoDoDocumento = (int)x.TipoDeDocumentoEnum })
                .ToList();

            return ObterParcelasDoDocumento(empresaLocal, null, idsDosDocumentos);
        }


        /// <summary>
        /// Same resolution path as JurosManualHabilitado. The final test still requires
        /// JurosBoletoAtivado, but checks ModoOrigemVencimentoEnum for a decision made at boleto
        /// generation.
        /// </summary>
        public bool VencimentoManualHabilitado(List<DocumentoOuParcela> documentosOuParcela, EmpresaLocal empresaLocal, int contratoId)
        {
            var contrato = _servicoDeContratoBancario.ObterPor(contratoId, false, false);
            var codigosFiliais = documentosOuParcela.Where(x => x.FilialId > decimal.Zero).GroupBy(x => x.FilialId).Select(x => x.Key).ToList();
            var filtro = new FiltroEmpresaLocal { CodigosDeFilial = codigosFiliais, BancoDeDados = empresaLocal.BancoDeDados };
            var empresas = _servicoDeEmpresaLocal.ObterPor(filtro);
            var parametros = _servicoDeParametroDeCobranca.ObterPor(empresas.Select(x => x.Codigo).ToList(), _usuarioConectado.UserName);

            var parcelasDosDocumentosDoSap = ObterParcelasDosDocumentosDoSap(documentosOuParcela, empresaLocal);

            foreach (var documentoOuParcela in documentosOuParcela)
            {
                var empresaDoDocumento = empresas.FirstOrDefault(x => x.CodigoDaFilial == documentoOuParcela.FilialId);
                if (empresaDoDocumento == null) continue;

                var parametroCobranca = parametros.FirstOrDefault(x => x.EmpresaId == empresaDoDocumento.Codigo);
                if (contrato == null)
                {
                    AtribuirFormaDePagamento(empresaDoDocumento, documentoOuParcela,parametroCobranca);
                }
                else
                {
                    if (string.IsNullOrEmpty(documentoOuParcela.FormaDePagamento))
                        documentoOuParcela.FormaDePagamento = contrato.FormaDePagamento;
                }


                var formaDePagamento = documentoOuParcela.FormaDePagamento;
                var ehNfEntrada = documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual;
                if (!ehNfEntrada)
                {
                    var parcelasDoDocumento = parcelasDosDocumentosDoSap.Where(x => x.DocEntry == documentoOuParcela.DocumentoId
                                                                                    && x.ObjType == (int)documentoOuParcela.TipoDeDocumentoEnum).ToList();

                    if (parcelasDoDocumento.IsEmpty())
                    {
                        continue;
                    }
                    formaDePagamento = documentoOuParcela.FormaDePagamento;
                    if (_configuracaoGeral != null && _configuracaoGeral.ConsiderarFormaPagamentoDaParcela)
                    {
                        var parcelaQueGeraBoleto = parcelasDoDocumento
                            .Where(x => x.EhGerarBoleto && !string.IsNullOrEmpty(x.FormaDePagamento)).ToList();
                        if (parcelaQueGeraBoleto.Any())
                        {
                            var formaDePagamentoNaParcela = parcelaQueGeraBoleto.First()?.FormaDePagamento?.Trim();
                            formaDePagamento = formaDePagamentoNaParcela ?? formaDePagamento;
                        }
                    }
                }

                if (contrato == null && !string.IsNullOrEmpty(formaDePagamento))
                    contrato = _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaDoDocumento, formaDePagamento, !ehNfEntrada);

                // Both the interest flag and the due-date origin must pass for this document to
                // return true.
                if (contrato == null || !contrato.JurosBoletoAtivado || !contrato.ModoOrigemVencimentoEnum.DecidirNaGeracaoDoBoleto()) continue;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns one stream per boleto. When ehTeste is true, the given boletos are used as they
        /// are instead of being reloaded by Codigo. Invoice-model reports are appended to the
        /// caller's relatoriosModeloDeFatura list.
        /// </summary>
        public Dictionary<BoletoDeCobranca, MemoryStream> ObterBoletosParaImpressao(List<BoletoDeCobranca> boletosDeCobranca, List<RelatorioModeloFatura> relatoriosModeloDeFatura,bool ehTeste = false,bool ehCarne= false)
        {
            // An empty input returns an empty dictionary before any service is called.
            if (!boletosDeCobranca.Any()) return new Dictionary<BoletoDeCobranca, MemoryStream>();
            var boletosRetorno = ehTeste ? boletosDeCobranca : ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
            var empresasEBoletos = boletosRetorno.GroupBy(x => x.EmpresaId).ToList();
            var codigosEmpresas = empresasEBoletos.Select(x => x.Key).ToList();
            var empresas = _servicoDeEmpresaLocal.ObterPor(codigosEmpresas);
            var boletosStreams = new Dictionary<BoletoDeCobranca, MemoryStream>();
            // Distinct contract ids are loaded in one call, with licences and lines included, for
            // the account and document building below.
            var codigosContratos = boletosRetorno.Select(x => x.ContratoId).GroupBy(x => x).Select(x => x.Key).ToList();
            var filtro = new FiltroContratoBancario { Codigos = codigosContratos, ComLicencas = true, ComLinhas = true };
            var contratos = _servicoDeContratoBancario.ObterPor(filtro);
            foreach (var empresaEBoletos in empresasEBoletos)
            {
                var boletos = empresaEBoletos.ToList();
                var empresa = empresas.FirstOrDefault(x => x.Codigo == empresaEBoletos.Key);
                var boletosPorContrato = boletos.GroupBy(g => g.ContratoId);
                foreach (var contratoEBoletos in boletosPorContrato)
                {
                    var contrato = contratos.FirstOrDefault(x => x.Codigo == contratoEBoletos.Key);
                    // Boletos whose contract is not found are left out of the result.
                    if (contrato == null) continue;

                    var boletosDoContrato = contratoEBoletos.ToList();
                    var boletosPorModalidade = boletosDoContrato.GroupBy(b => b.ModalidadeId);
                    foreach (var boletosDaModalidade in boletosPorModalidade)
                    {
                        var contaCorrente = ObterContaCorrente(contrato, boletosDaModalidade.Key,false,null,false);
                        // The carnê flag is set on the account before documents are built and
                        // rendered.
                        contaCorrente.EhImpressaoCarne = ehCarne;
                        var listaDeBoletosDaModalidade = boletosDaModalidade.ToList();
                        var documentosDeCobranca = ObterDocumentosDeCobranca(contrato, contaCorrente, listaDeBoletosDaModalidade, empresa, false, true, ehTeste,false,false);
                        // Documents are ordered by control number before rendering.
                        documentosDeCobranca = documentosDeCobranca.OrderBy(x => x.NumeroControle).ToList();
                        Dictionary<DocumentoCobranca, MemoryStream> entradaBoleto = contaCorrente.ObterBoletoParaImpressao(documentosDeCobranca);
                        foreach (var documentoEStream in entradaBoleto)
                        {
                            // Each rendered document is matched back to its boleto by control
                            // number. Documents with no matching boleto are dropped.
                            var boleto = listaDeBoletosDaModalidade.FirstOrDefault(b => b.NumeroDeControle == documentoEStream.Key.NumeroControle);
                            if (boleto == null) continue;
                            // A boleto already in the result is kept once, and the first stream
                            // for it wins.
                            if (boletosStreams.Keys.Any(x => x.Codigo == boleto.Codigo))
                            {
                                continue;
                            }
                            // The protest date is copied from the rendered document only when the
                            // boleto has none and the document does.
                            if (boleto.DataProtesto == DateTime.MinValue && documentoEStream.Key.DataProtesto != DateTime.MinValue)
                                boleto.DataProtesto = documentoEStream.Key.DataProtesto;

                            boletosStreams.Add(boleto, documentoEStream.Value);

                            // An invoice report is produced only when the contract asks for it and
                            // has a non-empty RelatorioModeloFatura. A null report is not added.
                            if (!contrato.ImprimirModeloFaturaComBoleto || contrato.RelatorioModeloFatura.Length <= 0) continue;
                            var relatorioModeloFatura = _todosOsRelatorioModeloDeFaturamento.ObterRelatorioPdf(contrato, boleto, empresa);
                            if (relatorioModeloFatura != null)
                            {
                                relatoriosModeloDeFatura.Add(relatorioModeloFatura);
                            }
                        }
                    }
                }
            }

            // Boletos skipped for a missing contract or an unmatched control number are absent
            // from this dictionary.
            return boletosStreams;
        }
        #endregion
    }
}
