/*
 * Prints grouped collection slips together with their invoice documents (DANFE) and, separately,
 * the slips of manual journal entries, and builds maps between documents or installments and slip
 * codes. ImprimirBoletoAgrupadosEDanfe renders all slip images once, passes the manual-journal
 * slips to ImprimirBoletoDeLancamentoContabil, then walks the grouped map. For each slip it sends
 * one print job and opens a transaction that marks the slip printed, writes its history and flags
 * its DANFEs. Both print loops share the _progressoContador field and advance it once per entry,
 * skipped entries included. The two Obter methods load slips for a document list, filter them by
 * contract, and relate them in opposite directions.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Dominio.CobrancaBancaria;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Impressoes;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;



namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        private void ImprimirBoletoAgrupadosEDanfe(List<EmpresaLocal> empresasLocals
            , ParametroCobranca parametroCobranca
            , List<BoletoDeCobranca> boletosDeCobranca
            , Dictionary<int, List<DocumentoOuParcela>> boletosComNota
            , Action<int, string> progressoArgs = null, bool ehCarne = false)
        {
            var relatoriosModeloDeFatura = new List<RelatorioModeloFatura>();
            // The list is passed in empty and later searched by slip code, so the image call must
            // run before both print loops that read it.
            var boletosParaImpressao = ObterBoletosParaImpressao(boletosDeCobranca, relatoriosModeloDeFatura, false, ehCarne);
            // Manual-journal slips print first from the same image set. No progress callback is
            // passed, so that loop reports nothing, but it still advances the shared counter.
            ImprimirBoletoDeLancamentoContabil(empresasLocals, parametroCobranca, boletosDeCobranca, boletosParaImpressao, relatoriosModeloDeFatura);

            // This one parameter object is reused for every slip. Any field not set on an
            // iteration keeps the value from the previous slip, such as the invoice copy count when
            // possuiDanfe is false.
            var impressaoParametro = new ImpressaoParametro { ImpressaoIndividual = _configuracaoGeral.UsarProcessadorAlternativoImpressaoBoleto };
            foreach (var boletoComNota in boletosComNota)
            {
                // The message uses the counter value from before this entry; the counter is
                // incremented only at the end of the iteration or on a skip.
                progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Realizando impressão de boleto agrupado para o documento {boletoComNota.Key}");

                bool continuarImpressao = true;
                // The company is the first local company whose code matches any document in the
                // group. When none matches, the entry is skipped but still counted, so the
                // progress total stays in step with the map size.
                var empresaLocal = empresasLocals.FirstOrDefault(e => boletoComNota.Value.Exists(n => n.EmpresaId == e.Codigo));
                if (empresaLocal == null)
                {
                    _progressoContador++;
                    continue;
                }

                var docsParaDanfeImpresso = new List<DocumentoOuParcela>();
                var boletoParaImpressao = boletosParaImpressao.FirstOrDefault(b => b.Key.Codigo == boletoComNota.Key);
                var relatorioModeloFatura = relatoriosModeloDeFatura.FirstOrDefault(b => b.BoletoDeCobranca.Codigo == boletoComNota.Key);

                // && binds tighter than ||, so this reads (parameter set and
                // ImprimirDanfeJuntoComBoleto) or (called by the service and the company prints
                // DANFEs). For example, a null parameter with ChamadoPeloServico and
                // ImpressaoDeDanfe both true still yields true.
                bool possuiDanfe = parametroCobranca != null && parametroCobranca.ImprimirDanfeJuntoComBoleto || ChamadoPeloServico && empresaLocal.ImpressaoDeDanfe;
                if (possuiDanfe)
                {
                    var nomeDanfe = new List<string>();
                    foreach (var documentoOuParcela in boletoComNota.Value)
                    {
                        // A document with no DANFE file name is left out of both lists. Under the
                        // service, one already marked as printed by the service is also left out,
                        // so only newly printed DANFEs are flagged in the transaction below.
                        string danfeXmlFile = _servicoDeDanfeXml.ObterNomeDoDanfe(empresaLocal, documentoOuParcela);

                        if (string.IsNullOrEmpty(danfeXmlFile))
                            continue;

                        if (ChamadoPeloServico && documentoOuParcela.DanfeImpressoPeloServico)
                            continue;

                        nomeDanfe.Add(danfeXmlFile);
                        docsParaDanfeImpresso.Add(documentoOuParcela);
                    }
                    impressaoParametro.NomesDosDanfes = nomeDanfe;

                    // A null parameter falls back to one copy.
                    impressaoParametro.NumeroCopiaDanfe = parametroCobranca?.NumeroCopiaDanfe ?? decimal.One.To<int>();
                }
                else
                {
                    impressaoParametro.NomesDosDanfes = new List<string>();
                }

                if (_configuracaoGeral.HabilitarCustomizacaoParceiroImprimirBoleto)
                {
                    // The partner customization can veto the slip. Imprimir is still called, with
                    // null images, so any DANFE names set above are still sent to the printer.
                    continuarImpressao = ObterParceiroImprimirBoleto(boletoParaImpressao.Key.ParceiroCodigo, empresaLocal);
                }

                if (continuarImpressao)
                {
                    impressaoParametro.RelatorioImpressao = relatorioModeloFatura?.RelatorioImagem;
                    impressaoParametro.BoletosImagem = new List<MemoryStream> { boletoParaImpressao.Value };
                }
                else
                {
                    impressaoParametro.RelatorioImpressao = null;
                    impressaoParametro.BoletosImagem = null;
                }

                // A non-empty printer name on the billing parameter overrides the company's
                // printer.
                impressaoParametro.Impressora = !string.IsNullOrEmpty(parametroCobranca?.ImpressoraDeBoleto) ? parametroCobranca.ImpressoraDeBoleto : empresaLocal.Impressora;
                impressaoParametro.NumeroCopiaBoletos = parametroCobranca?.NumeroCopiaBoleto ?? decimal.One.To<int>();

                _todasAsImpressaoBoletoOuDanfe.Imprimir(impressaoParametro);


                // Marking the slip, writing its history and flagging the DANFEs commit together
                // only when Complete is reached. The print job has already been sent before this
                // point and is not undone.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    // A vetoed slip is neither marked printed nor given a history entry, but its
                    // DANFEs below are still flagged.
                    if (continuarImpressao)
                    {
                        _todosOsBoletosDeCobranca.AtualizarBoletoComoImpresso(new List<int> { boletoComNota.Key });
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boletoParaImpressao.Key }, false, "Boleto Impresso");
                    }

                    docsParaDanfeImpresso.ForEach(d => _todosOsDocumentosDoSap.AtualizarComoDanfeImpresso(empresaLocal, new IdDoDocumento { DocumentoId = d.DocumentoId, TipoDoDocumento = d.TipoDeDocumentoEnum.To<int>() }));
                    transacao.Complete();
                }

                _progressoContador++;
            }
        }

        /// <summary>
        /// Handles only slips of type LancamentoContabilManual; unlike the grouped loop, it has no
        /// DANFE step.
        /// </summary>
        private void ImprimirBoletoDeLancamentoContabil(List<EmpresaLocal> empresasLocals
            , ParametroCobranca parametroCobranca
            , List<BoletoDeCobranca> boletosDeCobranca
            , Dictionary<BoletoDeCobranca, MemoryStream> boletosParaImpressao
            , List<RelatorioModeloFatura> relatoriosModeloDeFatura
            , Action<int, string> progressoArgs = null)
        {
            var impressaoParametro = new ImpressaoParametro { ImpressaoIndividual = _configuracaoGeral.UsarProcessadorAlternativoImpressaoBoleto };
            var boletosLancamentoContabil = boletosDeCobranca.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).ToList();

            // With no manual-journal slips this returns before any progress message or counter
            // change.
            if (!boletosLancamentoContabil.Any()) return;

            foreach (var boletoDoLancamento in boletosLancamentoContabil)
            {
                bool continuarImpressao = true;

                progressoArgs?.Invoke(_progressoContador, $"[BankPlus] Realizando impressão dos boletos para o lançamento {boletoDoLancamento.DocumentoId}, aguarde...");

                var empresaLocal = empresasLocals.FirstOrDefault(e => e.Codigo == boletoDoLancamento.EmpresaId);
                if (empresaLocal == null)
                {
                    _progressoContador++;
                    continue;
                }

                var boletoParaImpressao = boletosParaImpressao.FirstOrDefault(b => b.Key.Codigo == boletoDoLancamento.Codigo);
                var relatorioModeloFatura = relatoriosModeloDeFatura.FirstOrDefault(b => b.BoletoDeCobranca.Codigo == boletoDoLancamento.Codigo);

                if (_configuracaoGeral.HabilitarCustomizacaoParceiroImprimirBoleto)
                {
                    continuarImpressao = ObterParceiroImprimirBoleto(boletoDoLancamento.ParceiroCodigo, empresaLocal);
                }

                // A partner veto skips both printing and the printed mark for this slip.
                if (!continuarImpressao)
                {
                    _progressoContador++;
                    continue;
                }

                // A print job is sent only when a slip image or a report image exists. Otherwise
                // nothing prints, yet the slip is still marked printed below.
                if (boletoParaImpressao.Value != null || relatorioModeloFatura?.RelatorioImagem != null)
                {
                    impressaoParametro.RelatorioImpressao = relatorioModeloFatura?.RelatorioImagem;
                    impressaoParametro.BoletosImagem = new List<MemoryStream> { boletoParaImpressao.Value };
                    impressaoParametro.Impressora = !string.IsNullOrEmpty(parametroCobranca?.ImpressoraDeBoleto) ? parametroCobranca.ImpressoraDeBoleto : empresaLocal.Impressora;
                    impressaoParametro.NumeroCopiaBoletos = parametroCobranca?.NumeroCopiaBoleto ?? decimal.One.To<int>();
                    _todasAsImpressaoBoletoOuDanfe.Imprimir(impressaoParametro);
                }

                // Each slip gets its own transaction, so a failure on one slip leaves the slips
                // already committed as printed.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    _todosOsBoletosDeCobranca.AtualizarBoletoComoImpresso(new List<int> { boletoDoLancamento.Codigo });
                    GerarHistoricoBoleto(new List<BoletoDeCobranca> { boletoDoLancamento }, false, "Boleto Impresso");
                    transacao.Complete();
                }

                _progressoContador++;
            }
        }

        /// <summary>
        /// Loads the installment rows for every slip in one query and assigns to each slip the rows
        /// whose BoletoId equals its code. Slips with no rows get an empty list. The same list
        /// instance is changed in place and returned.
        /// </summary>
        public List<BoletoDeCobranca> ObterBoletosAgrupadosComParcelas(List<BoletoDeCobranca> boletosDeCobranca)
        {
            var boletosIds = boletosDeCobranca.Select(b => b.Codigo).ToList();
            var parcelasDosBoletos = _todosOsBoletoDeCobrancaParcela.ObterPor(boletosIds);

            boletosDeCobranca.ForEach(b => b.Parcelas = parcelasDosBoletos.Where(p => p.BoletoId == b.Codigo).ToList());

            return boletosDeCobranca;
        }

        /// <summary>
        /// Maps each slip code to the document it belongs to. Dictionary.Add throws on a repeated
        /// key, so a slip matching two documents in the list raises an exception.
        /// </summary>
        private Tuple<Dictionary<int, DocumentoOuParcela>, List<BoletoDeCobranca>> ObterBoletosComDocumentosOuParcelas(List<DocumentoOuParcela> documentoOuParcelas
            , bool exportacao = false, bool envioEmail = false, bool exibirParcelas = false)
        {
            VerificaSeExisteDocumentoNaLista(documentoOuParcelas);

            // Unless installments are shown, installment entries are removed from the list first;
            // the list is passed by ref, so later steps see the reduced list.
            if (!exibirParcelas)
                RemoveParcelasDoDocumento(ref documentoOuParcelas);

            var boletosComNota = new Dictionary<int, DocumentoOuParcela>();

            // For email sending, slips flagged with an email error are dropped before the contract
            // filter.
            var boletosDeCobranca = envioEmail
                ? ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas).Where(b => !b.ErroAoEnviarEmail).ToList()
                : ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas);

            var boletosDasNotas = ObterBoletosDoContrato(boletosDeCobranca, exportacao);

            // Manual-journal documents get no entry in the map, although their slips can still
            // appear in the returned slip list.
            documentoOuParcelas
                .Where(d => d.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                .ToList()
                .ForEach(doc =>
                {
                    var boletosIds = boletosDasNotas
                        .Where(b => b.DocumentoId == doc.DocumentoId && b.TipoDeDocumento == (int)doc.TipoDeDocumentoEnum
                            && (!exibirParcelas || b.ParcelaId == doc.ParcelaId))
                        .ToList();
                    boletosIds
                        .ForEach(b =>
                    {
                        boletosComNota.Add(b.Codigo, doc);
                    });
                });

            return new Tuple<Dictionary<int, DocumentoOuParcela>, List<BoletoDeCobranca>>(boletosComNota, boletosDasNotas);
        }

        /// <summary>
        /// Reverse of the method above: each document maps to a list of slip codes. A document
        /// repeated in the input, as judged by its key equality, makes Add throw.
        /// </summary>
        private Tuple<Dictionary<DocumentoOuParcela, List<int>>, List<BoletoDeCobranca>> ObterDocumentosOuParcelasComBoleto(List<DocumentoOuParcela> documentoOuParcelas
            , bool exportacao = false, bool envioEmail = false, bool exibirParcelas = false)
        {
            VerificaSeExisteDocumentoNaLista(documentoOuParcelas);

            if (!exibirParcelas)
                RemoveParcelasDoDocumento(ref documentoOuParcelas);

            var boletosComNota = new Dictionary<DocumentoOuParcela, List<int>>();
            var boletosDeCobranca = envioEmail
                ? ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas).Where(b => !b.ErroAoEnviarEmail).ToList()
                : ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas);

            var boletosDasNotas = ObterBoletosDoContrato(boletosDeCobranca, exportacao);

            var codigos = boletosDasNotas.Select(x => x.Codigo).ToList();
            // The installment rows are loaded only for slips that passed the contract filter.
            var parcelasDosBoletos = _todosOsBoletoDeCobrancaParcela.ObterPor(codigos);

            documentoOuParcelas.ForEach(doc =>
            {
                var boletosIds = boletosDasNotas
                        .Where(b => b.DocumentoId == doc.DocumentoId && b.TipoDeDocumento == (int)doc.TipoDeDocumentoEnum
                        && (!exibirParcelas || b.ParcelaId == doc.ParcelaId)).Select(x => x.Codigo).ToList();

                // Installment rows are matched by document id and type only, never by installment
                // id. A slip found both directly and through an installment row therefore appears
                // twice in the list.
                var boletoParcelasIds = parcelasDosBoletos.Where(x => x.DocumentoId == doc.DocumentoId && x.TipoDocumento == (int)doc.TipoDeDocumentoEnum).Select(x => x.BoletoId);
                boletosIds.AddRange(boletoParcelasIds);

                // A document with no matching slip still gets an entry, holding an empty list.
                boletosComNota.Add(doc, boletosIds);
            });

            return new Tuple<Dictionary<DocumentoOuParcela, List<int>>, List<BoletoDeCobranca>>(boletosComNota, boletosDasNotas);
        }
    }
}
