/*
 * Writes collection slips and their invoice-model reports to disk as PDF files, then records in
 * the database that they were saved. The slips arrive as a dictionary from each slip to its
 * in-memory PDF stream, which ExportarBoletosAgrupados builds once and shares with the exporters
 * for manual accounting entries, standalone slips and grouped documents. For each document or
 * entry group, the code finds the company and picks the output folder. It then saves either one
 * file per slip, or the whole group in a single call to the list overload, depending on the
 * general setting. Only after the files are written does it open a transaction marking the slips,
 * and for documents the document too, as saved.
 */
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Exports document slips in two passes. The first pass walks each distinct document in
        /// boletosComNota, which is keyed by slip code. The second pass walks every slip in
        /// boletosParaImpressao flagged ParcelasAgrupadas, per company, and finds that slip's
        /// documents through its installments.
        /// </summary>
        private void ExportarBoletosDeDocumentos(
            Dictionary<int, DocumentoOuParcela> boletosComNota,
            List<EmpresaLocal> empresasLocals,
            Dictionary<BoletoDeCobranca, MemoryStream> boletosParaImpressao,
            List<RelatorioModeloFatura> relatoriosParaImpressao)
        {
            // Returns only when both inputs are empty. With no document links but some print
            // streams, the first loop does nothing and the grouped-installment pass still runs.
            if (!boletosComNota.Any() && !boletosParaImpressao.Any())
                return;

            // Reduces the dictionary values to distinct DocumentoOuParcela entries, using that
            // type's equality, so a document is processed once even when several slips point to
            // it.
            var documentosOuParcelas = boletosComNota.GroupBy(g => g.Value)
                .Select(x => x.Key)
                .ToList();

            // Contracts are fetched once for all slips in the print set, so the per-slip loop
            // below can look up whether to add the invoice model.
            var contratosBancarios = _servicoDeContratoBancario.ObterPor(boletosParaImpressao.Select(b => b.Key.ContratoId).ToList(), false);
            
            foreach (var documentoOuParcela in documentosOuParcelas)
            {
                // Collects the slip codes whose linked document has the same id and type. For
                // example, with {10: doc 5 type A, 11: doc 5 type A, 12: doc 7 type A}, doc 5
                // gives 10 and 11. The query is lazy, so it runs again for each Contains below and
                // again at ToList.
                var boletosIds = boletosComNota
                    .Where(x =>
                        x.Value.DocumentoId == documentoOuParcela.DocumentoId &&
                        x.Value.TipoDeDocumentoEnum == documentoOuParcela.TipoDeDocumentoEnum)
                    .Select(x => x.Key);

                var boletosImpressaoDaNota = boletosParaImpressao
                    .Where(b => boletosIds.Contains(b.Key.Codigo)).ToList();

                // A document with no slip to print is skipped.
                if (!boletosImpressaoDaNota.Any())
                    continue;

                // The company comes from the first printed slip; the Any check above guarantees an
                // entry here.
                var empresaLocal = empresasLocals.FirstOrDefault(e => e.Codigo == boletosImpressaoDaNota.FirstOrDefault().Key.EmpresaId);

                // A missing company skips only this document.
                if (empresaLocal == null)
                    continue;

                // The folder is resolved per document from its company, unless a directory was
                // already set.
                var diretorioParaExportacao = !string.IsNullOrEmpty(DiretorioOuNomeDoArquivoParaExportacao)
                    ? DiretorioOuNomeDoArquivoParaExportacao
                    : empresaLocal.DiretorioParaBoleto;

                // When this setting is off, each slip gets its own PDF plus its invoice-model
                // report. When it is on, the whole list goes to the list overload in one call, and
                // that branch saves no report.
                if (!_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
                {
                    foreach (var boletoImpressao in boletosImpressaoDaNota)
                    {
                        // Re-resolves the company from each slip's own EmpresaId, while the folder
                        // stays the one chosen for the document.
                        empresaLocal = empresasLocals.FirstOrDefault(x => x.Codigo == boletoImpressao.Key.EmpresaId);

                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
                            boletoImpressao, empresaLocal, diretorioParaExportacao, null);

                        var contratoBancario = contratosBancarios.FirstOrDefault(f => f.Codigo == boletoImpressao.Key.ContratoId);

                        // A report is saved only when the contract exists, asks for the invoice
                        // model with the slip, and has a non-empty model stream. For example, a
                        // contract with the flag on but a zero-length stream skips the report.
                        if (!(contratoBancario != null &&
                            contratoBancario.ImprimirModeloFaturaComBoleto &&
                            contratoBancario.RelatorioModeloFaturaStream.Length > 0))
                            continue;

                        var relatorio = relatoriosParaImpressao.FirstOrDefault(f => f.BoletoDeCobranca.Codigo == boletoImpressao.Key.Codigo);

                        if (relatorio != null)
                            _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorio, empresaLocal, diretorioParaExportacao);
                    }
                }
                else
                {
                    _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
                        boletosImpressaoDaNota, empresaLocal, diretorioParaExportacao, null);
                } 

                // Database updates run after the files are written, inside one transaction. It is
                // completed only after both updates return, so an exception in either leaves it
                // uncompleted.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    // Marks every slip code linked to this document in boletosComNota, which can
                    // include codes that had no print stream.
                    _todosOsBoletosDeCobranca.AtualizarBoletoComoSalvoNoDisco(
                        boletosIds.ToList());

                    // Identifies the document by its id and its enum type cast to int, the shape
                    // the document update takes.
                    var idsDoDocumentos = new List<IdDoDocumento>
                        {
                            new IdDoDocumento
                            {
                                DocumentoId = documentoOuParcela.DocumentoId,
                                TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum
                            }
                        };

                    _todosOsDocumentosDoSap.AtualizarNotaComoBoletoSalvoNoDisco(empresaLocal, idsDoDocumentos);
                    transacao.Complete();
                }
            }

            // Second pass: slips flagged ParcelasAgrupadas are exported per company whether or not
            // the first loop already handled them. Each is saved with its report when one exists,
            // and there is no contract check here.
            var boletosAgrupados = boletosParaImpressao
                .Where(c => c.Key.ParcelasAgrupadas);

            var grupoEmpresas = boletosAgrupados
                .GroupBy(x =>  x.Key.EmpresaId);

            foreach (var grupoEmpresa in grupoEmpresas)
            {
                var empresaLocal = empresasLocals.FirstOrDefault(e => e.Codigo == grupoEmpresa.Key);

                // As above, a missing company skips only this group.
                if (empresaLocal == null)
                    continue;

                // Same folder choice as above: the set directory wins, otherwise the company's
                // slip folder is used.
                var diretorioDaEmpresa = !string.IsNullOrEmpty(DiretorioOuNomeDoArquivoParaExportacao)
                    ? DiretorioOuNomeDoArquivoParaExportacao
                    : empresaLocal.DiretorioParaBoleto;

                var boletosDaEmpresa = grupoEmpresa.ToList();

                foreach (var boletoImpressao in boletosDaEmpresa)
                {
                    _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
                        boletoImpressao,
                        empresaLocal,
                        diretorioDaEmpresa, null);

                    var relatorio = relatoriosParaImpressao.FirstOrDefault(f => f.BoletoDeCobranca.Codigo ==
                        boletoImpressao.Key.Codigo);

                    if (relatorio != null)
                    {
                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
                            relatorio,
                            empresaLocal,
                            diretorioDaEmpresa);
                    }

                    // A grouped slip can cover installments of several documents. Grouping its
                    // installments by type and id yields each document once; for example, three
                    // installments of two invoices give two ids.
                    var parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoImpressao.Key.Codigo);

                    var documentosIds = parcelas.GroupBy(x => new { x.TipoDocumento, x.DocumentoId })
                        .Select(x => new IdDoDocumento
                        {
                            DocumentoId = x.Key.DocumentoId,
                            TipoDoDocumento = x.Key.TipoDocumento
                        }).ToList();

                    // Each grouped slip gets its own transaction, and documents are updated only
                    // when installments were found for the slip.
                    using (var transacao = _controleDeTransacao.Crie())
                    {
                        _todosOsBoletosDeCobranca.AtualizarBoletoComoSalvoNoDisco(
                            new List<int> { boletoImpressao.Key.Codigo });

                        if (documentosIds.Any())
                            _todosOsDocumentosDoSap.AtualizarNotaComoBoletoSalvoNoDisco(empresaLocal, documentosIds);

                        transacao.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Exports slips of manual accounting entries, grouped by company and document id, with the
        /// same per-slip or grouped choice as for documents. It writes to
        /// DiretorioOuNomeDoArquivoParaExportacao directly, with no fallback to the company folder,
        /// and marks only the slips as saved.
        /// </summary>
        private void ExportarBoletosDeLancamentoContabil(
            List<BoletoDeCobranca> boletoDeLancamentoContabil, 
            List<EmpresaLocal> empresasLocals, 
            Dictionary<BoletoDeCobranca, MemoryStream> boletosParaImpressao, 
            List<RelatorioModeloFatura> relatoriosParaImpressao)
        {
            if (!boletoDeLancamentoContabil.Any())
                return;

            // Contracts are looked up from the entry slips themselves rather than from the print
            // dictionary.
            var contratosBancarios = _servicoDeContratoBancario.ObterPor(
                boletoDeLancamentoContabil.Select(b => b.ContratoId).ToList(), false);

            var grupoDeLancamentos = boletoDeLancamentoContabil.GroupBy(b => new { b.EmpresaId, b.DocumentoId });

            foreach (var grupoDeLancamento in grupoDeLancamentos)
            {
                // Filters by company, document id and entry type, so only this entry's slips are taken.
                var boletosImpressaoDaNota = boletosParaImpressao
                    .Where(b => b.Key.DocumentoId == grupoDeLancamento.Key.DocumentoId &&
                        b.Key.EmpresaId == grupoDeLancamento.Key.EmpresaId &&
                        b.Key.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).ToList();

                // Lazy query, evaluated only at ToList inside the transaction after the export.
                var boletosIds = boletosImpressaoDaNota.Select(b => b.Key.Codigo);

                // As with documents, a group with no slip to print is skipped.
                if (!boletosImpressaoDaNota.Any())
                    continue;

                var empresaLocal = empresasLocals.FirstOrDefault(e => e.Codigo == boletosImpressaoDaNota.FirstOrDefault().Key.EmpresaId);

                if (empresaLocal == null)
                    continue;

                // When the general configuration is null, this condition is false and the grouped
                // branch runs.
                if (_configuracaoGeral != null && !_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
                {
                    foreach (var boletoImpressao in boletosImpressaoDaNota)
                    {
                        empresaLocal = empresasLocals.FirstOrDefault(e => e.Codigo == boletoImpressao.Key.EmpresaId);

                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletoImpressao, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao, null);

                        var contratoBancario = contratosBancarios.FirstOrDefault(f => f.Codigo == boletoImpressao.Key.ContratoId);

                        if (!(contratoBancario != null &&
                            contratoBancario.ImprimirModeloFaturaComBoleto &&
                            contratoBancario.RelatorioModeloFaturaStream.Length > 0))
                            continue;

                        var relatorio = relatoriosParaImpressao.FirstOrDefault(f => f.BoletoDeCobranca.Codigo == boletoImpressao.Key.Codigo);

                        if (relatorio != null)
                            _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorio, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao);
                        
                    }
                }
                else
                {
                    _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletosImpressaoDaNota, empresaLocal, DiretorioOuNomeDoArquivoParaExportacao, null);
                }

                // Only slip status is updated for accounting entries. The transaction is completed
                // once that single update returns.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    _todosOsBoletosDeCobranca.AtualizarBoletoComoSalvoNoDisco(
                        boletosIds.ToList());

                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// Builds the print streams once with ObterBoletosParaImpressao, handing it an empty report
        /// list. It then passes the same streams and list to the exporters for manual accounting
        /// entries, standalone slips and grouped documents, in that order.
        /// </summary>
        private void ExportarBoletosAgrupados(List<BoletoDeCobranca> boletosDasNotas, Dictionary<int, List<DocumentoOuParcela>> boletosComNota, List<EmpresaLocal> empresasLocals)
        {
            var relatoriosParaImpressao = new List<RelatorioModeloFatura>();
            var boletosParaImpressao = ObterBoletosParaImpressao(boletosDasNotas, relatoriosParaImpressao, false, false);

            // Each exporter gets only its own slip type in its list but the full print dictionary.
            // The accounting exporter filters that dictionary by type again.
            var boletosLancamentoContabil = boletosDasNotas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).ToList();
            ExportarBoletosDeLancamentoContabil(boletosLancamentoContabil, empresasLocals, boletosParaImpressao, relatoriosParaImpressao);

            var boletosAvulsos = boletosDasNotas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso).ToList();
            ExportarBoletosDeBoletoAvulso(boletosAvulsos, empresasLocals, boletosParaImpressao, relatoriosParaImpressao);
            ExportarBoletosAgrupadosDeDocumentos(boletosComNota, empresasLocals, boletosParaImpressao, relatoriosParaImpressao);
        }
    }
}
