/*
 * Pairs collection slips with the printable documents or installments they were issued for,
 * company by company, in two variants: one keeps a single document per slip and the other keeps
 * every matching document. Both first narrow the input with ObterBoletosDoContrato and
 * ObterBoletosAgrupadosComParcelas, and pass manual accounting entries and standalone slips
 * straight into the result. Then, for each company, they build a FiltroDocumentoImpressao from the
 * slips' document ids, fetch documents through _servicoDeDocumentoImpressao, and match them back
 * to slips by document id and type. Each returns a tuple of the slip-to-document map, the slips to
 * emit and the loaded companies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Returns a slip code to first matching document map, the slips to emit and the companies.
        /// Manual accounting and standalone slips come first in the slip list and never get a map
        /// entry. Slips of other types enter the list only when a fetched document matches them.
        /// </summary>
        private Tuple<Dictionary<int, DocumentoOuParcela>, List<BoletoDeCobranca>, List<EmpresaLocal>> ObterBoletosComDocumentosOuParcelas(List<BoletoDeCobranca> boletosCobranca, EmpresaLocal empresaLocal = null, bool exportacao = false, TemplateEmail templateEmail = null)
        {
            var boletosComNota = new Dictionary<int, DocumentoOuParcela>();
            var boletosDeCobrancaDoContrato = ObterBoletosDoContrato(boletosCobranca, exportacao, templateEmail);

            // With nothing left after contract filtering, fresh empty collections are returned and
            // no company lookup is made.
            if (!boletosDeCobrancaDoContrato.Any())
                return new Tuple<Dictionary<int, DocumentoOuParcela>, List<BoletoDeCobranca>, List<EmpresaLocal>>(new Dictionary<int, DocumentoOuParcela>(), new List<BoletoDeCobranca>(), new List<EmpresaLocal>());

            var boletosAgrupadosParcelas = ObterBoletosAgrupadosComParcelas(boletosDeCobrancaDoContrato);

            var boletosDeLancamentosContabeis = boletosAgrupadosParcelas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).ToList();
            var boletosDeAvulsos = boletosAgrupadosParcelas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso).ToList();

            var tipoDeDocumentoParaBusca = new List<TipoDeDocumentoDeBoletoEnum>
            {
                TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual,
                TipoDeDocumentoDeBoletoEnum.BoletoAvulso,
            };

            // Every type outside tipoDeDocumentoParaBusca is treated as tied to a note and needs a
            // document lookup.
            var boletosDeCobrancaDeNota = boletosAgrupadosParcelas.Where(b => !tipoDeDocumentoParaBusca.Contains(b.TipoDeDocumentoEnum)).ToList();

            var empresasIds = boletosDeCobrancaDoContrato.GroupBy(g => g.EmpresaId).Select(n => n.Key).ToList();

            // When empresaLocal is given, its code is appended to the ids, so that company is
            // loaded and iterated even if no slip belongs to it.
            var empresas = empresaLocal == null ? _servicoDeEmpresaLocal.ObterPor(empresasIds) : _servicoDeEmpresaLocal.ObterPor(empresasIds.Concat(new[] {empresaLocal.Codigo}).ToList());

            var boletosDasNotas = new List<BoletoDeCobranca>();

            if (boletosDeLancamentosContabeis.Any())
            {
                boletosDasNotas.AddRange(boletosDeLancamentosContabeis);
            }

            if (boletosDeAvulsos.Any())
            {
                boletosDasNotas.AddRange(boletosDeAvulsos);
            }

            // Without note slips the company loop is skipped, but the loaded companies are still
            // returned.
            if (!boletosDeCobrancaDeNota.Any())
                return new Tuple<Dictionary<int, DocumentoOuParcela>, List<BoletoDeCobranca>, List<EmpresaLocal>>(boletosComNota, boletosDasNotas, empresas);

            var boletosDocumentoIds = ObterBoletosComIdsDocumento(boletosDeCobrancaDeNota);

            foreach (var empresaAtual in empresas)
            {
                // Manual accounting slips are left out here, so only this company's slips of other
                // types can be matched below.
                var boletosDaEmpresa = boletosDeCobrancaDoContrato
                    .Where(b => b.EmpresaId == empresaAtual.Codigo && b.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                    .ToList();

                if (!boletosDaEmpresa.Any())
                    continue;

                var boletosIdsDaEmpresa = boletosDaEmpresa.Select(b => b.Codigo).ToList();

                var idsDosDocumentosDosBoletos = boletosDocumentoIds
                    .Where(b => boletosIdsDaEmpresa.Contains(b.Key))
                    .SelectMany(m => m.Value.ToArray())
                    .ToList();

                // Types and ids are gathered as two separate distinct lists, so the fetch can
                // return documents whose id and type come from different slips. The exact id and
                // type pair check happens in the loop below.
                var filtroDocumentoImpressao = new FiltroDocumentoImpressao
                {
                    Tipos = idsDosDocumentosDosBoletos.GroupBy(c => c.TipoDoDocumento).Select(n => n.Key).ToList(),
                    DocumentoIds = idsDosDocumentosDosBoletos.GroupBy(c => c.DocumentoId).Select(d => d.Key).ToList()
                };

                var documentosDeCobrancaImpressao = _servicoDeDocumentoImpressao.ObterPor(empresaAtual, filtroDocumentoImpressao);

                var documentosOuParcelas = _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(empresaAtual, documentosDeCobrancaImpressao, false);

                documentosOuParcelas.ForEach(d =>
                {
                    // The match is by document id and type across all companies' slips, then
                    // narrowed to this company's slips on the next step.
                    var boletoIdsDaNota = boletosDocumentoIds
                        .Where(b => b.Value.Exists(x => x.DocumentoId == d.DocumentoId && x.TipoDoDocumento == d.TipoDeDocumentoEnum.To<int>()))
                        .Select(x => x.Key)
                        .ToList();

                    var boletosDaNota = boletosDaEmpresa
                        .Where(b => boletoIdsDaNota.Contains(b.Codigo))
                        .ToList();

                    // Only the first matching document keeps the map entry. For example, if slip 7
                    // carries documents 100 and 101 and both come back, 7 maps to whichever of
                    // them documentosOuParcelas lists first.
                    boletosDaNota.ForEach(b =>
                    {
                        if (!boletosComNota.ContainsKey(b.Codigo))
                            boletosComNota.Add(b.Codigo, d);
                    });

                    // Matched slips are appended once per matching document, so in that example
                    // slip 7 is added to the list twice.
                    boletosDasNotas.AddRange(boletosDaNota);
                });
            }

            return new Tuple<Dictionary<int, DocumentoOuParcela>, List<BoletoDeCobranca>, List<EmpresaLocal>>(boletosComNota, boletosDasNotas, empresas);
        }

        /// <summary>
        /// Follows the same flow as ObterBoletosComDocumentosOuParcelas, but each slip maps to the
        /// list of all its matching documents, and each slip appears at most once in the returned
        /// slip list.
        /// </summary>
        private Tuple<Dictionary<int, List<DocumentoOuParcela>>, List<BoletoDeCobranca>, List<EmpresaLocal>> ObterBoletosAgrupadosComDocumentosOuParcelas(List<BoletoDeCobranca> boletosCobranca, EmpresaLocal empresaLocal = null, bool exportacao = false, TemplateEmail templateEmail = null)
        {
            var boletosComNota = new Dictionary<int, List<DocumentoOuParcela>>();
            var boletosDeCobrancaDoContrato = ObterBoletosDoContrato(boletosCobranca, exportacao, templateEmail);

            if (!boletosDeCobrancaDoContrato.Any())
                return new Tuple<Dictionary<int, List<DocumentoOuParcela>>, List<BoletoDeCobranca>, List<EmpresaLocal>>(new Dictionary<int, List<DocumentoOuParcela>>(), new List<BoletoDeCobranca>(), new List<EmpresaLocal>());

            var boletosAgrupadosParcelas = ObterBoletosAgrupadosComParcelas(boletosDeCobrancaDoContrato);

            var boletosDeLancamentosContabeis = boletosAgrupadosParcelas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).ToList();
            var boletosDeAvulsos = boletosAgrupadosParcelas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso).ToList();

            var tipoDeDocumentoParaNaoBusca = new List<TipoDeDocumentoDeBoletoEnum>
            {
                TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual,
                TipoDeDocumentoDeBoletoEnum.BoletoAvulso,
            };

            var boletosDeCobrancaDeNota = boletosAgrupadosParcelas.Where(b => !tipoDeDocumentoParaNaoBusca.Contains(b.TipoDeDocumentoEnum)).ToList();

            var empresasIds = boletosDeCobrancaDoContrato.GroupBy(g => g.EmpresaId).Select(n => n.Key).ToList();

            var empresas = _servicoDeEmpresaLocal.ObterPor(empresasIds);

            // The local company is appended to the fetched list only when its code is not already
            // there, so it is never iterated twice.
            if (empresaLocal != null)
            {
                if (!empresas.Exists(e => e.Codigo == empresaLocal.Codigo))
                    empresas.Add(empresaLocal);
            }

            var boletosDasNotas = new List<BoletoDeCobranca>();

            if (boletosDeLancamentosContabeis.Any())
            {
                boletosDasNotas.AddRange(boletosDeLancamentosContabeis);
            }

            if (boletosDeAvulsos.Any())
            {
                boletosDasNotas.AddRange(boletosDeAvulsos);
            }

            if (!boletosDeCobrancaDeNota.Any())
                return new Tuple<Dictionary<int, List<DocumentoOuParcela>>, List<BoletoDeCobranca>, List<EmpresaLocal>>(boletosComNota, boletosDasNotas, empresas);

            // Ids are taken from all grouped slips, manual and standalone ones included, not only
            // from the note slips.
            var boletosDocumentoIds = ObterBoletosComIdsDocumento(boletosAgrupadosParcelas);

            foreach (var empresaAtual in empresas)
            {
                // Unlike the first method, this company's manual accounting slips are kept here.
                var boletosDaEmpresa = boletosDeCobrancaDoContrato
                    .Where(b => b.EmpresaId == empresaAtual.Codigo)
                    .ToList();

                var boletosIdsDaEmpresa = boletosDaEmpresa.Select(b => b.Codigo).ToList();

                var idsDosDocumentosDosBoletos = boletosDocumentoIds
                    .Where(b => boletosIdsDaEmpresa.Contains(b.Key))
                    .SelectMany(m => m.Value.ToArray())
                    .ToList();

                // Documents with type code 30 are removed before the fetch. A company left with no
                // ids is skipped without calling the document service.
                idsDosDocumentosDosBoletos = idsDosDocumentosDosBoletos.Where(x => x.TipoDoDocumento != 30).ToList();

                if (!idsDosDocumentosDosBoletos.Any())
                    continue;

                // DocumentoIds is passed without removing repeated ids, and types and ids are
                // again separate lists, so matching relies on the pair check below.
                var filtroDocumentoImpressao = new FiltroDocumentoImpressao
                {
                    Tipos = idsDosDocumentosDosBoletos.GroupBy(x => x.TipoDoDocumento).Select(n => n.Key).ToList(),
                    DocumentoIds = idsDosDocumentosDosBoletos.Select(d => d.DocumentoId).ToList(),
                };

                var documentosDeCobrancaImpressao = _servicoDeDocumentoImpressao.ObterPor(empresaAtual, filtroDocumentoImpressao);

                var documentosOuParcelas = _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(empresaAtual, documentosDeCobrancaImpressao, false);

                // Every slip in boletosDocumentoIds is visited for every company, and the checks
                // below keep only slips that are unhandled and belong to the current company.
                foreach (var boletoDocumento in boletosDocumentoIds)
                {
                    var idsDosDocumentosDoBoleto = boletoDocumento.Value.Select(d => new IdDoDocumento { DocumentoId = d.DocumentoId, TipoDoDocumento = d.TipoDoDocumento }).ToList();

                    // Collects all fetched documents whose id and type pair belongs to this slip.
                    // For example, slip 7 with document ids 100 and 101 of the same type gets both
                    // documents when both were fetched.
                    var documentoOuParcela = documentosOuParcelas
                        .Where(d => idsDosDocumentosDoBoleto.Exists(i => i.DocumentoId == d.DocumentoId && i.TipoDoDocumento == d.TipoDeDocumentoEnum.To<int>()))
                        .ToList();

                    if (!documentoOuParcela.Any())
                        continue;

                    // A slip already in boletosDasNotas is skipped, whether it is a manual or
                    // standalone slip or was matched under an earlier company. Because every key
                    // added to boletosComNota is added to boletosDasNotas at the same time, this
                    // check also keeps the Add below from hitting a duplicate key.
                    if (boletosDasNotas.Count(x => x.Codigo == boletoDocumento.Key) > 0.000m)
                        continue;

                    // Slips of another company are skipped, since boletosDocumentoIds covers
                    // every company's slips while boletosDaEmpresa holds only the current one.
                    if (!boletosIdsDaEmpresa.Contains(boletoDocumento.Key))
                        continue;

                    // The checks above leave only codes found in boletosIdsDaEmpresa, which was
                    // built from boletosDaEmpresa, so this lookup returns that slip.
                    boletosDasNotas.Add(boletosDaEmpresa.FirstOrDefault(b => b.Codigo == boletoDocumento.Key));
                    boletosComNota.Add(boletoDocumento.Key, documentoOuParcela);
                }
            }

            // The company list is returned as loaded, including the local company if it was
            // appended above.
            return new Tuple<Dictionary<int, List<DocumentoOuParcela>>, List<BoletoDeCobranca>, List<EmpresaLocal>>(boletosComNota, boletosDasNotas, empresas);
        }
    }
}
