/*
 * Builds the history, export and batch-printing operations of the bank-slip (boleto) collection
 * service on top of lookups from the rest of the partial class. ObterBoletosDoContrato narrows a
 * list of boletos to those whose contract and status allow printing or e-mailing, either through
 * an e-mail template's statuses or through per-contract rules. The export and batch-print methods
 * gather boletos, their documents or installments and the local companies involved, then hand them
 * to the lower-level export overloads. Batch printing exports to a temporary PDF, prints it, marks
 * the documents as printed and then writes history through GerarHistoricoBoleto, which inserts
 * every history row inside one transaction.
 */
#region "Using's"

using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Impressoes;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;

#endregion

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        private List<BoletoDeCobranca> ObterBoletosDoContrato(List<BoletoDeCobranca> boletos, bool exportacao = false,
            TemplateEmail templateEmail = null)
        {
            // Contracts are loaded once for all distinct contract ids, and later filters keep only
            // boletos whose ContratoId matches a loaded contract code, so boletos of contracts not
            // returned here are dropped.
            var boletosPorContrato = boletos.GroupBy(g => g.ContratoId).ToList();

            var contratos = _servicoDeContratoBancario.ObterPor(boletosPorContrato.Select(x => x.Key).ToList(), false);

            var boletosDoContrato = new List<BoletoDeCobranca>();
            var codigoContratoBoletos = contratos.Select(c => c.Codigo).ToList();

            if (UtilizarTemplateEmail(templateEmail))
            {
                // With an interactive call where the template marks boletos as chosen by hand,
                // every status is accepted except NaoEnviado and EmProcessamento.
                if (!ChamadoPeloServico && templateEmail != null && templateEmail.FoiSelecionadoBoletos)
                {
                    var statusParaIginorar = new List<StatusDeBoletoEnum>()
                    {
                        StatusDeBoletoEnum.NaoEnviado,
                        StatusDeBoletoEnum.EmProcessamento
                    };

                    boletosDoContrato.AddRange(boletos
                        .Where(b => codigoContratoBoletos.Contains(b.ContratoId) &&
                                    !statusParaIginorar.Contains(b.StatusEnum)).ToList());
                }
                else
                {
                    // A null template is skipped here. A template lacking statuses
                    // or company links is reloaded by its code so the status filter below sees its
                    // full data.
                    if (templateEmail != null && (!templateEmail.StatusBoletos.Any() ||
                        !templateEmail.TemplateEmailVinculoEmpresas.Any()))
                        templateEmail = _servicoDeTemplateEmail.ObterPor(templateEmail.Codigo);

                    // When templateEmail is null, statusBoleto stays null and the filter below
                    // adds no boleto at all.
                    var statusBoleto = templateEmail?.StatusBoletos.Where(s => s.Selecionado)
                        .Select(c => (StatusDeBoletoEnum)c.StatusId)
                        .ToList();

                    boletosDoContrato.AddRange(boletos.Where(b => codigoContratoBoletos.Contains(b.ContratoId) &&
                                                                  statusBoleto != null && statusBoleto.Contains(b.StatusEnum)).ToList());
                }
            }
            else
            {
                // Without a template, each contract applies its own rules; boletos of contracts
                // the bank issues itself are skipped only for service calls.
                foreach (var contrato in contratos)
                {
                    if (ChamadoPeloServico && contrato.BancoEmiteBoleto)
                        continue;

                    // Exports and contracts without the confirmed-only flag accept five statuses;
                    // otherwise only EmAberto passes, so for a confirmed-only contract a service
                    // call with one Incluido and one EmAberto boleto returns just the EmAberto
                    // one.
                    var listaDeStatus = !contrato.ImprimirBoletoSomenteAposConfirmado || exportacao
                        ? new List<StatusDeBoletoEnum>
                        {
                            StatusDeBoletoEnum.Incluido,
                            StatusDeBoletoEnum.EmAberto,
                            StatusDeBoletoEnum.EnviadoAoBanco,
                            StatusDeBoletoEnum.Registrado,
                            StatusDeBoletoEnum.Confirmado
                        }
                        : new List<StatusDeBoletoEnum> { StatusDeBoletoEnum.EmAberto };

                    // For interactive calls this check runs even when exportacao is true, so any
                    // Incluido or EnviadoAoBanco boleto of a confirmed-only contract aborts the
                    // whole call instead of being filtered out.
                    if (!ChamadoPeloServico && contrato.ImprimirBoletoSomenteAposConfirmado)
                    {
                        var statusNaoConfirmado = new List<StatusDeBoletoEnum>()
                        {
                            StatusDeBoletoEnum.Incluido,
                            StatusDeBoletoEnum.EnviadoAoBanco,
                        };

                        var boletosNaoConfirmados = boletos
                            .Where(b => b.ContratoId == contrato.Codigo && statusNaoConfirmado
                                .Contains(b.StatusEnum))
                            .ToList();

                        if (boletosNaoConfirmados.Any())
                        {
                            var nossoNumerosStr = string.Join(",",
                                boletosNaoConfirmados.Select(x => x.NossoNumero));
                            // The message lists the NossoNumero values joined by commas together
                            // with the contract code and description.
                            throw new Exception(
                                $"Operação não permitida para os boletos de Nosso(s) Número(s) [{nossoNumerosStr}]!\nO contrato [{contrato.Codigo} - {contrato.Descricao}], só permite imprimir ou enviar por e-mail boletos após confirmados!");
                        }
                    }

                    boletosDoContrato.AddRange(boletos
                        .Where(b => b.ContratoId == contrato.Codigo && listaDeStatus.Contains(b.StatusEnum))
                        .ToList());
                }
            }

            return boletosDoContrato;
        }

        /// <summary>
        /// Writes one history row per boleto, copying its current status, situation, environment,
        /// change reason and API request and response JSON.
        /// </summary>
        public void GerarHistoricoBoleto(List<BoletoDeCobranca> boletos, bool envioEmail = false, string mensagem = "",
            TemplateEmail templateEmail = null)
        {
            // All rows are inserted in a single batch, and Complete is reached only when Incluir
            // returns without throwing.
            using (var controleTransacao = _controleDeTransacao.Crie())
            {
                var historicos = new List<BoletoDeCobrancaHistorico>();

                boletos.ForEach(b =>
                {
                    var historico = new BoletoDeCobrancaHistorico
                    {
                        EmpresaId = b.EmpresaId,
                        Status = b.Status,
                        BoletoId = b.Codigo,
                        TipoDocumento = b.TipoDeDocumento,
                        DocContasReceber = b.CodigoDoContasReceber,
                        Situacao = b.Situacao,
                        Data = DateTime.Now,
                        Usuario = ChamadoPeloServico ? $"SERVICO - {_informacoesAmbiente.NomeMaquina}" : _usuarioConectado.UserName,
                        Mensagem = mensagem,
                        TipoDeAmbienteEnum = b.TipoDeAmbiente,
                        Obervacao = b.MotivoAlteracao,
                        JsonEnviadoNaApi = b.JsonEnviadoNaApi,
                        JsonRetornoApi = b.JsonRetornoApi
                    };

                    // DataDeEnvio is set only for e-mail sends; otherwise only Data carries the
                    // time.
                    if (envioEmail)
                    {
                        historico.DataDeEnvio = DateTime.Now;
                    }

                    // When a template applies, its message replaces the mensagem argument and
                    // TemplateId falls back to 0 if the template is null.
                    if (UtilizarTemplateEmail(templateEmail))
                    {
                        historico.TemplateId = (templateEmail?.Codigo ?? 0).To<int>();
                        historico.Mensagem = $"Envio de boleto por template  [{templateEmail?.Codigo}] - [{templateEmail?.Descricao}]";
                    }

                    historicos.Add(historico);
                });

                _todosOsBoletoDeCobrancaHistorico.Incluir(historicos);

                controleTransacao.Complete();
            }
        }

        public void ExportarBoletos(List<BoletoDeCobranca> boletoDeCobrancas)
        {
            // Boletos are reloaded by code so the split below uses their stored ParcelasAgrupadas
            // flag rather than the caller's copies.
            var boletos = ObterPor(boletoDeCobrancas.Select(x => x.Codigo).ToList());

            // Boletos with ParcelasAgrupadas false go through the per-document path; the ones with
            // the flag set go through the grouped path below.
            var boletosAgrupados = boletos.Where(b => !b.ParcelasAgrupadas).ToList();
            if (boletosAgrupados.Any())
            {
                // The returned tuple carries documents or installments in Item1, boletos in Item2
                // and local companies in Item3; the same layout is read for the grouped call.
                var retorno = ObterBoletosComDocumentosOuParcelas(boletosAgrupados, null, true, null);
                var boletosExportacao = retorno.Item2;
                var documentoParcelas = retorno.Item1;
                var empresasLocais = retorno.Item3;

                ExportarBoletos(boletosExportacao, documentoParcelas, empresasLocais);
            }

            var boletosNaoAgrupados = boletos.Where(b => b.ParcelasAgrupadas).ToList();
            // When every boleto took the first path, the method ends here.
            if (!boletosNaoAgrupados.Any())
                return;

            var retornotos = ObterBoletosAgrupadosComDocumentosOuParcelas(boletosNaoAgrupados, null, true, null);
            var boletosNaoAgrupadosExportacao = retornotos.Item2;
            var documentoParcelasNaoAgrupados = retornotos.Item1;
            var empresasLocaisNaoAgrupados = retornotos.Item3;

            ExportarBoletosAgrupados(boletosNaoAgrupadosExportacao, documentoParcelasNaoAgrupados, empresasLocaisNaoAgrupados);
        }

        public string ExportarBoletosLote(List<DocumentoOuParcela> documentoOuParcelas,
            bool danfeComBoleto = false, int nrCopiaBoleto = 1, int nrCopiaDanfe = 1)
        {
            var retorno = ObterDocumentosOuParcelasComBoleto(documentoOuParcelas, true, false, false);
            var boletos = retorno.Item2;
            var boletosDocumentosOuParcelas = retorno.Item1;
            // Company ids are taken from both the boletos and the given documents, so a document's
            // company is loaded even if none of its boletos came back; an id can appear in both
            // lists.
            var idsEmpresas = boletos.GroupBy(x => x.EmpresaId).Select(x => x.Key).ToList();
            idsEmpresas.AddRange(documentoOuParcelas.GroupBy(x => x.EmpresaId).Select(x => x.Key).ToList());
            var empresasLocais = _servicoDeEmpresaLocal.ObterPor(idsEmpresas);

            // Returns whatever path the lower-level overload produces; ImprimirBoletosLote treats
            // an empty or null result as nothing to print.
            return ExportarBoletosLote(boletos, boletosDocumentosOuParcelas, empresasLocais, danfeComBoleto, nrCopiaBoleto, nrCopiaDanfe);
        }

        public void ImprimirBoletosLote(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentoOuParcelas,
            ParametroCobranca parametro)
        {
            var diretorioTemporario = Path.GetTempPath();
            // The name combines the current date as ddMMyyyy and the time as HHmmss, so two
            // batches started in the same second get the same name.
            var nomeDoArquivoBoletos = $"boletos_{DateTime.Today:ddMMyyyy}_{DateTime.Now:HHmmss}.pdf";

            // The shared export target is set before the export call below.
            DiretorioOuNomeDoArquivoParaExportacao = _servicoDeInfraArquivo.Combinar(diretorioTemporario, nomeDoArquivoBoletos);

            // A null parametro means no DANFE and one copy each of boletos and DANFEs.
            var danfeComBoleto = parametro != null && parametro.ImprimirDanfeJuntoComBoleto;
            var nrCopiaDanfe = parametro?.NumeroCopiaDanfe ?? 1.To<int>();
            var nrCopiaBoleto = parametro?.NumeroCopiaBoleto ?? 1.To<int>();

            var arquivoExportacao = ExportarBoletosLote(documentoOuParcelas, danfeComBoleto, nrCopiaBoleto, nrCopiaDanfe);

            // When nothing was exported, printing, the printed mark and the history are all
            // skipped.
            if (string.IsNullOrEmpty(arquivoExportacao))
                return;

            var impressaoParametro = new ImpressaoParametro();
            impressaoParametro.Arquivos.Add(arquivoExportacao);
            // Copies are already multiplied inside the exported file, so the file itself is
            // printed once and then deleted.
            impressaoParametro.NumeroCopiaArquivos = 1.To<int>();
            impressaoParametro.ApagarArquivos = true;
            // The parameter's printer wins when it is non-empty; otherwise the local company's
            // printer is used.
            impressaoParametro.Impressora = !string.IsNullOrEmpty(parametro?.ImpressoraDeBoleto) ? parametro.ImpressoraDeBoleto : empresaLocal.Impressora;

            _todasAsImpressaoBoletoOuDanfe.ImprimirArquivos(impressaoParametro);

            // After printing, every given document is flagged as DANFE printed in a single batch
            // call, keyed by document id and numeric document type.
            _todosOsDocumentosDoSap.AtualizarComoDanfeImpressoEmLote(empresaLocal,
                documentoOuParcelas.Select(d => new IdDoDocumento()
                {
                    DocumentoId = d.DocumentoId,
                    TipoDoDocumento = (int)d.TipoDeDocumentoEnum
                }).ToList());

            // The boletos for the history are looked up again from the documents instead of
            // reusing the boletos gathered for the export.
            var boletosDocumentosOuParcelas = ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas, false);

            GerarHistoricoBoleto(boletosDocumentosOuParcelas, false, "Boleto Impresso");
        }

        public void ExportarBoletos(List<DocumentoOuParcela> documentoOuParcelas, bool exibirParcela = false)
        {
            var retorno = ObterBoletosComDocumentosOuParcelas(documentoOuParcelas, true, false, exibirParcela);
            var boletos = retorno.Item2;
            var documentosOuParcelas = retorno.Item1;
            var idsEmpresas = boletos.GroupBy(x => x.EmpresaId).Select(x => x.Key).ToList();
            // Here the companies come from the boletos only, unlike the batch export above, which
            // also adds the documents' companies.
            var empresasLocais = _servicoDeEmpresaLocal.ObterPor(idsEmpresas);

            ExportarBoletos(boletos, documentosOuParcelas, empresasLocais);
        }
    }
}
