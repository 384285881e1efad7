/*
 * Turns an SAP document or installment into saved collection slips. GerarPeloDocumento finds the
 * company by branch, the collection parameter by company and a bank contract, either the one
 * passed in or one looked up by payment method. It then gets the document's installments,
 * validates each one, builds a BoletoDeCobranca and passes it to IncluirBoleto. IncluirBoleto
 * computes the slip's digitable line and nosso número through the current account, advances the
 * contract's counter, and saves through SalvarBoleto. The contract object is shared state:
 * IncluirBoleto changes ProximoNossoNumero before SalvarBoleto persists it.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Excecoes;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Batch overload: loads contracts (with licences) and local companies in one call each for
        /// all slips, then matches them in memory and delegates slip by slip.
        /// </summary>
        private void GerarPdfDoBoletoSeNecessario(List<BoletoDeCobranca> boletoDeCobrancas)
        {
            var codigos = boletoDeCobrancas.Select(x => x.Codigo).ToList();

            // Only slips returned by this lookup are processed, so input codes without a match are
            // silently skipped.
            var boletos = ObterPor(codigos);

            // The id lists are not de-duplicated; several slips sharing a contract or company
            // repeat its code in the filter.
            var ids = boletos.Select(x => x.ContratoId).ToList();
            var empresasId = boletos.Select(x => x.EmpresaId).ToList();

            var filtroContratoBancario = new FiltroContratoBancario()
            {
                Codigos = ids,
                ComLicencas = true,
            };

            var contratos = _servicoDeContratoBancario.ObterPor(filtroContratoBancario);
            var empresasLocais = _servicoDeEmpresaLocal.ObterPor(empresasId);

            boletos.ForEach(boleto =>
                                {
                                    // Either match may be null when the lookup did not return it;
                                    // the null is passed on unchanged to the per-slip overload.
                                    var contrato = contratos.FirstOrDefault(c => c.Codigo == boleto.ContratoId);
                                    var empresaLocal = empresasLocais.FirstOrDefault(c => c.Codigo == boleto.EmpresaId);

                                    GerarPdfDoBoletoSeNecessario(boleto, contrato, empresaLocal);
                                });
        }

        /// <summary>
        /// Packs the document's identifying fields together with the exception message and stack
        /// trace into one error record; the document type enum is stored as its integer value.
        /// </summary>
        private static DocumentoExcessao ObterDocumentoExcessao(DocumentoOuParcela documento, System.Exception ex)
        {
            return new DocumentoExcessao()
                                        {
                                            DocumentoId = documento.DocumentoId,
                                            DocumentoTipo = documento.TipoDeDocumentoEnum.To<int>(),
                                            Parcela = documento.ParcelaId,
                                            ParceiroCodigo = documento.ParceiroCodigo,
                                            ParceiroNome = documento.ParceiroNome,
                                            Serial = documento.SerialDaNota,
                                            ValorDocumento = documento.ValorTotal,
                                            Vencimento = documento.VencimentoDaParcela,
                                            MensagemErro = ex.Message,
                                            StackDoErro = ex.StackTrace,
                                        };
        }

        /// <summary>
        /// Creates and saves one slip per pending installment of the document and returns them. A
        /// zero discount, fine or interest and a default due date mean "not supplied". A null
        /// contrato means the contract is resolved from the payment method. Slips are saved inside
        /// the loop, so an exception on a later installment leaves the earlier ones already saved.
        /// </summary>
        private IEnumerable<BoletoDeCobranca> GerarPeloDocumento(List<EmpresaLocal> empresasDoDocumento, DocumentoOuParcela documentoOuParcela, List<ParametroCobranca> parametrosCobranca, List<ContratoBancario> contratos, List<ParcelaDoDocumentoDoSap> listaParcelasDoDocumento, Parceiro parceiro, decimal descontoDoBoleto = 0, decimal multaDoBoleto = 0, decimal jurosDoBoleto = 0, DateTime dataDeVencimento = default(DateTime), ContratoBancario contrato = null)
        {
            //Encontrando a Empresa da Nota do SAP.....
            var empresaDoDocumento = empresasDoDocumento.FirstOrDefault(x => x.CodigoDaFilial == documentoOuParcela.FilialId) ?? new EmpresaLocal();

            // Null when no parameter exists for the company; the fallback EmpresaLocal created
            // just above has only default values, so it matches only a parameter carrying that
            // same default code.
            var parametroCobranca = parametrosCobranca.FirstOrDefault(x => x.EmpresaId == empresaDoDocumento.Codigo);

            if (contrato == null)
            {
                // Must run before the lookup below, which reads
                // documentoOuParcela.FormaDePagamento.
                AtribuirFormaDePagamento(empresaDoDocumento, documentoOuParcela, parametroCobranca);

                //Pegando a relação de contratos Bancários da Nota.......
                bool consideraFormaDePagamentoDocumento = _configuracaoGeral == null || !_configuracaoGeral.ConsiderarFormaPagamentoDaParcela;
                // The null check is requested unless per-installment payment methods are enabled;
                // in that mode a null contract here is tolerated because the loop resolves one per
                // installment.
                contrato = _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(
                    empresaLocal: empresaDoDocumento,
                    formaDePagamento: documentoOuParcela.FormaDePagamento,
                    validaSeOContratoEhNulo: consideraFormaDePagamentoDocumento,
                    contratos: contratos);
            }
            else
            {
                // An explicit contract must carry a payment method, and that method then overrides
                // the document's own.
                if (string.IsNullOrEmpty(contrato.FormaDePagamento))
                    throw new Exception($"O contrato [{contrato.Codigo} - {contrato.Descricao}] está sem forma de pagamento!");
                else
                {
                    documentoOuParcela.FormaDePagamento = contrato.FormaDePagamento;
                }
            }

            // Caso venha do check e seja BOLETO AGRUPADO ARRUMAR A PARCELA...
            documentoOuParcela.ParcelaId = documentoOuParcela.ParcelaId == _servicoDeDocumentoImpressao.BoletoAgrupadoParcelaId ? 0 : documentoOuParcela.ParcelaId;

            //Recuperando as parcelas de pagamento da Nota do SAP....
            var parcelasDoDocumentoPorDocumentoOuParcelaId = listaParcelasDoDocumento.Where(x => x.DocEntry == documentoOuParcela.DocumentoId && x.ObjType == (int)documentoOuParcela.TipoDeDocumentoEnum).ToList();

            // Only installments whose DocEntry and ObjType both match the document are passed in,
            // together with the ParcelaId that may just have been reset to 0 for a grouped slip.
            var parcelasDoDocumento = ObterParcelas(
                empresaDoDocumento,
                documentoOuParcela,
                parametroCobranca,
                parceiro,
                documentoOuParcela.ParcelaId,
                excessaoPorFormaDePagamento: true,
                false,
                parcelasDocumento: parcelasDoDocumentoPorDocumentoOuParcelaId);

            // No pending installments is an error, unless DANFE printing with the slip is enabled;
            // in that case the loop does nothing and an empty list is returned.
            if (parcelasDoDocumento.IsEmpty() && (Parametros == null || !Parametros.ImprimirDanfeJuntoComBoleto))
                throw new BoletoJaExisteGeradoException("Não há necessidade de criar boletos para esse documento, ou todos os boletos já foram gerados, " +
                                                        "Serial do Doc. : [{0}]".Fmt(documentoOuParcela.SerialDaNota));

            var boletoDeCobrancas = new List<BoletoDeCobranca>();

            // Fetched once per document and copied into every slip it produces.
            var serialNfse = _servicoDeDanfeXml.ObterSerialNfse(empresaDoDocumento, documentoOuParcela);

            // Used as a flag: the document-level checks below run only for the first installment
            // that reaches them.
            var primeiroBoletoDoDocumento = 0;

            foreach (var parcela in parcelasDoDocumento)
            {
                // In per-installment mode the contract is chosen again for each installment. An
                // installment without a payment method keeps the current contract. One with a
                // method but no matching contract falls back to the document's method, and that
                // lookup validates the result.
                if (_configuracaoGeral != null && _configuracaoGeral.ConsiderarFormaPagamentoDaParcela)
                {
                    //Relocando os contratos por formas de pagamento da parcela.
                    contrato = ObterContratoPelaFormaDePagamentoDaParcela(empresaDoDocumento, parcela, contrato, contratos) ?? _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaDoDocumento, documentoOuParcela.FormaDePagamento, true, contratos);
                }

                // Não gerando boletos de Contratos Inativos ...
                if (contrato != null && contrato.Inativo)
                {
                    // Checked before the null check, so a null contract never reaches the Inativo
                    // access.
                    throw new Exception($"Erro: Não é permitido gerar boleto para o contrato [{contrato.Codigo} - {contrato.Descricao}] Inativo");
                }

                if (contrato == null)
                {
                    throw new Exception($"Nenhum contrato encontrado com a forma de pagamento [{documentoOuParcela.FormaDePagamento}] para geração do boleto do documento [{documentoOuParcela.DocumentoId}]");
                }

                // Runs for every installment because the contract may change between installments.
                ValidaSeAEmpresaDoDocumentoEstaNoContrato(documentoOuParcela, contrato, empresaDoDocumento);

                // Manual journal entries and standalone slips have no fiscal document, so status,
                // credit and NFS-e checks are skipped for them.
                var tiposDoDocumentoQueNaoGeramDanfesDosDocumentos = new List<TipoDeDocumentoDeBoletoEnum>() { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso };
                if (!tiposDoDocumentoQueNaoGeramDanfesDosDocumentos.Contains(documentoOuParcela.TipoDeDocumentoEnum))
                {
                    if (primeiroBoletoDoDocumento == 0)
                    {
                        // Status validation is bypassed when running from the service, whereas the
                        // credit check below always runs.
                        if (!ChamadoPeloServico) // para nao gerar erro ao gerar danfe pelo serviço
                            ValidaStatusDoDocumentoParaGeracaoDoBoleto(documentoOuParcela, empresaDoDocumento);

                        VerificaSeOParceiroTemCredito(empresaDoDocumento, documentoOuParcela, contrato);
                        if (contrato.GerarRemessaMensagemCustomizadaItauNfse)
                        {
                            // Itaú custom-message remittance contracts require the document to be
                            // an NFS-e.
                            GerarExcessaoSeODocumentoNaoForNfse(contrato, documentoOuParcela, empresaDoDocumento);
                        }
                        primeiroBoletoDoDocumento++;
                    }
                }

                // Projeto falls back to the contract only when the document's project is null; an
                // empty string is kept. NumeroNfse becomes empty when no serial was found.
                // QueryNfse is read again for each installment.
                var boletoDeCobranca = new BoletoDeCobranca
                {
                    DocumentoId = parcela.DocEntry,
                    ParceiroCodigo = documentoOuParcela.ParceiroCodigo,
                    ParceiroNome = documentoOuParcela.ParceiroNome,
                    ParceiroNomeFantasia = documentoOuParcela.ParceiroFantasia,
                    Uf = documentoOuParcela.EstadoUf,
                    Projeto = documentoOuParcela.Projeto?.Trim() ?? contrato.Projeto,
                    ContratoId = contrato.Codigo,
                    MeioDePagamento = documentoOuParcela.FormaDePagamento,
                    DataDocumento = documentoOuParcela.DataDocumento,
                    DataLancamento = documentoOuParcela.DataLancamento,
                    DataGeracaoBoleto = DateTime.Now,
                    SerialDaNf = documentoOuParcela.SerialDaNota,
                    ParcelaId = parcela.InstlmntID,
                    TipoDeDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum,
                    NumeroNfse = serialNfse?.Trim() ?? "",
                    QueryNfse = ObterQueryNfseDocumetoSap(empresaDoDocumento, documentoOuParcela, contrato),
                    CondicaoDePagamentoCodigo = documentoOuParcela.CondicaoDePagamentoCodigo,
                    UfCobranca = documentoOuParcela.UfCobranca,
                    CodigoMunicipioCobranca = documentoOuParcela.CodigoMunicipioCobranca,
                    BeneficiarioFinalCodigo = documentoOuParcela.BeneficiarioFinalCodigo,
                    BeneficiarioFinalNome = documentoOuParcela.BeneficiarioFinalNome,
                    ParcelamentoCartao = parcela.ParcelamentoCartao,
                    InformacaoCobranca = parcela.InformacaoCobranca,
                    InscricaoParceiro = documentoOuParcela.InscricaoParceiro,
                    TaxaMoeda = documentoOuParcela.TaxaMoeda,
                    NumeroDaFatura = documentoOuParcela.NumeroDaFatura,
                };

                // Only outgoing invoices whose items are services count as service invoices, and
                // such invoices always copy the document's observation below.
                boletoDeCobranca.EhNotaFiscalTipoServico = documentoOuParcela.TipoDeItemServicoEnum == TipoDeItemServicoEnum.Servico &&
                                                          documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida;

                if (contrato.CopiarObservacaoDaNotaParaBoleto || boletoDeCobranca.EhNotaFiscalTipoServico)
                    boletoDeCobranca.Observacoes = documentoOuParcela.Observacao;

                // A caller-supplied date overrides every installment's due date. For example,
                // passing a single date gives all three installments of a document that same date;
                // default(DateTime) keeps each installment's DueDate.
                boletoDeCobranca.DataVencimento = dataDeVencimento != DateTime.MinValue ? dataDeVencimento : parcela.DueDate;
                boletoDeCobranca.EmpresaId = empresaDoDocumento.Codigo;

                boletoDeCobranca.MoedaDoBoleto = documentoOuParcela.MoedaCodigo;
                // A null, empty or whitespace-only document currency is replaced by the contract's
                // currency symbol.
                if (string.IsNullOrEmpty(boletoDeCobranca.MoedaDoBoleto?.Trim()))
                {
                    boletoDeCobranca.MoedaDoBoleto = contrato.SimboloDaMoeda;
                }

                boletoDeCobranca.ImpostoRetinoNoPagamento = ObterValorDoImpostoRetido(documentoOuParcela, parcela);

                var moedaCorrenteDaEmpresaNoHana = _detalhesDaEmpresa.Obter(empresaDoDocumento.BancoDeDados).MoedaCorrente;
                // A slip is foreign-currency only when the contract allows it and its currency
                // differs from the company's current currency in the company database.
                boletoDeCobranca.MoedaEstrangeira = contrato.PermtirGerarBoletoEmMoedaExtrangeira && boletoDeCobranca.MoedaDoBoleto != moedaCorrenteDaEmpresaNoHana;
                // Both fields start with the same amount; only ValorDocumento is reduced by the
                // discount afterwards, so ValorDaParcela keeps the gross amount.
                boletoDeCobranca.ValorDocumento = boletoDeCobranca.ValorDaParcela = ObterValorDaParcela(documentoOuParcela, parcela, boletoDeCobranca.MoedaEstrangeira);

                // DefinirJurosEMultaSeExistir is always evaluated. The discount is computed when
                // it returns false, or when the contract's discount mode asks for the percentage
                // at slip generation. Example: 1000.00 with 2.5% gives Math.Round(1000 × 0.025, 2)
                // = 25.00.
                if (!DefinirJurosEMultaSeExistir(empresaDoDocumento, boletoDeCobranca, contrato, documentoOuParcela, parcela, jurosDoBoleto, multaDoBoleto, dataDeVencimento)
                    || contrato.ModalidadeDeDescontoEnum.EhInformarPercentualNaGeracaoDoBoleto())
                {
                    boletoDeCobranca.DescontoFinanceiro = Math.Round(boletoDeCobranca.ValorDocumento *
                       (ObterPercentualDeDesconto(empresaDoDocumento, contrato, documentoOuParcela, parcela, descontoDoBoleto) / 100), 2);
                }

                // Continuing the example, the slip is issued for 975.00.
                boletoDeCobranca.ValorDocumento -= boletoDeCobranca.DescontoFinanceiro;

                // Compares the final due date, after any override, with the document's posting
                // date.
                if (documentoOuParcela.DataLancamento > boletoDeCobranca.DataVencimento)
                {
                    throw new Exception($"A data de vencimento [{boletoDeCobranca.DataVencimento:dd/MM/yyyy}] da parcela é inferior a data de lançamento [{documentoOuParcela.DataLancamento:dd/MM/yyyy}] do documento Nº [{documentoOuParcela.DocumentoId}], tipo [{documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], parcela [{parcela.InstlmntID}]");
                }

                ValidaParceiroNotaParaGeracaoDeBoleto(documentoOuParcela, empresaDoDocumento, boletoDeCobranca, parcela);

                // The slip is saved here, before the next installment is processed.
                IncluirBoleto(boletoDeCobranca, empresaDoDocumento, contrato);
                boletoDeCobrancas.Add(boletoDeCobranca);
            }

            return boletoDeCobrancas;
        }

        /// <summary>
        /// Applies only to outgoing invoices and customer advances. It re-reads the document from
        /// SAP and accepts the slip when the trimmed partner codes match, or when the document's
        /// consolidator code equals the slip's trimmed partner code. The consolidator code itself
        /// is compared untrimmed.
        /// </summary>
        private void ValidaParceiroNotaParaGeracaoDeBoleto(DocumentoOuParcela documentoOuParcela, EmpresaLocal empresaDoDocumento, BoletoDeCobranca boletoDeCobranca, ParcelaDoDocumentoDoSap parcela)
        {
            if (documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida ||
                documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.AdiantamentoDeCliente)
            {
                var documentoDoSap = _todosOsDocumentosDoSap.ObterPor(empresaDoDocumento, new IdDoDocumento
                {
                    DocumentoId = boletoDeCobranca.DocumentoId,
                    TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
                });

                if (documentoDoSap.ParceiroCodigo?.Trim() != boletoDeCobranca.ParceiroCodigo?.Trim() &&
                   (documentoDoSap.ConsolidadorCodigo != boletoDeCobranca.ParceiroCodigo?.Trim()))
                    throw new Exception($"Erro: Parceiro [{boletoDeCobranca.ParceiroCodigo?.Trim()} - {boletoDeCobranca.ParceiroNome}] do boleto, diferente do parceiro do documento [{documentoDoSap.ParceiroCodigo?.Trim()} - {documentoDoSap.ParceiroNome}] " +
                                        $"de DocEntry [{documentoDoSap.DocumentoId}] Tipo [{documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], " +
                                        $"parcela [{parcela.InstlmntID}] da Empresa de Banco de dados [{empresaDoDocumento.BancoDeDados}] !");
            }
        }

        private string ObterQueryNfseDocumetoSap(EmpresaLocal empresaDoDocumento, DocumentoOuParcela documentoOuParcela, ContratoBancario contrato)
        {
            string campoQueryPrint;

            var tiposDoDocumentoQueNaoGeramDanfesDosDocumentos = new List<TipoDeDocumentoDeBoletoEnum>() { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso };

            // Returns null without querying SAP when the contract does not store the NFS-e query,
            // or when the document has no fiscal counterpart.
            if (!contrato.GravarQueryNfseNoBoleto || tiposDoDocumentoQueNaoGeramDanfesDosDocumentos.Contains(documentoOuParcela.TipoDeDocumentoEnum)) return null;

            campoQueryPrint = "U_TX_QueryPrint";
            // Loads only the single user field named above from the SAP document.
            var documentoDoSap = _todosOsDocumentosDoSap.ObterComCampoDeUsuario(empresaDoDocumento,
                                                                               new IdDoDocumento()
                                                                               {
                                                                                   DocumentoId = documentoOuParcela.DocumentoId,
                                                                                   TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum
                                                                               },
                                                                               campoQueryPrint);

            // If the user field is absent the default pair has a null value, and null is
            // returned.
            return documentoDoSap.CamposDeUsuario.FirstOrDefault(c => c.Key == campoQueryPrint).Value?.ToString();
        }

        /// <summary>
        /// The allowed companies are the contract's own EmpresaId plus every linked company.
        /// Example: a contract with EmpresaId 1 linked to 3 and 5 accepts a document from company 5
        /// and rejects one from company 2.
        /// </summary>
        private static void ValidaSeAEmpresaDoDocumentoEstaNoContrato(DocumentoOuParcela documentoOuParcela, ContratoBancario contrato, EmpresaLocal empresaDoDocumento)
        {
            var codigoDasEmpresasDoContrato = new List<int>() { contrato.EmpresaId };
            codigoDasEmpresasDoContrato.AddRange(contrato.Empresas.Select(x => x.EmpresaCodigo).ToList());

            if (!codigoDasEmpresasDoContrato.Contains(empresaDoDocumento.Codigo))
            {
                throw new Exception($"A empresa [{empresaDoDocumento.Codigo} - {empresaDoDocumento.NomeDaEmpresa}] do documento de DocEntry [{documentoOuParcela.DocumentoId}] não está vinculada no contrato [{contrato.Codigo} - {contrato.Descricao}], para a geração do Boleto!");
            }
        }

        private ContratoBancario ObterContratoPelaFormaDePagamentoDaParcela(EmpresaLocal empresaLocal, ParcelaDoDocumentoDoSap parcela, ContratoBancario contrato, List<ContratoBancario> contratoBancarios)
        {
            // Trimming is used only for the emptiness test; the match below compares the untrimmed
            // installment value.
            var formaDePagamento = parcela?.FormaDePagamento?.Trim();

            // No installment payment method means the contract already in use is kept.
            if (string.IsNullOrEmpty(formaDePagamento)) return contrato;

            // Returns the first contract with the same payment method whose main or linked company
            // is the document's company, or null when none matches.
            return contratoBancarios
                .FirstOrDefault(x => x.FormaDePagamento == parcela.FormaDePagamento &&
                ((x.EmpresaId == empresaLocal.Codigo) ||
                 x.Empresas.Any(e => e.EmpresaCodigo == empresaLocal.Codigo)));
        }

        /// <summary>
        /// Cria o boleto no banco de dados
        /// </summary>
        ///
        /// <param name="boletoDeCobranca">dados da cobrança</param>
        private void IncluirBoleto(BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, ContratoBancario contrato)
        {
            // Existence checks run before any numbering, so a rejected slip does not advance the
            // contract's nosso número.
            VerificaSeExisteParcelaParaOBoleto(boletoDeCobranca);

            if (ExisteBoletoNaoCancelado(empresaLocal, boletoDeCobranca))
            {
                throw new Exception("Boleto existente para a parcela [{0}] do documento [{1}] da empresa [{2}]".Fmt(boletoDeCobranca.ParcelaId, boletoDeCobranca.DocumentoId, boletoDeCobranca.EmpresaId));
            }

            // The contract's modality is used only when the slip has none set yet.
            if (boletoDeCobranca.ModalidadeEnum == default(ModalidadeDeBoletoEnum)) boletoDeCobranca.ModalidadeId = contrato.ModalidadeId;

            // Pix-registered slips map to Pix, QR-code-only slips to SomenteQrCodePix, and every
            // other modality to Boleto.
            boletoDeCobranca.TipoCobrancaEnum = boletoDeCobranca.ModalidadeEnum == ModalidadeDeBoletoEnum.BoletoRegistradoComPix ? TipoCobrancaEnum.Pix :
                                                boletoDeCobranca.ModalidadeEnum == ModalidadeDeBoletoEnum.SomenteQrCodePix ? TipoCobrancaEnum.SomenteQrCodePix :
                                                TipoCobrancaEnum.Boleto;

            try
            {
                // The specific exception is replaced by a message that shows the contract's
                // minimum number of days and the slip's identifiers.
                ValidaDataDeVencimento(boletoDeCobranca.DataVencimento, contrato);
            }
            catch (DataDeVencimentoNaoPermitidaException)
            {
                throw new Exception($"O vencimento do Boleto deve ser Superior a {contrato.DiasMinimoParaVencimento} dia(s) da data atual" +
                                    $"\nContrato : {contrato.Codigo}-{contrato.Descricao}.\nSerial do Documento : {boletoDeCobranca.SerialDaNf} \n" +
                                    $"Parcela : {boletoDeCobranca.ParcelaId}\n" +
                                    $"Data de Vencimento do Boleto: {boletoDeCobranca.DataVencimento:dd/MM/yyyy}");
            }

            var contaCorrente = ObterContaCorrente(contrato, boletoDeCobranca.ModalidadeId, ehRemessa: false, null, true);
            // The single slip is wrapped in a list because the collection-document builder and
            // CalcularBoleto work on batches.
            var documentosCobrancas = ObterDocumentosDeCobranca(contrato, contaCorrente, new List<BoletoDeCobranca>() { boletoDeCobranca },
                empresaLocal, false, false, false, true, false);

            // Calculation fills the digitable line and nosso número read just below, and advances
            // the account's UltimoNossoNumero.
            contaCorrente.CalcularBoleto(documentosCobrancas);

            var doc = documentosCobrancas.FirstOrDefault();
            if (doc == null) throw new Exception("Impossivel obter o documento de cobrança para o boleto da Nota Fiscal de DocEntry [{0}]".Fmt(boletoDeCobranca.DocumentoId));

            boletoDeCobranca.LinhaDigitavel = doc.LinhaDigitavel;
            // Symbols are stripped so only the bare number is stored.
            boletoDeCobranca.NossoNumero = doc.NossoNumero.NoSimbols();
            boletoDeCobranca.BoletoGeradoPor = doc.BancoEmiteBoleto ? BoletoGeradoPorEnum.GeradoPeloBanco.To<int>() : BoletoGeradoPorEnum.GeradoPelaEmpresa.To<int>();

            // doc is passed by ref, so the validation may replace the document used afterwards.
            ValidaNossoNumeroParaGeracaoBoleto(boletoDeCobranca, contrato, contaCorrente, ref doc, empresaLocal);

            if (_servicoDeContratoBancario.EhSantander(contaCorrente.Banco) && _servicoDeContratoBancario.EhCnab400(contrato.LayoutDeRemessa))
            {
                // To<int> drops leading zeros before the digits are counted. Example: "0012345"
                // becomes 12345 (5 digits) and passes, while 12345678 (8 digits) throws.
                if (contaCorrente.UltimoNossoNumero.To<int>().ToString().Length > 7)
                {
                    throw new Exception("Erro: Faixa limite para Nosso Numero [" + contaCorrente.UltimoNossoNumero + "] para o banco [" + contaCorrente.Banco + " - " + contaCorrente.BancoNome + "] no Layoute [" + contrato.LayoutDeRemessa + "] atingida!");
                }
            }

            // This branch checks the contract's modality, not the slip's, when deciding between
            // advancing the counter and using the nosso número as the Pix TxId.
            if (contrato.ModalidadeEnum != ModalidadeDeBoletoEnum.BoletoRegistradoComPix)
            {
                contrato.ProximoNossoNumero = contaCorrente.UltimoNossoNumero.NoSimbols();
            }
            else
            {
                boletoDeCobranca.TxIdPix = boletoDeCobranca.NossoNumero;
            }

            // Grava os boletos na tabela
            SalvarBoleto(boletoDeCobranca, contrato);

            // History and the document update happen only after the slip is stored.
            GerarHistoricoBoleto(new List<BoletoDeCobranca> { boletoDeCobranca }, false,
                "Geração do Boleto", null);

            AtualizarDocumentoComoBoletoGeradoPeloServico(empresaLocal, boletoDeCobranca);

            LogDeErroServico?.Invoke($"Boleto(s) do documento DocEntry[{boletoDeCobranca.DocumentoId}], " +
                                     $"Parcela [{boletoDeCobranca.ParcelaId}] - Empresa [{empresaLocal.NomeDaEmpresa}], " +
                                     $"Parceiro [{boletoDeCobranca.ParceiroCodigo} - {boletoDeCobranca.ParceiroNome}],"
                                     + $" gerado(s) com sucesso ...",
                                     null);
        }

        /// <summary>Salva o boleto na base</summary>
        ///
        /// <param name="boletoDeCobranca">dados do boleto</param>
        /// <param name="contrato">Contrato bancario do boleto</param>
        private void SalvarBoleto(BoletoDeCobranca boletoDeCobranca, ContratoBancario contrato)
        {
            // Status and generation time are overwritten here, so the time set during construction
            // is replaced by the save time.
            boletoDeCobranca.StatusEnum = StatusDeBoletoEnum.Gerado;
            boletoDeCobranca.DataGeracaoBoleto = DateTime.Now;

            // The contract's counter is committed in its own transaction, independent of the slip
            // insertion that follows.
            using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
            {
                _servicoDeContratoBancario.AtualizarProximoNossoNumero(contrato);
                transacao.Complete();
            }

            using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
            {
                // The generated id is copied into every child installment record before they are
                // inserted, so all of them reference this slip.
                var boletoId = _todosOsBoletosDeCobranca.Incluir(boletoDeCobranca);
                if (boletoDeCobranca.Parcelas.Any())
                {
                    boletoDeCobranca.Parcelas.ForEach(p => p.BoletoId = boletoId);
                    _todosOsBoletoDeCobrancaParcela.Incluir(boletoDeCobranca.Parcelas);
                }

                // The same id serves as the control number and as the slip's Codigo, which
                // GerarPdfDoBoletoSeNecessario later uses to reload it.
                boletoDeCobranca.NumeroDeControle = (boletoId).ToString();
                boletoDeCobranca.Codigo = boletoId;

                transacao.Complete();
            }
        }
    }
}
