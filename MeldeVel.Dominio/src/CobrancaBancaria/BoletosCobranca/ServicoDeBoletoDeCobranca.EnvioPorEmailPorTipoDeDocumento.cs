/*
 * Sends bank collection slips (boletos) by email or WhatsApp, with a different grouping for each
 * document type. EnviarBoletosAgrupadosComDanfe builds the printable streams once and passes them
 * first to the manual accounting entry sender (grouped by partner and document), then to the
 * standalone slip sender (grouped by partner). It then sends each remaining slip on its own,
 * together with its related SAP documents. When a send returns true, the slips are marked sent and
 * history is written in one transaction. When a send throws, the slips are flagged as errored; the
 * error is then either logged (service mode) or returned as BoletoExcecao items. The shared
 * _progressoContador moves forward as groups are processed and is reported through the optional
 * progress callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Sends standalone slips once per partner, attaching every printable stream of that
        /// partner's slips. Exceptions are returned only when not running as the service.
        /// </summary>
        private IEnumerable<BoletoExcecao> EnviarBoletosDeBoletoAvulso(EmpresaLocal empresaLocal, List<BoletoDeCobranca> boletosDeCobranca, Dictionary<BoletoDeCobranca, MemoryStream> boletosParaImpressao,
                                                                    List<RelatorioModeloFatura> listaDeRelatorioModeloDeFatura, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool enviarPorWhatsApp = false)
        {
            var boletosExcecoes = new List<BoletoExcecao>();
            var listaBoletoEmailBoletoAvulso = boletosDeCobranca.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso)
                                                              .ToList();

            // With no standalone slips it returns an empty list, and the progress counter is not
            // touched.
            if (!listaBoletoEmailBoletoAvulso.Any())
                return boletosExcecoes;

            // One send per partner code, so for example five slips spread over two partners
            // produce two messages.
            var agrupados = listaBoletoEmailBoletoAvulso.GroupBy(l => l.ParceiroCodigo);

            foreach (var agrupadoPorOrganizationId in agrupados)
            {
                // The counter advances once per partner group, before sending, whether or not the
                // send later succeeds.
                _progressoContador++;
                progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Enviando boletos avulso  para o parceiro de código [{agrupadoPorOrganizationId.Key}]");

                var categorias = agrupadoPorOrganizationId.ToList();

                // Grouping by Codigo and taking each key yields the distinct slip codes of the
                // group.
                var boletosIds = categorias
                    .GroupBy(x => x.Codigo)
                    .Select(g => g.Key).ToList();

                // Only slips that have an entry in boletosParaImpressao are attached; slips
                // without one are simply left out of the attachment list.
                var boletosZip = boletosParaImpressao
                    .Where(b =>
                        boletosIds.Contains(b.Key.Codigo))
                    .ToList();
                try
                {

                    var enviado = false;

                    if (enviarPorWhatsApp)
                    {
                        enviado = _servicoWhatsAppMensagem.EnviarMensagem(empresaLocal, boletosZip,
                            listaDeRelatorioModeloDeFatura, false, ChamadoPeloServico, templateEmail);
                    }
                    else
                    {
                        enviado = _servicoDeEnvioDeEmail.EnviarEmail(empresaLocal, boletosZip,
                            listaDeRelatorioModeloDeFatura, false, ChamadoPeloServico, templateEmail);
                    }

                    // A false result leaves the slips unmarked and records no exception, so they
                    // look untouched to the caller.
                    if (enviado)
                    {

                        // Complete is called only after the sent flag, the recurrence flag and the
                        // history have all been written.
                        using (var transacao = _controleDeTransacao.Crie())
                        {
                            _todosOsBoletosDeCobranca.AtualizarBoletoComoEnviadoPorEmail(boletosIds);

                            // UtilizarTemplateEmail is checked first, so DiasParaEnvioAutomatico
                            // is never read from a null template.
                            if (UtilizarTemplateEmail(templateEmail) && templateEmail.DiasParaEnvioAutomatico)
                                _todosOsBoletosDeCobranca.AtualizarBoletoComoEnviadoPorEmailRecorrente(boletosIds.ToList());

                            GerarHistoricoBoleto(categorias, true,
                                enviarPorWhatsApp ? "Envio do Boleto por WhatsApp" : "Envio do Boleto por e-mail", templateEmail);
                            transacao.Complete();
                        }
                    }
                }
                catch (Exception e)
                {
                    // The catch also covers failures while recording a successful send, so those
                    // slips are flagged as errored even though the message may already have gone
                    // out.
                    categorias.ForEach(b => b.ErroAoEnviarEmail = true);

                    _todosOsBoletosDeCobranca.AtualizarBoletoComoErroNoEnvioDoEmail(
                        categorias.Select(b => b.Codigo).ToList());

                    // This only writes history when running as the service with a template, as
                    // enforced inside GerarHistoricoErroBoletosEnvioTemplateEmail.
                    GerarHistoricoErroBoletosEnvioTemplateEmail(categorias, e.Message, templateEmail);

                    // In service mode the error is logged and the loop moves to the next partner,
                    // with nothing added to the returned list.
                    if (ChamadoPeloServico)
                    {
                        LogDeErroServico?.Invoke($"Erro: {e.Message}", e);
                        continue;
                    }

                    var boletoExcecoes = ObterBoletosExcecao(categorias, e);

                    boletosExcecoes.AddRange(boletoExcecoes);
                }
            }

            return boletosExcecoes;
        }

        /// <summary>
        /// Writes one error history row per slip, with user "SERVICO" and the template code
        /// embedded in the message, all inside a single transaction. It does nothing unless the
        /// call comes from the service and a template with a positive code is in use.
        /// </summary>
        private void GerarHistoricoErroBoletosEnvioTemplateEmail(List<BoletoDeCobranca> boletos, string mensagemErro, TemplateEmail templateEmail)
        {
            if (!ChamadoPeloServico || !UtilizarTemplateEmail(templateEmail))
                return;

            using (var transacao = _controleDeTransacao.Crie())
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
                        Usuario = "SERVICO",
                        Mensagem =
                            $"Erro no envio do template [{templateEmail.Codigo}] : [{mensagemErro}]",
                        TipoDeAmbienteEnum = b.TipoDeAmbiente,
                        ErroEnvioEmailTemplate = true,
                        TemplateId = templateEmail.Codigo
                    };
                    // DataDeEnvio reads the clock separately, so it may differ slightly from Data.
                    historico.DataDeEnvio = DateTime.Now;
                    historicos.Add(historico);
                });

                _todosOsBoletoDeCobrancaHistorico.Incluir(historicos);

                transacao.Complete();
            }
        }
        /// <summary>
        /// Sends manual accounting entry slips, one message per partner and document pair. Before
        /// each send it attaches installment text and a gross total to the slips.
        /// </summary>
        private List<BoletoExcecao> EnviarBoletosDeLancamentoContabil(EmpresaLocal empresaLocal, List<BoletoDeCobranca> boletosDeCobranca, Dictionary<BoletoDeCobranca, MemoryStream> boletosParaImpressao,
                                                                    List<RelatorioModeloFatura> listaDeRelatorioModeloDeFatura, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool enviarPorWhatsApp = false)
        {
            var boletosExcecoes = new List<BoletoExcecao>();

            // Keeps only slips whose type is LancamentoContabilManual.
            var listaBoletoEmailBoletoAvulso = boletosDeCobranca.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                                                              .ToList();

            if (!listaBoletoEmailBoletoAvulso.Any())
                return boletosExcecoes;

            // The anonymous composite key compares by value, so a partner with two documents gets
            // two separate sends.
            var agrupados = listaBoletoEmailBoletoAvulso.GroupBy(l => new
            {
                l.ParceiroCodigo,
                l.DocumentoId
            });

            foreach (var agrupadoPorOrganizationId in agrupados)
            {
                _progressoContador++;
                progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Enviando boleto de lançamento contábil  para o parceiro de código [{agrupadoPorOrganizationId.Key.ParceiroCodigo}]");

                var categorias = agrupadoPorOrganizationId.ToList();

                var boletosIds = categorias
                    .GroupBy(x => x.Codigo)
                    .Select(g => g.Key).ToList();

               
              // Only slips with a printable stream take part in the send and in the installment
              // text below.
              var boletosZip = boletosParaImpressao
                    .Where( b =>
                        boletosIds.Contains(b.Key.Codigo) )
                    .ToList();

                try
                {
                    // The text and the gross total are computed over the printable slips only. The
                    // same string is then assigned to each of them.
                    var informacoesParcelas = ObterMensagemInformacaoParcela(boletosZip.Select(c=>c.Key).ToList());
                    // Because this runs inside the try, a failure here is treated like a send
                    // failure for the whole group.
                    boletosZip.ForEach(b => b.Key.InformacoesParcelas = informacoesParcelas);

                    var enviado = false;

                    if (enviarPorWhatsApp)
                    {
                        enviado = _servicoWhatsAppMensagem.EnviarMensagem(empresaLocal, boletosZip,
                            listaDeRelatorioModeloDeFatura, false, ChamadoPeloServico, templateEmail);
                    }
                    else
                    {
                        enviado = _servicoDeEnvioDeEmail.EnviarEmail(empresaLocal, boletosZip,
                            listaDeRelatorioModeloDeFatura, false, ChamadoPeloServico, templateEmail);
                    }

                    if (enviado)
                    {

                        using (var transacao = _controleDeTransacao.Crie())
                        {
                            _todosOsBoletosDeCobranca.AtualizarBoletoComoEnviadoPorEmail(boletosIds);

                            if (UtilizarTemplateEmail(templateEmail) && templateEmail.DiasParaEnvioAutomatico)
                                _todosOsBoletosDeCobranca.AtualizarBoletoComoEnviadoPorEmailRecorrente(boletosIds);

                            GerarHistoricoBoleto(categorias, true,
                                enviarPorWhatsApp ? "Envio do Boleto por WhatsApp" : "Envio do Boleto por e-mail", templateEmail);
                            transacao.Complete();
                        }
                    }
                }
                catch (Exception e)
                {
                    categorias.ForEach(b => b.ErroAoEnviarEmail = true);

                    _todosOsBoletosDeCobranca.AtualizarBoletoComoErroNoEnvioDoEmail(
                        categorias.Select(b => b.Codigo).ToList());

                    GerarHistoricoErroBoletosEnvioTemplateEmail(categorias, e.Message, templateEmail);

                    if (ChamadoPeloServico)
                    {
                        LogDeErroServico?.Invoke($"Erro: {e.Message}", e);
                        continue;
                    }

                    var boletoExcecoes = ObterBoletosExcecao(categorias, e);

                    boletosExcecoes.AddRange(boletoExcecoes);
                }
            }

            return boletosExcecoes;
        }

        /// <summary>
        /// Builds one HTML line per slip, ordered by ParcelaId, and sets ValorBrutoParcelas on each
        /// slip to the group's gross sum. For example, parcels of 100 and 150 with taxes of 10 and
        /// 0 give a gross total of 260 on both slips. An empty list gives an empty string.
        /// </summary>
        private string ObterMensagemInformacaoParcela(List<BoletoDeCobranca> boletos)
        {
            var informacoesParcelas = string.Empty;

            // The gross value adds back the tax withheld at payment to each parcel value.
            var valorBrutoParcela = boletos.Sum(c => c.ValorDaParcela + c.ImpostoRetinoNoPagamento);
            
            boletos.OrderBy(b => b.ParcelaId).ToList().ForEach(b =>
            {
                b.ValorBrutoParcelas = valorBrutoParcela;
                // Grouped parcels are always shown as parcel 1, whatever their ParcelaId.
                var parcela = b.ParcelasAgrupadas ? 1 : b.ParcelaId;
                // The value is formatted as Brazilian currency, so 100 becomes R$ 100,00; each
                // line ends with a <br> break.
                informacoesParcelas += ($"Parcela: {parcela} - Vencimento: {b.DataVencimento.ConverteDataParaString()}, Valor: {b.ValorDaParcela.ToString("C2", System.Globalization.CultureInfo.CreateSpecificCulture("pt-BR"))} <br>");
            });

            return informacoesParcelas;
        }

        /// <summary>
        /// Returns true only for a non-null template whose Codigo is greater than zero. A null
        /// template or a code of zero means no template.
        /// </summary>
        private bool UtilizarTemplateEmail(TemplateEmail templateEmail)
        {
            int codigo = templateEmail?.Codigo??0;
            return codigo > 0;
        }

        /// <summary>
        /// Entry point for this send. It first runs the accounting entry and standalone senders,
        /// then sends each remaining slip on its own with its related documents, and returns the
        /// exceptions collected from all three parts.
        /// </summary>
        private List<BoletoExcecao> EnviarBoletosAgrupadosComDanfe(EmpresaLocal empresaLocal, ParametroCobranca parametroCobranca, Dictionary<int, List<DocumentoOuParcela>> boletosComNota, List<BoletoDeCobranca> boletosDeCobranca,
                                                                        Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool enviarPorWhatsApp = false)
        {
            var listaDeRelatorioModeloDeFatura = new List<RelatorioModeloFatura>();
            // The empty report list is handed to ObterBoletosParaImpressao, and that same list
            // instance is then passed to every sender.
            var boletosParaImpressao = ObterBoletosParaImpressao(boletosDeCobranca, listaDeRelatorioModeloDeFatura);

            var boletosExcecoes = new List<BoletoExcecao>();
            // Boleto LCM

            boletosExcecoes.AddRange(EnviarBoletosDeLancamentoContabil(empresaLocal, boletosDeCobranca,
                boletosParaImpressao,
                listaDeRelatorioModeloDeFatura, progressoArgs, templateEmail, enviarPorWhatsApp));
            boletosExcecoes.AddRange(EnviarBoletosDeBoletoAvulso(empresaLocal, boletosDeCobranca, boletosParaImpressao,
                listaDeRelatorioModeloDeFatura, progressoArgs, templateEmail, enviarPorWhatsApp));

            // These types were already handled by the two senders above, so they are excluded from
            // the per-slip loop.
            var agrupaPorBoletosNota = new List<TipoDeDocumentoDeBoletoEnum>
            {
                TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual,
                TipoDeDocumentoDeBoletoEnum.BoletoAvulso
            };

            var boletosCobrancaComNota = boletosDeCobranca.Where(b => !agrupaPorBoletosNota.Contains(b.TipoDeDocumentoEnum)).ToList();

            if (!boletosCobrancaComNota.Any())
                return boletosExcecoes;

            var boletosIdsNotas = boletosCobrancaComNota.Select(b => b.Codigo).ToList();

            // This narrows the dictionary to the remaining slips' codes. ToDictionary builds a new
            // dictionary, so the caller's instance is not modified.
            boletosComNota = boletosComNota.Where(x => boletosIdsNotas.Contains(x.Key))
                .ToDictionary(x => x.Key, x => x.Value);

            // All related document ids are flattened so that the SAP documents can be fetched in a
            // single ObterPor call.
            var idsDocumentosDasNotas = boletosComNota.Values.SelectMany(d => d.Select(x => new IdDoDocumento {DocumentoId = x.DocumentoId, TipoDoDocumento = (int)x.TipoDeDocumentoEnum})).ToList();

            var documentos = _todosOsDocumentosDoSap.ObterPor(empresaLocal, idsDocumentosDasNotas.ToArray());

            foreach (var boletoComNotas in boletosComNota)
            {
                // Progress is reported with the current counter, before the counter advances for
                // this entry.
                progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Enviando boleto para o documento {boletoComNotas.Key}");

                // The dictionary key is the slip's Codigo; entries with no matching slip are
                // skipped after advancing the counter.
                var boletoCobranca = boletosDeCobranca.FirstOrDefault(b => b.Codigo == boletoComNotas.Key);

                if (boletoCobranca == null)
                {
                    _progressoContador++;
                    continue;
                }




                var idsNotasBoletos = boletoComNotas.Value.Select(n => new IdDoDocumento {DocumentoId = n.DocumentoId, TipoDoDocumento = n.TipoDeDocumentoEnum.To<int>()}).ToList();

                // Takes the first fetched document that matches any of this slip's ids by both
                // DocumentoId and type; the result is null when none matches.
                var documento = documentos.FirstOrDefault(d => idsNotasBoletos.Exists(i =>
                    i.DocumentoId == d.DocumentoId && i.TipoDoDocumento == d.DocumentoTipo));

                var boletoZip = boletosParaImpressao.FirstOrDefault(b => b.Key.Codigo == boletoComNotas.Key);
                // The matched SAP document is attached to the slip before sending, so the grouped
                // sender can use it.
                boletoZip.Key.DocumentoSap = documento;

                try
                {
                    bool enviado = false;

                    if (enviarPorWhatsApp)
                    {
                        // Each call sends a single slip stream together with all of that slip's
                        // related documents.
                        enviado = _servicoWhatsAppMensagem.EnviarMensagemAgrupado(empresaLocal,
                            boletoComNotas.Value, new List<KeyValuePair<BoletoDeCobranca, MemoryStream>>
                            {
                                boletoZip
                            },
                            listaDeRelatorioModeloDeFatura, parametroCobranca, ChamadoPeloServico, templateEmail);
                    }
                    else
                    {
                        enviado = _servicoDeEnvioDeEmail.EnviarEmailAgrupado(empresaLocal,
                            boletoComNotas.Value, new List<KeyValuePair<BoletoDeCobranca, MemoryStream>>
                            {
                                boletoZip
                            },
                            listaDeRelatorioModeloDeFatura, parametroCobranca, ChamadoPeloServico, templateEmail);
                    }

                    if (enviado)
                    {
                        using (var transacao = _controleDeTransacao.Crie())
                        {
                            _todosOsBoletosDeCobranca.AtualizarBoletoComoEnviadoPorEmail(new List<int> { boletoComNotas.Key });

                            if (UtilizarTemplateEmail(templateEmail) && templateEmail.DiasParaEnvioAutomatico)
                                _todosOsBoletosDeCobranca.AtualizarBoletoComoEnviadoPorEmailRecorrente(new List<int>
                                {
                                    boletoComNotas.Key
                                });

                            GerarHistoricoBoleto(new List<BoletoDeCobranca> { boletoCobranca }, true, enviarPorWhatsApp ? "Envio do Boleto por WhatsApp" : "Envio do Boleto por e-mail", templateEmail);

                            // Without a template, the DANFE status of each related document is
                            // also updated inside the same transaction.
                            if (!UtilizarTemplateEmail(templateEmail))
                                boletoComNotas.Value.ForEach(d =>  _todosOsDocumentosDoSap
                                .AtualizarStatusDanfeBoletoXml(empresaLocal, d));

                            transacao.Complete();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Only this slip is marked as errored in storage; its in-memory
                    // ErroAoEnviarEmail flag is not set here.
                    var listaBoleto = new List<BoletoDeCobranca>() { boletoCobranca };

                    _todosOsBoletosDeCobranca.AtualizarBoletoComoErroNoEnvioDoEmail(
                        listaBoleto.Select(b => b.Codigo).ToList());

                    GerarHistoricoErroBoletosEnvioTemplateEmail(listaBoleto, e.Message, templateEmail);

                    _progressoContador++;
                    // In service mode the error is logged and the loop continues. Otherwise the
                    // exception is collected and execution falls through to the counter increment
                    // below.
                    if (ChamadoPeloServico)
                    {
                        LogDeErroServico?.Invoke($"Erro: {e.Message}", e);
                        continue;
                    }

                    var boletoExcecoes = ObterBoletosExcecao(listaBoleto, e);
                    boletosExcecoes.AddRange(boletoExcecoes);

                }

                _progressoContador++;
            }

            return boletosExcecoes;
        }


    }
}
