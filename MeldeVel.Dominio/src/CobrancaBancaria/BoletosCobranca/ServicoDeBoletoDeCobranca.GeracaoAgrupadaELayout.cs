/*
 * Builds, stores and previews boletos (bank collection slips) for grouped generation.
 * GerarBoletoAgrupado turns one document into one boleto per SAP installment. For each it resolves
 * the branch company, the billing parameter and the bank contract, then computes value, currency,
 * interest, fine or discount, and validates dates and contract status. SalvarBoletoAgrupado
 * includes only boletos with a positive value and reports the rest either as an exception or
 * through the service error log. The layout methods fill a test boleto for a contract and render
 * it, and DescontoManualHabilitado scans documents for a contract that asks for a discount
 * percentage at generation time.
 */
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;

public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
{
    /// <summary>
    /// Produces the unsaved boletos for one document, one per installment returned by
    /// ObterParcelas; the caller passes the result to SalvarBoletoAgrupado. Interest, fine,
    /// discount and due date arguments are handed on to the value helpers. A non-null contrato
    /// skips the document-level contract lookup.
    /// </summary>
    private List<BoletoDeCobranca> GerarBoletoAgrupado(List<EmpresaLocal> empresasDoDocumento, DocumentoOuParcela documentoOuParcela,
        List<ParametroCobranca> parametrosCobranca, List<ContratoBancario> contratos, List<ParcelaDoDocumentoDoSap> listaParcelasDoDocumento,
        Parceiro parceiro, decimal descontoDoBoleto = decimal.Zero, decimal multaDoBoleto = decimal.Zero, decimal jurosDoBoleto = decimal.Zero,
        DateTime dataDeVencimento = default, ContratoBancario contrato = null)
    {
        // A document whose branch is not in the list gets an EmpresaLocal with default values
        // instead of null, so the later steps run against that company rather than failing on a
        // null reference.
        var empresaDoDocumento = empresasDoDocumento.FirstOrDefault(x => x.CodigoDaFilial == documentoOuParcela.FilialId)
                                 ?? new EmpresaLocal();

        var parametroCobrancaDaEmpresa = parametrosCobranca.FirstOrDefault(x => x.EmpresaId == empresaDoDocumento.Codigo);

        // Must run before the contract lookup, because that lookup reads
        // documentoOuParcela.FormaDePagamento as it is set here.
        AtribuirFormaDePagamento(empresaDoDocumento, documentoOuParcela, parametroCobrancaDaEmpresa);

        // Matches on both DocEntry and ObjType, so installments of a different document type that
        // share the same entry number are not mixed in.
        var parcelasDoDocumentoEncontradasNoSbo = listaParcelasDoDocumento.Where(x => x.DocEntry == documentoOuParcela.DocumentoId && x.ObjType == (int)documentoOuParcela.TipoDeDocumentoEnum).ToList();

        var parcelas = ObterParcelas(empresaDoDocumento, documentoOuParcela, parametroCobrancaDaEmpresa, parceiro,
            documentoOuParcela.ObterZeroSeNaoForBuscarPorParcela(), true, true, parcelasDoDocumentoEncontradasNoSbo).ToList();

        // An empty installment list is an error only when the DANFE is not printed with the
        // boleto; otherwise the loop simply yields an empty list.
        if (parcelas.IsEmpty() && (Parametros == null || !Parametros.ImprimirDanfeJuntoComBoleto))
            throw new Exception("Não há necessidade de criar boletos para esse documento, ou todos os boletos já " +
                                $"foram gerados, Serial do Doc. : [{documentoOuParcela.SerialDaNota}]");
            
        // True when there is no general configuration; otherwise the inverse of
        // ConsiderarFormaPagamentoDaParcela. For example, with that flag on this is false, and the
        // per-installment lookup inside the loop takes over.
        var consideraFormaPagamento = !_configuracaoGeral?.ConsiderarFormaPagamentoDaParcela ?? true;
            
        var contratoEncontrado = contrato ?? _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaDoDocumento, documentoOuParcela.FormaDePagamento, consideraFormaPagamento, contratos);

        var boletos = new List<BoletoDeCobranca>();
            
        // Counter used only so the first-installment checks run once per document; it is
        // incremented only inside that branch.
        int indexParcela = 0;

        // The NFS-e serial is looked up once per document and shared by all of its boletos.
        var serialDaNfseFilial = _servicoDeDanfeXml.ObterSerialNfse(empresaDoDocumento, documentoOuParcela);
            
        foreach (var parcelaDoDocumento in parcelas)
        {
            // With per-installment payment methods the contract can change on each pass, and it
            // falls back to the document's payment method when the installment yields none.
            if (_configuracaoGeral != null && _configuracaoGeral.ConsiderarFormaPagamentoDaParcela)
            {
                contratoEncontrado = 
                    ObterContratoPelaFormaDePagamentoDaParcela(empresaDoDocumento, parcelaDoDocumento, contratoEncontrado, contratos) ?? 
                        _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaDoDocumento, documentoOuParcela.FormaDePagamento, true, contratos);
            }
                
            // Runs on every installment because the contract may differ between installments.
            ValidaSeAEmpresaDoDocumentoEstaNoContrato(documentoOuParcela, contratoEncontrado, empresaDoDocumento);

            // Document status and partner credit are checked only on the first installment; status
            // is skipped when the background service is the caller.
            if (indexParcela == 0)
            {
                if (!ChamadoPeloServico)
                    ValidaStatusDoDocumentoParaGeracaoDoBoleto(documentoOuParcela, empresaDoDocumento);
                VerificaSeOParceiroTemCredito(empresaDoDocumento, documentoOuParcela, contratoEncontrado);
                indexParcela++;
            }

            // Both checks throw, so one bad installment aborts the whole document and no boleto is
            // returned for it.
            if (contratoEncontrado is {Inativo: true })
            {
                throw new Exception(
                    $"Erro: Não é permitido gerar boleto para o contrato [{contratoEncontrado.Codigo} - {contratoEncontrado.Descricao}] Inativo");
            }
                
            if(contratoEncontrado == null)
            {
                throw new Exception($"Nenhum contrato encontrado com a forma de pagamento [{documentoOuParcela.FormaDePagamento}] para geração do boleto do documento [{documentoOuParcela.DocumentoId}]");
            }

            var queryDocumetoSap = ObterQueryNfseDocumetoSap(empresaDoDocumento, documentoOuParcela, contratoEncontrado);
            
            // Projeto falls back to the contract's only when the document value is null, so an
            // empty string is kept as is. Renegotiation documents take the due date from the
            // document instead of the installment. With multi-branch grouping the boleto is issued
            // under the contract's company, while EmpresaIdDocumento keeps the document's own
            // company.
            var boleto = new BoletoDeCobranca
            {
                DocumentoId = parcelaDoDocumento.DocEntry,
                ParceiroCodigo = documentoOuParcela.ParceiroCodigo,
                ParceiroNome = documentoOuParcela.ParceiroNome,
                ParceiroNomeFantasia = documentoOuParcela.ParceiroFantasia,
                Projeto = documentoOuParcela.Projeto?.Trim() ?? contratoEncontrado.Projeto,
                ContratoId = contratoEncontrado.Codigo,
                MeioDePagamento = contratoEncontrado.FormaDePagamento ?? documentoOuParcela.FormaDePagamento,
                DataDocumento = documentoOuParcela.DataDocumento,
                DataLancamento = documentoOuParcela.DataLancamento,
                SerialDaNf = documentoOuParcela.SerialDaNota?.ToString(CultureInfo.InvariantCulture) ?? String.Empty,
                ParcelaId = parcelaDoDocumento.InstlmntID,
                TipoDeDocumento = documentoOuParcela.TipoDeDocumentoEnum.To<int>(),
                DataVencimento = documentoOuParcela.EhDocumentoRenegociacao ? documentoOuParcela.VencimentoDaParcela : parcelaDoDocumento.DueDate,
                EmpresaId = _configuracaoGeral != null && _configuracaoGeral.GerarBoletoAgrupadoDeMultiplasFiliais ? contratoEncontrado.EmpresaId : empresaDoDocumento.Codigo, 
                EmpresaIdDocumento = empresaDoDocumento.Codigo,
                NumeroNfse = serialDaNfseFilial?.Trim() ?? "", 
                MoedaDoBoleto = documentoOuParcela.MoedaCodigo,
                Uf = documentoOuParcela.EstadoUf,
                UfCobranca = documentoOuParcela.UfCobranca,
                CodigoMunicipioCobranca = documentoOuParcela.CodigoMunicipioCobranca,
                QueryNfse = queryDocumetoSap,
                InscricaoParceiro = documentoOuParcela.InscricaoParceiro,
                TaxaMoeda = documentoOuParcela.TaxaMoeda,
                NumeroDaFatura = documentoOuParcela.NumeroDaFatura,
                BoletoRenegociacao = documentoOuParcela.EhDocumentoRenegociacao,
                BoletoRenegociacaoAlternativa = documentoOuParcela.EhDocumentoRenegociacao, 
            };

            // Value is first taken without foreign currency and then recomputed further down once
            // the boleto currency is known.
            boleto.ValorDaParcela = boleto.ValorDocumento = ObterValorDaParcela(documentoOuParcela, parcelaDoDocumento, false); 
            boleto.ImpostoRetinoNoPagamento = ObterValorDoImpostoRetido(documentoOuParcela, parcelaDoDocumento); 
           
            // Service invoices always copy the note's observation, even when the contract does not
            // ask for it.
            boleto.EhNotaFiscalTipoServico = documentoOuParcela.TipoDeItemServicoEnum == TipoDeItemServicoEnum.Servico &&
                                             documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida;

            if (contratoEncontrado.CopiarObservacaoDaNotaParaBoleto || boleto.EhNotaFiscalTipoServico)
                boleto.Observacoes = documentoOuParcela.Observacao;
            
            // A blank or whitespace-only currency code falls back to the contract's currency
            // symbol.
            if (String.IsNullOrEmpty(boleto.MoedaDoBoleto?.Trim()))
            {
                boleto.MoedaDoBoleto = contratoEncontrado.SimboloDaMoeda;
            }

            var moedaCorrenteDaEmpresa = _detalhesDaEmpresa.Obter(empresaDoDocumento.BancoDeDados).MoedaCorrente;

            // Foreign currency applies only when the contract allows it and the boleto currency
            // differs from the company's current currency.
            boleto.MoedaEstrangeira = contratoEncontrado.PermtirGerarBoletoEmMoedaExtrangeira &&
                                      boleto.MoedaDoBoleto != moedaCorrenteDaEmpresa;

            boleto.ValorDaParcela = boleto.ValorDocumento = ObterValorDaParcela(documentoOuParcela, parcelaDoDocumento, boleto.MoedaEstrangeira);
            
            // The percentage discount is applied only when no interest or fine was set and the
            // boleto is not a renegotiation. Example: ValorDocumento 250.00 with 2% gives
            // Math.Round(250.00 * 0.02, 2) = 5.00.
            if (!DefinirJurosEMultaSeExistir(empresaDoDocumento, boleto, contratoEncontrado, documentoOuParcela, parcelaDoDocumento, jurosDoBoleto, multaDoBoleto, dataDeVencimento) && !boleto.BoletoRenegociacao)
            {
                boleto.DescontoFinanceiro =
                    Math.Round(boleto.ValorDocumento * (ObterPercentualDeDesconto(empresaDoDocumento, contratoEncontrado, documentoOuParcela, parcelaDoDocumento, descontoDoBoleto) / 100), 2);
            }

            // A due date earlier than the posting date throws, naming the document, its type and
            // the installment.
            if (documentoOuParcela.DataLancamento > boleto.DataVencimento)
            {
                throw new Exception($"A data de vencimento [{boleto.DataVencimento:dd/MM/yyyy}] da parcela é inferior a data de lançamento "+
                                    $"[{documentoOuParcela.DataLancamento:dd/MM/yyyy}] do documento Nº [{documentoOuParcela.DocumentoId}], tipo [{documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], parcela [{parcelaDoDocumento.InstlmntID}]");
            }
            
            ValidaParceiroNotaParaGeracaoDeBoleto(documentoOuParcela, empresaDoDocumento, boleto, parcelaDoDocumento);

            // For renegotiations a positive fixed discount from the document replaces any
            // percentage discount computed above.
            if (boleto.BoletoRenegociacao && documentoOuParcela.ValoDesconto > 0m)
                boleto.DescontoFinanceiro = documentoOuParcela.ValoDesconto;

            boletos.Add(boleto);
        }

        return boletos;
    }

    /// <summary>
    /// Persists boletos with a value above zero and returns them; barraProgresso, when given,
    /// receives a 1-based count and a message for each boleto saved.
    /// </summary>
    public List<BoletoDeCobranca> SalvarBoletoAgrupado(List<BoletoDeCobranca> boletos, Action<int, string> barraProgresso = null)
    {
        foreach (var boleto in boletos)
        {
            // Runs for every boleto, including those later rejected for their value, before any
            // boleto is included.
            VerificaSeExisteParcelaParaOBoleto(boleto); 
        }
            
        // Distinct company ids so all companies are fetched in one query.
        var empresasId = boletos.GroupBy(b => b.EmpresaId).Select(b => b.Key).ToList();

        var filtroEmpresasLocais = new FiltroEmpresaLocal
        {
            Codigos = empresasId
        };

        var empresaLocal = _servicoDeEmpresaLocal.ObterPor(filtroEmpresasLocais);

        var contagemDeBoletos = 0;

        // Zero counts as negative: any boleto with value <= 0 is kept out of the save and reported
        // below.
        var boletosComValoresNegativos =
            boletos.Where(b => b.ValorDocumento <= 0).ToList();

        var boletosSemValoresNegativos =
            boletos.Where(b => b.ValorDocumento > 0).ToList();

        // Contracts are loaded with their lines only for the boletos that will be saved.
        var codigosDosContratos = boletosSemValoresNegativos.Select(x => x.ContratoId).ToList();

        var filtroContratos = new FiltroContratoBancario
        {
            Codigos = codigosDosContratos,
            ComLinhas = true
        };

        var contratos =
            _servicoDeContratoBancario.ObterPor(filtroContratos);

        foreach (var boletoDeCobranca in boletosSemValoresNegativos)
        {
            contagemDeBoletos++;

            barraProgresso?.Invoke(contagemDeBoletos,
                $"Salvando o Boleto Agrupado de valor [{boletoDeCobranca.ValorDocumento}] do Parceiro [{boletoDeCobranca.ParceiroCodigo} - {boletoDeCobranca.ParceiroNome}] ");

            var contratoDoBoleto =
                contratos.FirstOrDefault(c => c.Codigo == boletoDeCobranca.ContratoId);

            var empresaSbo =
                empresaLocal.FirstOrDefault(e => e.Codigo == boletoDeCobranca.EmpresaId);

            // contratoDoBoleto and empresaSbo are null when no match was found in the batch
            // lookups.
            IncluirBoleto(boletoDeCobranca, empresaSbo, contratoDoBoleto);
        }

        // Without rejected boletos the PDFs are generated and the saved list returned.
        if (!boletosComValoresNegativos.Any())
        {
            GerarPdfDoBoletoSeNecessario(boletosSemValoresNegativos);
            return boletosSemValoresNegativos;
        }
            
        var nossoNumeros =
            string.Join(",", boletosComValoresNegativos.Select(x => x.NossoNumero).ToList());

        var menssagem =
            $"Os boletos de Nosso Numero [{nossoNumeros}] não foram salvos por estarem sem valor ou com o valor negatívo!";

        // An interactive caller gets an exception after the positive boletos were already
        // included, so those stay saved but their PDFs are not generated here.
        if (!ChamadoPeloServico)
            throw new Exception(menssagem);

        // When called by the service the rejection is only logged, and processing continues with
        // PDF generation.
        LogDeErroServico?.Invoke(menssagem, null);

        if (boletosSemValoresNegativos.Any())
        {
            GerarPdfDoBoletoSeNecessario(boletosSemValoresNegativos);
        }

        return boletosSemValoresNegativos;
    }

    public BoletoDeCobranca ObterBoletoParaTeste(IEmpresaLocal empresaLocal)
    {
        return _todosOsBoletosDeCobranca.ObterBoletoParaTeste(empresaLocal);
    }
        
    public Dictionary<string, object> ObterCamposDoBoletoEValor(BoletoDeCobranca boletoTeste, EmpresaLocal empresaLocal, bool somenteBoleto = false)
    {
        // Must run before reading the fields so the NFS-e field is filled for document types that
        // lack one.
        PreencherNumeroNfseComDocumentoIdCasoNescessario(boletoTeste);
        return _todosOsBoletosDeCobranca.ObterCamposDoBoletoEValor(boletoTeste, empresaLocal);
    }

    /// <summary>
    /// For manual journal entries and customer advances an empty NFS-e number is replaced by the
    /// document id, for example DocumentoId 1532 gives "1532"; other types are left unchanged.
    /// </summary>
    private void PreencherNumeroNfseComDocumentoIdCasoNescessario(BoletoDeCobranca boletoDeCobranca)
    {
        if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual || 
            boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.AdiantamentoDeCliente)
        {
            boletoDeCobranca.NumeroNfse = string.IsNullOrEmpty(boletoDeCobranca.NumeroNfse) ? boletoDeCobranca.DocumentoId.ToString() : boletoDeCobranca.NumeroNfse;
        }
    }

    public List<KeyValuePair<string, string>> ObterCamposDoBoleto(BoletoDeCobranca boletoTeste = null, bool somenteBoleto = false)
    {
        return _todosOsBoletosDeCobranca.ObterCampos(boletoTeste);
    }
        
    /// <summary>
    /// Renders a sample boleto for previewing a contract's layout, keyed by boleto with its
    /// rendered stream.
    /// </summary>
    public Dictionary<BoletoDeCobranca, System.IO.MemoryStream> VisualizarLayoutBoleto(ContratoBancario contratoBancario)
    {
        var boletoTeste = ObterBoletoParaTeste(contratoBancario.EmpresaLocal);

        // Only the first license is used; without licenses the modality falls back to Normal, and
        // NossoNumero is cleared for the sample.
        var licenca = contratoBancario.Licencas.FirstOrDefault();
        boletoTeste.ContratoId = contratoBancario.Codigo;
        boletoTeste.EmpresaId = contratoBancario.EmpresaId;
        boletoTeste.NossoNumero = "";
        boletoTeste.ModalidadeId = licenca?.ModalidadeId ??
                                   ModalidadeDeBoletoEnum.Normal.To<int>(); 

        var listaRelatoriosModeloFatura = new List<RelatorioModeloFatura>();
        var bloquetos =
            ObterBoletosParaImpressao(new List<BoletoDeCobranca> { boletoTeste }, listaRelatoriosModeloFatura, true);

        return bloquetos;
    }

    /// <summary>
    /// Returns true on the first document whose resolved contract has boleto discount active with
    /// the percentage typed at generation; false otherwise.
    /// </summary>
    public bool DescontoManualHabilitado(List<DocumentoOuParcela> documentosOuParcela, EmpresaLocal empresaLocal, int contratoId)
    {
        // May be null; when null the contract is resolved from the first document that yields a
        // payment method and then reused for every later document.
        var contrato = _servicoDeContratoBancario.ObterPor(contratoId, false, false);

        // Distinct branch ids above zero, so documents without a branch are not used in the
        // company lookup.
        var filiais = documentosOuParcela.Where(x => x.FilialId > 0).GroupBy(x => x.FilialId).Select(x => x.Key).ToList();
        
        var filtroEmpresasLocais = new FiltroEmpresaLocal
        {
            CodigosDeFilial = filiais, 
            BancoDeDados = empresaLocal.BancoDeDados
        };

        var empresasLocais = _servicoDeEmpresaLocal.ObterPor(filtroEmpresasLocais);

        var parametrosDeCobranca = _servicoDeParametroDeCobranca.ObterPor(empresasLocais.Select(x => x.Codigo).ToList(), _usuarioConectado.UserName);

        var parcelasDosDocumentosDoSap = ObterParcelasDosDocumentosDoSap(documentosOuParcela, empresaLocal);

        foreach (var documentoOuParcela in documentosOuParcela)
        {
            var empresaDoDocumento =
                empresasLocais.FirstOrDefault(x => x.CodigoDaFilial == documentoOuParcela.FilialId);

            // Documents whose branch has no matching company are skipped.
            if (empresaDoDocumento == null)
                continue;

            var parametroCobrancaDaEmpresa = parametrosDeCobranca.FirstOrDefault(x => x.EmpresaId == empresaDoDocumento.Codigo);

            if (contrato == null)
            {
                AtribuirFormaDePagamento(empresaDoDocumento, documentoOuParcela, parametroCobrancaDaEmpresa);
            }
            else
            {
                // With a given contract only an empty payment method is filled from it; an
                // existing one is kept.
                if (string.IsNullOrEmpty(documentoOuParcela.FormaDePagamento))
                    documentoOuParcela.FormaDePagamento = contrato.FormaDePagamento;
            }

            var formaDePagamento = documentoOuParcela.FormaDePagamento;

            var ehDocumentoLancamentoContabil = documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual;
            
            // Manual journal entries skip the installment check and keep the document's payment
            // method.
            if (!ehDocumentoLancamentoContabil)
            {
                var parcelasDoDocumentoEncontradasNoSbo = parcelasDosDocumentosDoSap.Where(x => x.DocEntry == documentoOuParcela.DocumentoId && x.ObjType == (int)documentoOuParcela.TipoDeDocumentoEnum).ToList();

                // Documents with no installments in SAP cannot produce a boleto and are skipped.
                if (parcelasDoDocumentoEncontradasNoSbo.IsEmpty())
                {
                    continue;
                }

                formaDePagamento = documentoOuParcela.FormaDePagamento;
                    
                if (_configuracaoGeral != null && _configuracaoGeral.ConsiderarFormaPagamentoDaParcela)
                {
                    // Uses the payment method of the first installment marked to generate a boleto
                    // that has one, trimmed.
                    var parcelasComBoleto = parcelasDoDocumentoEncontradasNoSbo.Where(x => x.EhGerarBoleto && !string.IsNullOrEmpty(x.FormaDePagamento)).ToList();

                    if (parcelasComBoleto.Any())
                    {
                        var formaPagamento = parcelasComBoleto.First()?.FormaDePagamento?.Trim();

                        formaDePagamento =  formaPagamento ?? formaDePagamento; 
                    }
                }
            }

            // The lookup considers the payment method except for manual journal entries.
            if (contrato == null && !String.IsNullOrEmpty(formaDePagamento))
                contrato = _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaDoDocumento, formaDePagamento, !ehDocumentoLancamentoContabil, null);

            if (contrato is { DescontoAtivadoParaBoleto: true, ModalidadeDeDescontoEnum: ModalidadeDeDescontoEnum.InformarPercentualNaGeracaoDoBoleto })
                return true;
        }
        
        return false;
    }

    /// <summary>
    /// Loads SAP installments for the given ids; with no ids it uses the single document passed,
    /// and with neither it returns an empty list without querying.
    /// </summary>
    private List<ParcelaDoDocumentoDoSap> ObterParcelasDoDocumento(EmpresaLocal empresaDoDocumento, DocumentoOuParcela documentoOuParcela, List<IdDoDocumento> idsDocumentos)
    {
        if (!idsDocumentos.Any() && documentoOuParcela != null)
        {
            var idDoDocumentos = new IdDoDocumento
            {
                DocumentoId = documentoOuParcela.DocumentoId,
                TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum
            };
            idsDocumentos = new List<IdDoDocumento> { idDoDocumentos };
        }
        if (!idsDocumentos.Any() && documentoOuParcela == null)
            return new List<ParcelaDoDocumentoDoSap>();

        return _todasAsParcelasDosDocumentosDoSap.ObterTodasPor(empresaDoDocumento, idsDocumentos.ToArray());
    }
}
