/*
 * Reads document rows from per-type tables of the company database and writes status columns back
 * to them. Each method resolves a table name from a document type with
 * TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto and does its work inside the base class's
 * Executar, bound to a database name. That name comes from the given company, and in some
 * overloads falls back to the connected company's CompanyDb. Reads that cover several types build
 * one query per type and chain them with Union, so ToList sends a single SQL statement. User
 * fields are attached afterwards by ComCamposDeUsuarios, and updates are raw SQL strings, except
 * AtualizarAnexo, which patches through the Service Layer.
 */
using MeldeVel.Dominio.CobrancaBancaria;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros;
using MeldeVel.Dominio.Templates;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using B1SLayer;
using Task=System.Threading.Tasks.Task;
using MeldeVel.Dominio.Integridade;
using System.Data;
using StatusDoBoletoEnum = MeldeVel.Dominio.CobrancaBancaria.Servicos.StatusDoServicoEnum;




namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    /// <summary>
    /// Repository over DocumentoDoSap whose physical table is picked on each query with TableName,
    /// since one entity shape is read from several document tables.
    /// </summary>
    public class TodosOsDocumentosDoSapSl : Repositorio<DocumentoDoSap>, ITodosOsDocumentosDoSap
    {
        /// <summary>
        /// Supplies CompanyDb, the database used when a caller passes a null company to the
        /// overloads that allow it.
        /// </summary>
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        /// <summary>
        /// Handed to ComCamposDeUsuarios whenever user fields are loaded alongside documents.
        /// </summary>
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        /// <summary>
        /// Source of the Service Layer client, used only by AtualizarAnexo.
        /// </summary>
        private readonly IServiceLayerApi _serviceLayerApi;

        public TodosOsDocumentosDoSapSl(IControleDeTransacao controleDeTransacao, 
            IEmpresaDoSapConectada empresaDoSapConectada,
            ITodasAsTemplateDeString todasAsTemplateDeString, 
            IServiceLayerApi serviceLayerApi) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _serviceLayerApi = serviceLayerApi;
        }

      

        /// <summary>
        /// Left empty because no fixed table mapping fits; every query sets its table name at run
        /// time.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
           
        }

        /// <summary>
        /// Groups the ids by document type, queries the first group's table as the base, and unions
        /// one query per remaining type. Example: ids (type 13, 5), (13, 7), (18, 2) give a query
        /// on type 13's table for DocumentoId in [5, 7], unioned with type 18's table for [2]. A
        /// null company falls back to the connected CompanyDb.
        /// </summary>
        public List<DocumentoDoSap> ObterPor(IEmpresaLocal empresa, params IdDoDocumento[] idsDocumento)
        {
            // Without this return, First on an empty group list would throw.
            if (!idsDocumento.Any()) return new List<DocumentoDoSap>();
            return Executar(empresa?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb, db =>
            {
                var idsDocumentosAgrupadosPorTipoDeDocumento = idsDocumento.GroupBy(d => d.TipoDoDocumento).ToList();
                var primeiroRegistro = idsDocumentosAgrupadosPorTipoDeDocumento.First();
                var docEntriesDoPrimeiroRegistro = primeiroRegistro.Select(x=>x.DocumentoId).ToList();

                var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                    .ObterTabelaParaObjeto(primeiroRegistro.Key, TipoDeObjectoEnum.Documento);

                IQueryable<DocumentoDoSap> documentosDoSapBase =
                    db.GetTable<DocumentoDoSap>()
                        .TableName(tabelaParaObjeto)
                        .Where(x=>docEntriesDoPrimeiroRegistro.Contains(x.DocumentoId));

                foreach (var idDocumento in idsDocumentosAgrupadosPorTipoDeDocumento.Skip(1))
                {
                    var idDoDocumento = idDocumento.Select(x=>x.DocumentoId).ToList();

                    var documentosDoSap = db.GetTable<DocumentoDoSap>()
                        .TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(idDocumento.Key, TipoDeObjectoEnum.Documento))
                        .Where(x => idDoDocumento.Contains(x.DocumentoId));

                    // Union is translated to SQL UNION, so nothing runs until ToList below, and
                    // fully identical rows appear once.
                    documentosDoSapBase = documentosDoSapBase.Union(documentosDoSap);
                }

                var ret = documentosDoSapBase.ToList();

                return ret;
            });
        }

        /// <summary>
        /// Requires a by-type filter to know which tables to read. Every filter, including that
        /// one, is combined into a single predicate that is applied to each type's table before the
        /// per-type queries are unioned.
        /// </summary>
        public List<DocumentoDoSap> ObterPor(IEmpresaLocal empresa, params IFiltroDocumentoSap[] filtros)
        {
            // Matching uses exact runtime type equality, so a class derived from
            // FiltroDocumentoSapPorTipo is not found and the method throws.
            var filtroParaTipoDeDoc = filtros.FirstOrDefault(x => x.GetType() == typeof(IFiltroDocumentoSapPorTipo) 
                                                                    || x.GetType() == typeof(FiltroDocumentoSapPorTipo));

            if(filtroParaTipoDeDoc == null)
                throw new Exception("Tipos de Documentos não informados! Favor usar o filtro IFiltroDocumentoSapPorTipo");

            // Tipos must hold at least one type, because First is called on it inside Executar.
            var tiposDeObjetos = ((IFiltroDocumentoSapPorTipo) filtroParaTipoDeDoc).Tipos;
            // Built once outside Executar and reused unchanged by the query for every type.
            var expressao = MontaExpressaoDeFiltro(filtros);

            return Executar(empresa.BancoDeDados, db =>
            {
                var primeiroTipo = tiposDeObjetos.First();
                        var documentosDoSapBase =
                            db.GetTable<DocumentoDoSap>()
                                .TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(primeiroTipo, TipoDeObjectoEnum.Documento))
                                .Where(expressao);

                        foreach(var tipo in tiposDeObjetos.Skip(1))
                        {
                            var documentosDoSap = db.GetTable<DocumentoDoSap>()
                                .TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(tipo, TipoDeObjectoEnum.Documento))
                                .Where(expressao);

                            documentosDoSapBase = documentosDoSapBase.Union(documentosDoSap);
                        }

                        return documentosDoSapBase.ToList();
            });
        }

        /// <summary>
        /// Folds the filters into one predicate by AND-ing each non-null expression in array order.
        /// Example: filters A, B, C where B returns null give A AND C. If no filter yields an
        /// expression, the result is null.
        /// </summary>
        private System.Linq.Expressions.Expression<Func<DocumentoDoSap, bool>> MontaExpressaoDeFiltro(
            IFiltroDocumentoSap[] filtros)
        {
            System.Linq.Expressions.Expression<Func<DocumentoDoSap, bool>> expressaoDeFiltro = null;

            foreach (var filtroDocumentoSap in filtros)
            {

                var expressaoPara = filtroDocumentoSap.ObterExpressaoParaFiltro();
                if (expressaoPara != null)
                    expressaoDeFiltro = expressaoDeFiltro != null
                        ? expressaoDeFiltro.CombinarComAClausulaAnd(expressaoPara)
                        : expressaoPara;
            }

            return expressaoDeFiltro;
        }

        /// <summary>
        /// Loads one document by DocumentoId from its type's table, then enriches it with the
        /// requested user fields, using DocEntry as the key column. Returns null when no row
        /// matches.
        /// </summary>
        public DocumentoDoSap ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, IdDoDocumento idDodocumento, params string[] camposDeUsuario)
        {
            return Executar(empresaDoSap.BancoDeDados, db =>
            {
                var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                    .ObterTabelaParaObjeto(idDodocumento.TipoDoDocumento, TipoDeObjectoEnum.Documento);

                var documentosDoSap = ObterTabela<DocumentoDoSap>(db).TableName(tabelaParaObjeto)
                                      .Where(c => c.DocumentoId == idDodocumento.DocumentoId);

                var ret = documentosDoSap.ToList();

                // The table name is passed again so the user field lookup reads the same table the
                // document came from.
                return ret.ComCamposDeUsuarios(db, new[] { "DocEntry" }, camposDeUsuario,
                        _todasAsTemplateDeString, tabelaParaObjeto)
                    .FirstOrDefault();
            });
        }

        /// <summary>
        /// Batch version of the user field lookup. It unions the per-type queries as the ids
        /// overload of ObterPor does, then attaches user fields one type at a time, because each
        /// type has its own table.
        /// </summary>
        public List<DocumentoDoSap> ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap,
            List<IdDoDocumento> idsDodocumento, params string[] camposDeUsuario)
        {
            // An empty list returns early, avoiding First on no groups.
            if (!idsDodocumento.Any()) return new List<DocumentoDoSap>();
            return Executar(empresaDoSap.BancoDeDados, db =>
            {
                var idsDocumentosAgrupadosPorTipoDeDocumento = idsDodocumento.GroupBy(d => d.TipoDoDocumento).ToList();
                var primeiroRegistro = idsDocumentosAgrupadosPorTipoDeDocumento.First();
                var docEntriesDoPrimeiroRegistro = primeiroRegistro.Select(x => x.DocumentoId).ToList();

                var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                    .ObterTabelaParaObjeto(primeiroRegistro.Key, TipoDeObjectoEnum.Documento);

                IQueryable<DocumentoDoSap> documentosDoSapBase =
                    db.GetTable<DocumentoDoSap>()
                        .TableName(tabelaParaObjeto)
                        .Where(x => docEntriesDoPrimeiroRegistro.Contains(x.DocumentoId));

                foreach (var documentoComMesmoTipo in idsDocumentosAgrupadosPorTipoDeDocumento.Skip(1))
                {
                    var idDoDocumento = documentoComMesmoTipo.Select(x => x.DocumentoId).ToList();

                    var documentosDoSap = db.GetTable<DocumentoDoSap>()
                        .TableName(
                            TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(documentoComMesmoTipo.Key,
                                TipoDeObjectoEnum.Documento))
                        .Where(x => idDoDocumento.Contains(x.DocumentoId));

                    documentosDoSapBase = documentosDoSapBase.Union(documentosDoSap);
                }

                var ret = documentosDoSapBase.ToList();

                var listaComCampoDeUsuario = new List<DocumentoDoSap>();
                // Regroups by the type stored on each returned row, not by the requested type, and
                // resolves that row's table for the user field query. The output is ordered by
                // these groups.
                ret.GroupBy(d => d.DocumentoTipo)
                    .ToList()
                    .ForEach(g =>
                    {
                        var tabela = TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(g.Key, TipoDeObjectoEnum.Documento);
                        var listaComCampoDeUsuarioPorTipo = g.ToList()
                                                                .ComCamposDeUsuarios(db, new[] { "DocEntry" },
                                camposDeUsuario,
                                _todasAsTemplateDeString,
                                tabela);

                        // Results are accumulated across groups, so the returned list holds every
                        // enriched document of every type.
                        listaComCampoDeUsuario.AddRange(listaComCampoDeUsuarioPorTipo);
                    });

                return listaComCampoDeUsuario;
            });
        }

        /// <summary>
        /// Reads a single document, matching both DocumentoId and the document type within the
        /// resolved table. Returns null when none matches, and falls back to the connected
        /// CompanyDb when empresaLocal is null.
        /// </summary>
        public DocumentoDoSap ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDodocumento)
        {
            var bancoDeDados = empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb;

            return Executar(bancoDeDados, db => 
                {
                    var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                        .ObterTabelaParaObjeto(idDodocumento.TipoDoDocumento, TipoDeObjectoEnum.Documento);

                    var documentoDoSapComCincoCentavos =
                        ObterTabela<DocumentoDoSap>(db)
                        .TableName(tabelaParaObjeto);

                    var documentoDoSap = documentoDoSapComCincoCentavos.FirstOrDefault(x =>
                        x.DocumentoId == idDodocumento.DocumentoId && x.DocumentoTipo == idDodocumento.TipoDoDocumento);

                    return documentoDoSap;
                }
            );
        }

        /// <summary>
        /// Runs the same table lookup as ObterPor(EmpresaLocal, IdDoDocumento), with the same
        /// fallback database and null-on-miss result.
        /// </summary>
        public DocumentoDoSap ObterPorDiApi(EmpresaLocal empresaLocal, IdDoDocumento idDodocumento)
        {
            var bancoDeDados = empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb;

            return Executar(bancoDeDados, db =>
                {
                    var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                        .ObterTabelaParaObjeto(idDodocumento.TipoDoDocumento, TipoDeObjectoEnum.Documento);

                    var tabela = ObterTabela<DocumentoDoSap>(db)
                        .TableName(tabelaParaObjeto);

                    return tabela.FirstOrDefault(x =>
                        x.DocumentoId == idDodocumento.DocumentoId && x.DocumentoTipo == idDodocumento.TipoDoDocumento);
                }
            );
        }

        /// <summary>
        /// Sets U_STATUS_DANFE to 2 for one DocEntry. The generic Executar expects a result, so the
        /// lambda returns null. Unlike the reads, there is no fallback here, and empresaLocal must
        /// be non-null.
        /// </summary>
        public void AtualizarComoDanfeImpresso(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, db =>
            {
                    var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                        .ObterTabelaParaObjeto(idDoDocumento.TipoDoDocumento, TipoDeObjectoEnum.Documento);

                    // The table name and id are interpolated straight into the SQL text. The id is
                    // the numeric DocumentoId.
                    var sql = $"UPDATE T0 SET U_STATUS_DANFE = 2 FROM {tabelaParaObjeto} T0 " +
                              $"WHERE T0.DocEntry = {idDoDocumento.DocumentoId} ";

                    db.Execute(sql);
                    return null;
                }
              );
        }

        /// <summary>
        /// Sets U_STATUS_DANFE and U_STATUS_XML to 3, issuing one UPDATE per document type because
        /// each type lives in its own table. An empty list produces no groups and runs no
        /// statements.
        /// </summary>
        public void AtualizarNotaComoBoletoSalvoNoDisco(EmpresaLocal empresaLocal,
            List<IdDoDocumento> idsDoDocumento)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, db =>
            {
                var idsDocumentosAgrupadosPorTipoDeDocumento = idsDoDocumento.GroupBy(x => x.TipoDoDocumento).ToList();

                idsDocumentosAgrupadosPorTipoDeDocumento.ForEach(g =>
                {
                    var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                        .ObterTabelaParaObjeto(g.Key, TipoDeObjectoEnum.Documento);

                    var ids = g.Select(x => x.DocumentoId);

                    // Example: ids 5 and 7 of one type render as "WHERE T0.DocEntry IN (5,7)".
                    var sql = $"UPDATE T0 SET U_STATUS_DANFE = 3, U_STATUS_XML = 3 FROM {tabelaParaObjeto} T0 " +
                              $"WHERE T0.DocEntry IN ({string.Join(",", ids)}) ";

                    db.Execute(sql);
                });

                return null;
            });
        }

        /// <summary>
        /// Batch form of AtualizarComoDanfeImpresso. It writes U_STATUS_DANFE = 2 with one IN-list
        /// UPDATE per type group.
        /// </summary>
        public void AtualizarComoDanfeImpressoEmLote(EmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, db =>
                {
                    var idsDocumentosAgrupadosPorTipoDeDocumento = idDoDocumento.GroupBy(x=>x.TipoDoDocumento).ToList();

                    idsDocumentosAgrupadosPorTipoDeDocumento.ForEach(g =>
                    {
                        var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                            .ObterTabelaParaObjeto(g.Key, TipoDeObjectoEnum.Documento);

                        var ids = g.Select(x => x.DocumentoId);

                        var sql = $"UPDATE T0 SET U_STATUS_DANFE = 2 FROM {tabelaParaObjeto} T0 " +
                            $"WHERE T0.DocEntry IN ({string.Join(",", ids)}) ";
                            
                        db.Execute(sql);
                    }); 

                    return null;    
                }
            );
        }

        /// <summary>
        /// Copies the document's DANFE, XML and boleto statuses into their three columns in one
        /// UPDATE, casting each enum to its integer value.
        /// </summary>
        public void AtualizarStatusDanfeBoletoXml(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, db =>
                {
                    var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                            .ObterTabelaParaObjeto(documentoOuParcela.IdDoDocumento.TipoDoDocumento, TipoDeObjectoEnum.Documento);

                     db.Execute($"UPDATE T0 SET U_STATUS_DANFE = {(int)documentoOuParcela.StatusDanfe}, U_STATUS_XML = {(int)documentoOuParcela.StatusXml}, " +
                         $" U_STATUS_BCO = {(int)documentoOuParcela.StatusBoleto} FROM {tabelaParaObjeto} T0 WHERE T0.DocEntry = {documentoOuParcela.IdDoDocumento.DocumentoId}");
                     return null;
                }
            );
        }

        /// <summary>
        /// Sets U_STATUS_BCO to 3 for every listed id, with one UPDATE per type table.
        /// </summary>
        public void AtualizarComoBoletoGeradoPeloServico(EmpresaLocal empresaLocal, List<IdDoDocumento> idsDoDocumento)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, db =>
                {
                    var idsDocumentosAgrupadosPorTipoDeDocumento = idsDoDocumento.GroupBy(x=>x.TipoDoDocumento).ToList();

                    idsDocumentosAgrupadosPorTipoDeDocumento.ForEach(g =>
                    {
                        var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                            .ObterTabelaParaObjeto(g.Key, TipoDeObjectoEnum.Documento);

                        var ids = g.Select(x => x.DocumentoId);

                        var sql = $"UPDATE T0 SET U_STATUS_BCO = 3 FROM {tabelaParaObjeto} T0 " +
                            $"WHERE T0.DocEntry IN ({string.Join(",", ids)}) ";
                        db.Execute(sql);
                    });

                     return null;
                }
            );
        }

        /// <summary>
        /// Counts rows with this DocumentoId whose Status equals the closed value. The result is
        /// true when at least one row matches, and false when the document is missing or open.
        /// </summary>
        public bool EhDocumentoFechado(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                    .ObterTabelaParaObjeto(idDoDocumento.TipoDoDocumento, TipoDeObjectoEnum.Documento);

                var quantidade =  ObterTabela<DocumentoDoSap>(db)
                        .TableName(tabelaParaObjeto)
                        .Count(c => c.DocumentoId == idDoDocumento.DocumentoId 
                           && c.Status == StatusDoDocumentoEnum.FechadoNoSap.GetStatusDoDocumentoEnum());

                return quantidade > 0;
            }
            );
        }

        /// <summary>
        /// Marks one document's U_STATUS_BCO with the integer value of ErroGeracaoNoBanco from
        /// StatusDoServicoEnum, imported here under the StatusDoBoletoEnum alias.
        /// </summary>
        public void AtualizarComoErroGeracaoBoleto(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, db =>
                {
                    var tabelaParaObjeto = TipoDeObjetosDoSapExtencao
                        .ObterTabelaParaObjeto(documentoOuParcela.IdDoDocumento.TipoDoDocumento, TipoDeObjectoEnum.Documento);

                    db.Execute(
                        $"UPDATE T0 SET U_STATUS_BCO = {(int)StatusDoBoletoEnum.ErroGeracaoNoBanco} FROM {tabelaParaObjeto} T0 WHERE T0.DocEntry = {documentoOuParcela.IdDoDocumento.DocumentoId}");
                    return null;
                }
            );
        }

        /// <summary>
        /// Links an attachment through the Service Layer rather than SQL. It PATCHes only the
        /// AttachmentEntry property on the PurchaseInvoices entity keyed by DocumentoId. The entity
        /// is always PurchaseInvoices, whatever the document's type.
        /// </summary>
        public void AtualizarAnexo(DocumentoDoSap documentoDoSap)
        {
            // Null is passed as the argument, so no company is specified for this call.
            var sl = _serviceLayerApi.ObterServiceLayer(null);

            var invoice = new SimpleJson.JsonObject
            {
                { "AttachmentEntry", documentoDoSap.AnexoId }
            };

            var invoiceResult = sl.Request($"PurchaseInvoices({documentoDoSap.DocumentoId})").PatchAsync(invoice);
            // Blocks until the PATCH completes. A failure surfaces here wrapped in an
            // AggregateException.
            invoiceResult.Wait();
        }
    }
}
