/*
 * Helpers that turn documents and their installments into bank charge slips (boletos), plus the
 * public grouped-generation entry point. GerarBoletoAgrupado sets the shared ChamadoPeloServico
 * flag and loads companies, contracts, collection parameters, installments and partners once. It
 * then calls a per-document overload, which uses the helpers here: ObterParcelas picks the
 * installments that still need a slip. ObterValorDaParcela and ObterValorDoImpostoRetido give each
 * open balance, ObterPercentualDeJurosEMulta and ObterNovaDataDeVencimento follow the contract's
 * settings, and the validators throw to reject a document. ObterParcelas stores
 * ExcessaoPorFormaDePagamento on the instance before filtering, because BoletoEhRequerido reads
 * that field during the filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Treats percentual as a whole-number percentage and does no rounding, e.g. valor 250 and
        /// percentual 2 give 5.
        /// </summary>
        private decimal ObterValorPeloPercentual(decimal valor, decimal percentual)
        {
            return (valor * percentual) / 100;
        }

        /// <summary>
        /// Returns the pair as (fine, interest): Item1 is the fine and Item2 the interest. The
        /// contract's origin setting is tested in a fixed order, and the first match decides where
        /// each value is read from.
        /// </summary>
        private Tuple<decimal, decimal> ObterPercentualDeJurosEMulta(EmpresaLocal empresaLocal, ContratoBancario contrato,
            DocumentoOuParcela documentoOuParcela, ParcelaDoDocumentoDoSap parcela, decimal multaDoBoleto, decimal jurosDoBoleto)
        {
            var origemDeJurosEMultas = contrato.OrigemDeJurosEMultasEnum;
            var ehBoletoAvulso = documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso;

            // No origin configured means neither fine nor interest is charged.
            if (origemDeJurosEMultas.EhNaoDefinido())
                return new Tuple<decimal, decimal>(0, 0);
            // The fine and interest typed in when the slip is created are passed through
            // unchanged.
            if (origemDeJurosEMultas.DecidirNaCriacaoDoBoleto())
                return new Tuple<decimal, decimal>(multaDoBoleto, jurosDoBoleto);
            if (origemDeJurosEMultas.EhContrato())
                return new Tuple<decimal, decimal>(contrato.Multa, contrato.Juros);
            // The fine still comes from the contract, and only the interest rate is taken from the
            // partner record, which is looked up in the company's database.
            if (origemDeJurosEMultas.EhNoParceiro())
            {
                var parceiro = _todosOsParceiros.ObterPor(documentoOuParcela.ParceiroCodigo, empresaLocal.BancoDeDados);
                return new Tuple<decimal, decimal>(contrato.Multa, parceiro.PercentualDeJuros);
            }
            // As with the partner case, the fine stays the contract's and only the interest comes
            // from the payment condition.
            if (origemDeJurosEMultas.EhNaCondicaoDePagamento())
            {
                var condicaoDePagamento = _todasAsSboCondicaoDePagamento.ObterPor(documentoOuParcela.CondicaoDePagamentoCodigo, empresaLocal.BancoDeDados);
                return new Tuple<decimal, decimal>(contrato.Multa, condicaoDePagamento.PercentualJuros);
            }
            // A standalone slip has no document behind it to read user fields from, so the
            // field-based origins below give zero for it.
            if (ehBoletoAvulso)
                return new Tuple<decimal, decimal>(0, 0);
            var documentoId = new IdDoDocumento { DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum };
            // Both user-field names are requested in a single read, and the header branch and the
            // installment branch use the same list.
            var camposDeUsuario = new[] { contrato.CampoJurosMoraBoleto, contrato.CampoJurosMultaBoleto };

            if (origemDeJurosEMultas.EhCampoCabecalhoDoDocumento())
            {
                var documento = _todosOsDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, documentoId, camposDeUsuario);
                // The mora field feeds the interest (Item2) and the multa field feeds the fine
                // (Item1), which is the reverse of the order they are read in.
                var jurosMoraCampoDeUsuario = documento.CamposDeUsuario[contrato.CampoJurosMoraBoleto].To<decimal>();
                var jurosMultaCampoDeUsuario = documento.CamposDeUsuario[contrato.CampoJurosMultaBoleto].To<decimal>();
                return new Tuple<decimal, decimal>(jurosMultaCampoDeUsuario, jurosMoraCampoDeUsuario);
            }

            // Any origin that is not the installment field falls through to zero fine and zero
            // interest.
            if (!origemDeJurosEMultas.EnCampoDaParcelaDoDocumento())
                return new Tuple<decimal, decimal>(0, 0);

            // The same two fields are read at installment level, keyed by the installment's
            // InstlmntID within the document.
            var parcelaComCamposDeUsuario = _todasAsParcelasDosDocumentosDoSap.ObterComCampoDeUsuario(
                empresaLocal, documentoId, parcela.InstlmntID, camposDeUsuario);
            var jurosMoraDaParcela = parcelaComCamposDeUsuario.CamposDeUsuario[contrato.CampoJurosMoraBoleto].To<decimal>();
            var jurosMultaDaParcela = parcelaComCamposDeUsuario.CamposDeUsuario[contrato.CampoJurosMultaBoleto].To<decimal>();
            return new Tuple<decimal, decimal>(jurosMultaDaParcela, jurosMoraDaParcela);
        }

        /// <summary>
        /// Days from the installment's original due date to the new due date, e.g. a new date of
        /// the 20th against a DueDate of the 12th gives 8. The result is negative when the new date
        /// is earlier.
        /// </summary>
        private int ObterDiasDeAtraso(DateTime dataDeVencimento, ParcelaDoDocumentoDoSap parcela)
        {
            return dataDeVencimento.Date.Subtract(parcela.DueDate).Days;
        }

        /// <summary>
        /// Picks the slip's due date according to the contract's due-date origin mode.
        /// </summary>
        private DateTime ObterNovaDataDeVencimento(EmpresaLocal empresaLocal, ContratoBancario contrato,
            DocumentoOuParcela documentoOuParcela, ParcelaDoDocumentoDoSap parcela, DateTime dataDeVencimento)
        {
            var modoOrigemVencimento = contrato.ModoOrigemVencimentoEnum;

            if (modoOrigemVencimento.EhDataDaGeradaoDoBoleto())
            {
                // The slip falls due on the server's current date rather than on any document
                // date.
                return _dataDoServidor.DataAgora();
            }

            var documentoId = new IdDoDocumento {DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum};

            if (!modoOrigemVencimento.EhCampoDeUsuarioDaParcela())
            {
                // Only the late-slip mode uses the date supplied by the caller. Every other mode
                // that is not the installment user field returns default(DateTime), which is
                // DateTime.MinValue.
                return modoOrigemVencimento == OrigemDeVencimentoDoBoletoEnum.DecidirNaGeracaoDoBoletoAtrasado
                    ? dataDeVencimento
                    : new DateTime();
            }
                
            var parcelaComCamposDeUsuario = _todasAsParcelasDosDocumentosDoSap.ObterComCampoDeUsuario(
                empresaLocal, documentoId, parcela.InstlmntID, new[] { contrato.NomeCampoJurosParcela });
            // The date is read from the installment's user field named by NomeCampoJurosParcela.
            var valor = parcelaComCamposDeUsuario.CamposDeUsuario[contrato.NomeCampoJurosParcela];
            // A null field becomes DateTime.MinValue, and the code below treats that value as
            // "empty".
            var data = valor == null ? DateTime.MinValue : valor.To<DateTime>();            
            // An empty field falls back to the installment's own due date only when the contract
            // allows it.
            if (data == DateTime.MinValue && contrato.UsarDataVencimentoDaParcelaSeCampoDeUsuarioForNulo)
            {
                return parcela.DueDate;
            }
            // A user-field date earlier than the installment's due date is rejected rather than
            // adjusted.
            if (data < parcela.DueDate)
            {
                throw new Exception("A data de vencimento informada no campo de usuário não pode ser anterior a data da parcela!");
            }
            // A date that is present and not earlier than DueDate is used as the new due date.
            if (data != DateTime.MinValue)
                return data;   

            var mensagem = "O valor do campo [" + contrato.NomeCampoJurosParcela + "] está nulo.";
            throw new Exception(mensagem);
        }

        /// <summary>
        /// The check runs only when at least one of the two contract flags is on. A partner with
        /// credit makes this throw, which stops slip generation for the document.
        /// </summary>
        private void VerificaSeOParceiroTemCredito(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, ContratoBancario contrato)
        {
            if (!contrato.VerificaSeClienteTemCredito && !contrato.NaoGerarBoletoParceiroTemCreditoFilial)
                return;
            if (ParceiroTemCredito(documentoOuParcela.ParceiroCodigo, empresaLocal, contrato))
            {
                throw new Exception("O parceiro de negócio [" + documentoOuParcela.ParceiroCodigo + ":" + documentoOuParcela.ParceiroNome +
                                    "] possui crédito, não foi possível gerar boleto.");
            }
        }

        private bool ParceiroTemCredito(string parceiroCodigo, EmpresaLocal empresaLocal, ContratoBancario contrato)
        {
            // The branch-credit flag is passed on so the repository can decide whether credit at a
            // branch counts.
            return _todosOsParceiroTemCredito.ValidaSeOParceiroTemCredito(empresaLocal, parceiroCodigo, contrato.NaoGerarBoletoParceiroTemCreditoFilial);
        }

        /// <summary>
        /// Returns the installments of one document that still need a slip. parcelaId 0 means all
        /// installments of the document, and a preloaded list skips the database read.
        /// </summary>
        private List<ParcelaDoDocumentoDoSap> ObterParcelas(EmpresaLocal empresDoDocumento, DocumentoOuParcela documentoOuParcela, ParametroCobranca parametroCobranca, Parceiro parceiro, int parcelaId = 0, bool excessaoPorFormaDePagamento = true, bool ehAgrupado = false, List<ParcelaDoDocumentoDoSap> parcelasDocumento = null)
        {
            // Stored on the instance because BoletoEhRequerido, called in the filter below, reads
            // it instead of taking it as a parameter.
            ExcessaoPorFormaDePagamento = excessaoPorFormaDePagamento;
            // A payment-blocked document yields no installments at all.
            if (documentoOuParcela.BloqueioDePagamento)
                return new List<ParcelaDoDocumentoDoSap>();

            // Manual journal entries and standalone slips have no installment rows, so one open,
            // unpaid installment is built from the document's own totals, due date and ids.
            var tipoDocumentoSemParcela = new List<TipoDeDocumentoDeBoletoEnum>
            { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso };
            var parcelas = new List<ParcelaDoDocumentoDoSap>();
            if (tipoDocumentoSemParcela.Contains(documentoOuParcela.TipoDeDocumentoEnum))
            {
                parcelas.Add(new ParcelaDoDocumentoDoSap
                {
                    FormaDePagamento = documentoOuParcela.FormaDePagamento,
                    DocEntry = documentoOuParcela.DocumentoId,
                    ObjType = documentoOuParcela.TipoDeDocumentoEnum.To<int>(),
                    DueDate = documentoOuParcela.VencimentoDaParcela,
                    InsTotal = documentoOuParcela.ValorTotal,
                    InsTotalFC = documentoOuParcela.ValorTotalFc,
                    InstlmntID = documentoOuParcela.ParcelaId,
                    GerarBoleto = '1',
                    Paid = 0,
                    PaidFC = 0,
                    PaidToDate = 0,
                    DocStatusEnum = StatusDoDocumentoEnum.Aberto,
                    InformacaoCobranca = documentoOuParcela.InformacaoCobranca
                });

            } else {

                // With a preloaded list and parcelaId 0, the list is used as given, without
                // filtering by document. With a specific parcelaId, it is narrowed to that
                // document type, entry and installment. Without a preloaded list, the installments
                // are loaded from the document and, if needed, narrowed by InstlmntID alone.
                parcelas = parcelasDocumento != null
                    ? parcelaId == 0
                        ? parcelasDocumento
                        : parcelasDocumento.Where(x => x.DocEntry == documentoOuParcela.DocumentoId
                                                       && x.ObjType == (int)documentoOuParcela.TipoDeDocumentoEnum
                                                       && x.InstlmntID == parcelaId).ToList()
                    : parcelaId == 0
                        ? ObterParcelasDoDocumento(empresDoDocumento, documentoOuParcela, new List<IdDoDocumento>())
                        : ObterParcelasDoDocumento(empresDoDocumento, documentoOuParcela, new List<IdDoDocumento>()).Where(x => x.InstlmntID == parcelaId).ToList();

            }

            // Installments whose boleto is not required are dropped. For the rest, a manual journal
            // entry passes with any nonzero balance, including negative ones; every other document
            // needs a positive balance.
            var parcelasDaNotaPendentes = parcelas.Where(i => BoletoEhRequerido(empresDoDocumento, documentoOuParcela, i, parametroCobranca, parceiro, ehAgrupado) && (documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual
                ? ObterValorDaParcela(documentoOuParcela, i, false) != 0
                : ObterValorDaParcela(documentoOuParcela, i, false) > 0)).ToList();
            // Drops installments that already have a slip that is not cancelled. Renegotiation
            // documents skip this check.
            parcelasDaNotaPendentes = parcelasDaNotaPendentes.Where(p => !ExisteBoletoNaoCancelado(empresDoDocumento, p, documentoOuParcela.EhDocumentoRenegociacao)).ToList();
            // Last, only installments flagged for slip generation are kept.
            return parcelasDaNotaPendentes.Where(p => p.EhGerarBoleto).ToList();
        }

        /// <summary>
        /// Open balance of an installment. For renegotiation it is the document's ValorTotal.
        /// Otherwise it is the installment total minus the amount paid minus the withheld tax still
        /// attributed to it, rounded to 2 places, e.g. 1000 − 300 − 15 = 685.00. With ehFc the
        /// foreign-currency columns are used instead.
        /// </summary>
        private decimal ObterValorDaParcela(DocumentoOuParcela documentoOuParcela, ParcelaDoDocumentoDoSap parcelaDoDocumentoDoSap, bool ehFc = false)
        {
            if (documentoOuParcela.EhDocumentoRenegociacao) return documentoOuParcela.ValorTotal;
            return ehFc
                ? Math.Round(parcelaDoDocumentoDoSap.InsTotalFC - parcelaDoDocumentoDoSap.PaidFC -
                             ObterValorDoImpostoRetido(documentoOuParcela, parcelaDoDocumentoDoSap), 2)
                : Math.Round(parcelaDoDocumentoDoSap.InsTotal - parcelaDoDocumentoDoSap.PaidToDate -
                             ObterValorDoImpostoRetido(documentoOuParcela, parcelaDoDocumentoDoSap), 2);
        }

        /// <summary>
        /// Obter Valor Do Imposto Retido.
        /// </summary>
        /// <remarks>
        /// se o documento e do tipo lancamento contabil manual sera retornado 0, pois esse tipo de DD(documento) nao tem imposto retido.
        /// </remarks>
        private decimal ObterValorDoImpostoRetido(DocumentoOuParcela documentoOuParcela, ParcelaDoDocumentoDoSap parcelaDoDocumentoDoSap)
        {
            // Manual journal entries and standalone slips carry no withheld tax.
            var docTypeSemImpostoRetido = new List<TipoDeDocumentoDeBoletoEnum>
            { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso };
            if (docTypeSemImpostoRetido.Contains(documentoOuParcela.TipoDeDocumentoEnum)) return 0;
            // The installment's share of the document's withheld tax is its InstPrcnt percentage,
            // rounded to 4 places away from zero, e.g. 90 withheld at 50% gives 45.
            var impostoRetidoParcela = decimal.Round((documentoOuParcela.TotalImpostoRetidoNoPagamento *
                                                             parcelaDoDocumentoDoSap.InstPrcnt) / 100, 4,
                MidpointRounding.AwayFromZero);
            // After a partial payment, the share that was already paid is removed in the same
            // proportion, e.g. Paid 400 of InsTotal 1000 is 40%, so 45 − 18 leaves 27.
            if (parcelaDoDocumentoDoSap.Paid > 0 && impostoRetidoParcela > 0)
            {
                var percentual = parcelaDoDocumentoDoSap.Paid / parcelaDoDocumentoDoSap.InsTotal * 100;
                var impostoRetidoPago = impostoRetidoParcela * percentual / 100;
                impostoRetidoParcela = Math.Round(impostoRetidoParcela - impostoRetidoPago, 4,
                    MidpointRounding.AwayFromZero);
            }

            return impostoRetidoParcela;
        }

        /// <summary>
        /// Decides whether an installment needs a slip, based on the document total, the payment
        /// method and partner authorization.
        /// </summary>
        private bool BoletoEhRequerido(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, ParcelaDoDocumentoDoSap parcelaDoDocumentoDoSap, ParametroCobranca parametroCobranca, Parceiro parceiro, bool ehAgrupado = false)
        {
            // A zero or negative document total excludes the installment, except for a manual
            // journal entry in grouped mode.
            if (documentoOuParcela.ValorTotal <= 0 &&
                (!ehAgrupado || !(documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)))
                return false;
            var formaDePagamento = documentoOuParcela.FormaDePagamento;
            if (_configuracaoGeral != null && _configuracaoGeral.ConsiderarFormaPagamentoDaParcela)
            {
                // When the configuration asks for it, the installment's payment method (trimmed)
                // replaces the document's. A null value keeps the document's method.
                formaDePagamento = parcelaDoDocumentoDoSap.FormaDePagamento?.Trim() ?? formaDePagamento;
            }
            //Bcs o Chamado pelo Job usa o mesmo metodo do SoldeInicial e deveria usar o outro. 
            if (ChamadoPeloServico && string.IsNullOrEmpty(documentoOuParcela.FormaDePagamento))
            {
                // Assigns a payment method to the document itself from the collection parameters.
                // This also overrides any method taken from the installment above.
                AtribuirFormaDePagamento(empresaLocal, documentoOuParcela, parametroCobranca);
                formaDePagamento = documentoOuParcela.FormaDePagamento;
            }

            // When payment-method exceptions are off, a missing payment method means the slip is
            // required.
            if (!ExcessaoPorFormaDePagamento && string.IsNullOrEmpty(formaDePagamento))
                return true;

            // Otherwise the slip is required if the payment method exists and does not demand an
            // authorization check, or if the partner is authorized for collection.
            var formaPagento = _todasAsFormasDePagamento.ObterPor(formaDePagamento, empresaLocal.BancoDeDados);
            return formaPagento != null && formaPagento.VerificarAutorizacaoDeCobrancaEnum == SimNaoEnum.Nao 
                   || parceiro != null && parceiro.AutorizacaoDeCobracaEnum == SimNaoEnum.Sim;
        }

        private bool ExisteBoletoNaoCancelado(EmpresaLocal empresDoDocumento, ParcelaDoDocumentoDoSap parcelaDoDocumentoDoSap, bool ehDocumentoRenegociacao = false)
        {
            //Para a Renegociação a validação foi feita nas outras telas, por isso não é necessária nessa tela.
            if (ehDocumentoRenegociacao) return false;

            // Checks by the installment's own DocEntry, InstlmntID and ObjType rather than by the
            // document's ids.
            return ExisteBoletoNaoCancelado(empresDoDocumento, parcelaDoDocumentoDoSap.DocEntry, parcelaDoDocumentoDoSap.InstlmntID,
                parcelaDoDocumentoDoSap.ObjType);
        }

        /// <param name="empresaLocal"> A Empresa do Documento </param>
        /// <param name="documentoId"> O Id do Documento </param>
        /// <param name="parcelaId"> O Id da Parcela </param>
        /// <param name="documentoTipo"> O Tipo do Documento </param>
        /// <returns> Se existe boleto não cancelado </returns>
        private bool ExisteBoletoNaoCancelado(EmpresaLocal empresaLocal, int documentoId, int parcelaId, int documentoTipo)
        {
            // The document type is passed as a plain int and wrapped into the id the repository
            // expects.
            var idDoDocumento = new IdDoDocumento { DocumentoId = documentoId, TipoDoDocumento = documentoTipo };
            return _todosOsBoletosDeCobranca.ExisteBoletoNaoCanceladoParaNota(empresaLocal, idDoDocumento, parcelaId);
        }

        private List<StatusDeBoletoEnum> ObterTodosOsStatusDeBoletoDeCobranca()
        {
            // Collects the ID of every StatusDeBoletoEnum value registered in the enumerators
            // repository.
            return _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>().Select(x => x.ID).ToList();
        }

        private void GerarExcessaoSeODocumentoNaoForNfse(ContratoBancario contrato, DocumentoOuParcela documentoOuParcela, EmpresaLocal empresaLocal)
        {
            // The model is upper-cased before it is compared with the configured NFS-e model list.
            var modeloDaNota = documentoOuParcela.ModeloDaNota?.ToUpper();
            bool isDocNfse = _servicoDeDanfeXml.ModelosNfse.Contains(modeloDaNota);
            // The document is rejected when it is not an NFS-e, for contracts set up for the
            // customized remittance named in the message.
            if (!isDocNfse)
                    throw new Exception($"O contrato [{contrato.Codigo}-{contrato.Descricao}] esta configurado para: \"Gerar remessa customizada com informações do boleto e da NFSe para o Banco Itaú\". " +
                                        $"Esse documento [DocType: {documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}, DocEntry: {documentoOuParcela.DocumentoId}, CompanyId: {empresaLocal.Codigo} ] não é do tipo NFSe.");
        }

        private void ValidaStatusDoDocumentoParaGeracaoDoBoleto(DocumentoOuParcela documentoOuParcela, EmpresaLocal empresaLocal)
        {
            // A negative SequenciaId skips every status check.
            if(documentoOuParcela.SequenciaId < 0)  return;

            // Checks apply only when the company generates slips after invoice authorization and
            // uses at least one of the three tax integrations. Calls from the service skip them.
            if(!(empresaLocal.GerarBoletoAposAutorizacaoNf && (empresaLocal.UsaTaxNfe || empresaLocal.UsaTaxNfse || empresaLocal.UsarNfeTerceiro)) || ChamadoPeloServico) return;
            // Models in the ModeloNf21 or ModeloNf22 sets need their PDF generated before a slip
            // is allowed.
            if ((_servicoDeDanfeXml.ModeloNf21.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) ||
                 _servicoDeDanfeXml.ModeloNf22.Contains(documentoOuParcela.ModeloDaNota?.ToUpper())) && !documentoOuParcela.PdfModelo2122Gerado)
            {
                throw new Exception($"Geração de boleto não autorizada para o Documento " +
                                    $"[{documentoOuParcela.DocumentoId}] de Modelo [{documentoOuParcela.ModeloDaNota}] por que a nota não foi autorizada/gerado pdf");
            }
            var isNfeOuNfse = _servicoDeDanfeXml.ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) ||
                                _servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela.ModeloDaNota?.ToUpper());
            // Models that are neither NF-e nor NFS-e need no further authorization check.
            if(!isNfeOuNfse) return;

            var modeWsDaNotaIsNfse = _servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela.ModeloDaNota?.ToUpper());
            var docType = modeWsDaNotaIsNfse ? "NFS-E" : "NF-E";
            // NFS-e status validation runs first. When it returns false, the NF-e validation runs
            // with the same document-type label.
            if (_servicoDeDanfeXml.ValidarStatusParaNfse(documentoOuParcela, empresaLocal, docType)) return;

            _servicoDeDanfeXml.ValidarStatusParaNfe(documentoOuParcela, empresaLocal, docType);
        }

        public Tuple<List<BoletoDeCobranca>, List<DocumentoExcessao>> GerarBoletoAgrupado(List<DocumentoOuParcela> documentos, EmpresaLocal empresaLocal, decimal descontoDoBoleto = 0, decimal multaDoBoleto = 0,
            decimal jurosDoBoleto = 0, DateTime dataDeVencimento = default(DateTime), bool agrupado = false, bool agrupadoPorData = false, int contratoId = 0, bool geradoPeloServico = false,
            Action<int, int, string> barraProgresso = null, bool preencherCombo = false)
        {
            // Stored on the instance so the helpers above, such as BoletoEhRequerido and
            // ValidaStatusDoDocumentoParaGeracaoDoBoleto, can see that this is a service run.
            ChamadoPeloServico = geradoPeloServico;
            var boletos = new List<BoletoDeCobranca>();
            var excessoes = new List<DocumentoExcessao>();
            var contrato = _servicoDeContratoBancario.ObterPor(contratoId, true, false);//java não pegar contrato Pai ou Pai de Pai

            // Companies, contracts, parameters, installments and partners are loaded once for the
            // whole batch, so each document's generation works from these lists.
            var empresas = ObterEmpresasDosDocumentos(documentos, empresaLocal);
            var contratos = ObterContratoDasEmpresas(empresas);
            var parametros = _servicoDeParametroDeCobranca.ObterPor(empresas.Select(x => x.Codigo).ToList(), _usuarioConectado.UserName);
            var parcelasDosDocumentos = ObterParcelasDosDocumentosDoSap(documentos, empresaLocal);
            var parceiros = ObterParceirosDosDocumentos(documentos, empresaLocal);
            var contadorDoDocumentoAtual = 0;
            // Progress is throttled above 500 documents in a 64-bit process and above 100
            // otherwise. For 1200 documents in a 64-bit process, progress is reported at documents
            // 500 and 1000, and smaller batches report every document.
            var limiteDeExibicao = Environment.Is64BitProcess ? 500 : 100;
            var quantidadeDeDocumentosSelecionados = documentos.Count;
            foreach (var documento in documentos)
            {
                // The partner may be null when it is not in the preloaded list, and
                // BoletoEhRequerido accepts a null partner.
                var parceiro = parceiros.FirstOrDefault(x => x.Codigo == documento.ParceiroCodigo);
                contadorDoDocumentoAtual++;
                if (quantidadeDeDocumentosSelecionados > limiteDeExibicao)
                {
                    if (contadorDoDocumentoAtual % limiteDeExibicao == 0)
                    {
                        var mensagem = $"Aguarde... Boletos agrupados preparados {contadorDoDocumentoAtual} de {quantidadeDeDocumentosSelecionados}";
                        barraProgresso?.Invoke(contadorDoDocumentoAtual, quantidadeDeDocumentosSelecionados, mensagem);
                    }
                }
                else
                {
                    var mensagem = $"Aguarde... Preparando os boletos agrupados do documento [{documento.SerialDaNota}]";
                    barraProgresso?.Invoke(contadorDoDocumentoAtual, quantidadeDeDocumentosSelecionados, mensagem);
                }

                try
                {
                    var boletosAgrupados = GerarBoletoAgrupado(empresas, documento,
                        parametros, contratos, parcelasDosDocumentos, parceiro, descontoDoBoleto, multaDoBoleto,
                        jurosDoBoleto, dataDeVencimento, contrato
                    );
                    boletos.AddRange(boletosAgrupados);
                }
                catch (Exception e)
                {
                    // A failing document is recorded as an exception entry and the loop moves on
                    // to the next document.
                    var excessao = ObterDocumentoExcessao(documento, e);
                    excessoes.Add(excessao);
                    // An interactive call with no progress callback rethrows instead, so the first
                    // failure aborts the batch.
                    if (barraProgresso == null && !ChamadoPeloServico)
                        throw;
                }
            }

            // With agrupado set, the generated slips are merged, optionally by date. Otherwise
            // they are returned as generated.
            var resultado = agrupado ? ObterBoletosAgrupados(boletos, agrupadoPorData, barraProgresso) : boletos;

            PreencherComboBoletosAgrupados(preencherCombo, resultado);

            // Item1 holds the slips and Item2 the documents that failed, with their errors.
            return new Tuple<List<BoletoDeCobranca>, List<DocumentoExcessao>>(resultado, excessoes);
        }
    }
}
