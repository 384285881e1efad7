/*
 * Reads and updates SAP document header rows, where each document type lives in its own table
 * whose name comes from ObterTabelaParaObjeto on the type. Most methods open a Linq2Db connection
 * through the inherited Executar on the company database. They build a projected query with
 * ObterQueryDocumentoSap against the resolved table and, for several types at once, group the ids
 * by type and UNION one query per table. Update methods load the matching rows, change a flag or
 * status in memory and write the list back with AtualizarDatabase to that same table. Two methods
 * instead go through a transaction scope and the SAPbobsCOM company object: one runs hand-built
 * SQL in the dialect of the connection, the other updates an attachment through the business
 * object API.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using StatusDoServicoBoletoCobrancaBancariaEnum = MeldeVel.Dominio.CobrancaBancaria.Servicos.StatusDoServicoEnum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    /// <summary>
    /// Extends Repositorio&lt;DocumentoDoSap&gt;, whose Executar and ObterTabela supply the
    /// database connection. The constructor passes the same transaction control to the base and
    /// also keeps it for the two DI API methods.
    /// </summary>
    public class TodosOsDocumentosDoSap : Repositorio<DocumentoDoSap>, ITodosOsDocumentosDoSap
    {
        /// <summary>
        /// Creates the scopes used by ObterPorDiApi and AtualizarAnexo; both call Complete just
        /// before the scope ends.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        /// <summary>
        /// Passed with the connected company to controle.Company to get the SAPbobsCOM company
        /// object for the current user.
        /// </summary>
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Besides the DI API calls, its CompanyDb is the fallback database in the filter-based
        /// ObterPor when no company is given.
        /// </summary>
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        /// <summary>
        /// Handed to ComCamposDeUsuarios whenever user-defined fields are loaded.
        /// </summary>
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        /// <summary>
        /// Chooses the SQL dialect in ObterQueryDaTabela, HANA or otherwise.
        /// </summary>
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;

        public TodosOsDocumentosDoSap(
            IControleDeTransacao controleDeTransacao, 
            IUsuarioConectado usuarioConectado, 
            IEmpresaDoSapConectada empresaDoSapConectada,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) 
            :base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _usuarioConectado = usuarioConectado;
            _empresaDoSapConectada = empresaDoSapConectada;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
        }

        /// <summary>
        /// Adds no fluent mapping. Every query here sets the table name per call with TableName,
        /// since one entity type is read from many tables.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Loads documents by id across any mix of types as a single query. No ids returns an empty
        /// list at once without opening a connection, which also keeps First below from throwing on
        /// an empty grouping.
        /// </summary>
        public List<DocumentoDoSap> ObterPor(IEmpresaLocal empresa, params IdDoDocumento[] idsDocumento)
        {
            if (!idsDocumento.Any())
                return new List<DocumentoDoSap>();


            return Executar(empresa.BancoDeDados, (db) =>
            {
                //Todos os idsDocument devem ser consultados do mesmo tipo
                var idsPorTipoDeDocumento = idsDocumento.GroupBy(d => d.TipoDoDocumento).ToList();

                // The first type's group seeds the query and each further group adds a UNION over
                // its own table, because one query targets one table. Example: ids (A,5), (A,7),
                // (B,2) give A's table filtered to DocumentoId in [5,7], united with B's table
                // filtered to [2].
                var idsDoPrimeiroTipoDeDocumento = idsPorTipoDeDocumento.First();
                var idsDocumentoDoPrimeiroRegistro = idsDoPrimeiroTipoDeDocumento.Select(x => x.DocumentoId).ToList();

                var tabela = (idsDoPrimeiroTipoDeDocumento.Key).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                // Contains on the local id list is translated into an SQL IN clause.
                var query = ObterQueryDocumentoSap(db, tabela).Where(x => idsDocumentoDoPrimeiroRegistro.Contains(x.DocumentoId));

                foreach (var idsPorTipo in idsPorTipoDeDocumento.Skip(1))
                {
                    var docEntrys = idsPorTipo.Select(x => x.DocumentoId).ToList();

                    var tabelaAtual = (idsPorTipo.Key).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);
                    // Union, not Concat, so the SQL UNION drops rows that are identical in every
                    // projected column.
                    query = query.Union(ObterQueryDocumentoSap(db, tabelaAtual).Where(x => docEntrys.Contains(x.DocumentoId)));
                }

                // Nothing runs against the database until ToList. The order of the result is
                // whatever the UNION returns, not the order of the ids.
                var lista = query.ToList();
                return lista;
            });
            
        }

        /// <summary>
        /// The filter array must include a type filter, which picks the tables. Optional filters
        /// set the row limit, the offset and the ordering by DataDoDocumento, and every filter that
        /// yields an expression is ANDed into the WHERE.
        /// </summary>
        public List<DocumentoDoSap> ObterPor(IEmpresaLocal empresa, params IFiltroDocumentoSap[] filtros)
        {
            var filtroPorTipoDeDocumento = filtros.FirstOrDefault(x => x.GetType() == typeof(IFiltroDocumentoSapPorTipo) || x.GetType() == typeof(FiltroDocumentoSapPorTipo));
            // Without a type filter no table can be chosen, so the call fails before touching the
            // database.
            if (filtroPorTipoDeDocumento == null) throw new Exception("Tipos de Documentos não informados! Favor usar o filtro IFiltroDocumentoSapPorTipo"); 

            // These lookups match the exact runtime type with GetType, so a subclass of a filter
            // class is not picked up here.
            var filtroPorQuantidade = (IFiltroDocumentoSapPorLimitarLinha)filtros.FirstOrDefault(f => f.GetType() == typeof(FiltroDocumentoSapPorLimitarLinha));
            // A missing limit filter gives 0, which below means no Take and therefore no row
            // limit.
            int limiteDeLinhas = filtroPorQuantidade?.LimiteRegistro ?? 0;

            var filtroPorTotalPaginados = (IFiltroDocumentoSapPorTotalPaginados)filtros.FirstOrDefault(f => f.GetType() == typeof(FiltroDocumentoSapPorTotalPaginados));
            // Rows skipped before the page; 0 when absent, which makes Skip a no-op.
            int linhasPaginadas = filtroPorTotalPaginados?.RegistrosPaginados ?? 0;

            var tiposDeObjetos = ((IFiltroDocumentoSapPorTipo)filtroPorTipoDeDocumento).Tipos;

            // Null when no filter contributes an expression; the branches below then skip Where
            // entirely.
            var todosOsFiltros = MontaExpressaoDeFiltro(filtros);

            var filtroPorOrdenacao = (IFiltroDocumentoSapPorOrder)filtros.FirstOrDefault(f => f.GetType() == typeof(FiltroDocumentoSapPorOrder));

            // A null company falls back to the database of the connected SAP company.
            return Executar(empresa?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb, (db) =>
            {
                // tiposDeObjetos must hold at least one type, since First throws on an empty
                // sequence.
                var primeiroTipo = tiposDeObjetos.First();
                var query = ObterQueryDocumentoSap(db, (primeiroTipo).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha));

                foreach(var tipo in tiposDeObjetos.Skip(1))
                {
                    // One UNION per further type, as in the id-based ObterPor.
                    query = query.Union(ObterQueryDocumentoSap(db, (tipo).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha)));
                }

                List<DocumentoDoSap> lista;

                // Eight branches cover filter present or not, ordering absent, ascending or
                // descending, and limit set or not. Each applies Where, then ordering, then Skip,
                // then Take, so paging counts rows after filtering and sorting. Example: limit 50
                // and offset 100 return the 101st to 150th matching rows.
                if (todosOsFiltros != null)
                {
                    // Without an ordering filter Skip and Take page over the database's own row
                    // order, which SQL does not guarantee to be stable between calls.
                    if (filtroPorOrdenacao == null)
                    {
                        lista = limiteDeLinhas > 0 ? 

                                query.Where(todosOsFiltros)
                                     .Skip(linhasPaginadas)
                                     .Take(limiteDeLinhas)
                                     .ToList() : 

                                query.Where(todosOsFiltros)
                                    .Skip(linhasPaginadas)
                                    .ToList();
                    }
                    else
                    {
                        // Any TipoOrdenacao other than Asc sorts descending.
                        if (filtroPorOrdenacao.TipoOrdenacao == TipoOrdenacaoEnum.Asc)
                        {
                            lista = limiteDeLinhas > 0 ?

                                    query.Where(todosOsFiltros)
                                         .OrderBy(x=>x.DataDoDocumento)
                                         .Skip(linhasPaginadas)
                                         .Take(limiteDeLinhas)
                                         .ToList() :

                                    query.Where(todosOsFiltros)
                                        .OrderBy(x=>x.DataDoDocumento)
                                        .Skip(linhasPaginadas)
                                        .ToList();
                        }
                        else
                        {
                            lista = limiteDeLinhas > 0 ?

                                    query.Where(todosOsFiltros)
                                         .OrderByDescending(x => x.DataDoDocumento)
                                         .Skip(linhasPaginadas)
                                         .Take(limiteDeLinhas)
                                         .ToList() :

                                    query.Where(todosOsFiltros)
                                            .OrderByDescending(x => x.DataDoDocumento)
                                            .Skip(linhasPaginadas)
                                            .ToList();
                        }
                    }
                }
                else
                {
                    // No expression to apply, so paging and ordering work on the whole union of
                    // tables.
                    if (filtroPorOrdenacao == null)
                    {
                        lista = limiteDeLinhas > 0 ?

                                query.Skip(linhasPaginadas)
                                     .Take(limiteDeLinhas)
                                     .ToList() :

                                query.Skip(linhasPaginadas)
                                        .ToList();
                    }
                    else
                    {
                        if (filtroPorOrdenacao.TipoOrdenacao == TipoOrdenacaoEnum.Asc)
                        {
                            lista = limiteDeLinhas > 0 ?

                                    query.OrderBy(x=>x.DataDoDocumento)
                                         .Skip(linhasPaginadas)
                                         .Take(limiteDeLinhas)
                                         .ToList() :

                                    query.OrderBy(x => x.DataDoDocumento)
                                            .Skip(linhasPaginadas)
                                            .ToList();
                        }
                        else
                        {
                            lista = limiteDeLinhas > 0 ?

                                    query.OrderByDescending(x => x.DataDoDocumento)
                                         .Skip(linhasPaginadas)
                                         .Take(limiteDeLinhas)
                                         .ToList() :

                                    query.OrderByDescending(x => x.DataDoDocumento)
                                            .Skip(linhasPaginadas)
                                            .ToList();
                        }
                    }
                }

                return lista;
            });

        }

        /// <summary>
        /// Builds the base query for one document table: TableName points the DocumentoDoSap
        /// mapping at nomeTabela, and the explicit projection lists the columns read. It stays an
        /// IQueryable, so callers add Where, Union or paging and everything goes out as one SQL
        /// statement, including the Substring calls that cap the two observation texts at 1000
        /// characters. Properties left out of the projection keep their defaults, and the update
        /// methods load their rows through this projection before calling AtualizarDatabase.
        /// </summary>
        private IQueryable<DocumentoDoSap> ObterQueryDocumentoSap(DataConnection db, string nomeTabela)
        {
            var query = db.GetTable<DocumentoDoSap>()
                     .TableName(nomeTabela)
                     .Select
                     (doc => new DocumentoDoSap
                     {
                         BloqueioDePagamento = doc.BloqueioDePagamento,
                         BoletoGeradoPeloServico = doc.BoletoGeradoPeloServico,
                         BoletoSalvo = doc.BoletoSalvo,
                         Cancelado = doc.Cancelado,
                         CodigoVendendor = doc.CodigoVendendor,
                         CondicaoDePagamentoCodigo = doc.CondicaoDePagamentoCodigo,
                         ConsolidadorCodigo = doc.ConsolidadorCodigo,
                         ConsolidadorTipo = doc.ConsolidadorTipo,
                         DanfeImpresso = doc.DanfeImpresso,
                         DataDeVencimento = doc.DataDeVencimento,
                         DescontoPercentual = doc.DescontoPercentual,
                         DataDoDocumento = doc.DataDoDocumento,
                         DataDoLancamento = doc.DataDoLancamento,
                         DocumentoId = doc.DocumentoId,
                         DocumentoTipo = doc.DocumentoTipo,
                         Endereco = doc.Endereco,
                         FilialId = doc.FilialId,
                         FormaDePagamento = doc.FormaDePagamento,
                         GeracaoAutomaticaBoleto = doc.GeracaoAutomaticaBoleto,
                         ImpostoRetido = doc.ImpostoRetido,
                         ModeloId = doc.ModeloId,
                         MoedaCodigo = doc.MoedaCodigo,
                         NrImpressaoNfeNfse = doc.NrImpressaoNfeNfse,
                         NrParcelas = doc.NrParcelas,
                         NumeroDaRota = doc.NumeroDaRota,
                         NrTentativaGerarBoleto = doc.NrTentativaGerarBoleto,
                         NumeroDocumento = doc.NumeroDocumento,
                         NumeroSerial = doc.NumeroSerial,
                         NumeroRefCliente = doc.NumeroRefCliente,
                         Observacao = doc.Observacao,
                         PagoAteData = doc.PagoAteData,
                         ParceiroCodigo = doc.ParceiroCodigo,
                         ParceiroNome = doc.ParceiroNome,
                         Projeto = doc.Projeto,
                         SequenciaId = doc.SequenciaId,
                         Serie = doc.Serie,
                         Status = doc.Status,
                         StatusBoleto = doc.StatusBoleto,
                         StatusDanfe = doc.StatusDanfe,
                         StatusXml = doc.StatusXml,
                         TaxaMoeda = doc.TaxaMoeda,
                         TipoDeItemServicoId = doc.TipoDeItemServicoId,
                         TipoDeTransporte = doc.TipoDeTransporte,
                         TransacaoId = doc.TransacaoId,
                         ValorTotal = doc.ValorTotal,
                         ValorTotalFc = doc.ValorTotalFc,
                         ObservacaoEncerramento = doc.ObservacaoEncerramento.Substring(0, 1000),
                         ObservacaoAbertura = doc.ObservacaoAbertura.Substring(0, 1000),
                         PdfModelo2122Gerado = doc.PdfModelo2122Gerado,
                         AnexoId = doc.AnexoId,
                         ContaControle = doc.ContaControle
                     });

            return query;
        }

        /// <summary>
        /// ANDs together the expressions of all filters in array order. Filters that return null
        /// are skipped, and the result is null when none contributes. Example: three filters
        /// returning p, null and q give p AND q.
        /// </summary>
        private Expression<Func<DocumentoDoSap, bool>> MontaExpressaoDeFiltro(IFiltroDocumentoSap[] filtros)
        {
            Expression<Func<DocumentoDoSap, bool>> expression = null;

            foreach (var filtro in filtros)
            {
                var filtroExpression = filtro.ObterExpressaoParaFiltro();

                if (filtroExpression != null)
                    expression = expression == null ? filtroExpression : expression.CombinarComAClausulaAnd(filtroExpression);
            }

            return expression;
        }

        /// <summary>
        /// Loads one document by id, then adds the requested user-defined fields through
        /// ComCamposDeUsuarios, keyed on the DocEntry column of the same table. Returns null when
        /// no row has that id.
        /// </summary>
        public DocumentoDoSap ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, IdDoDocumento idDodocumento, params string[] camposDeUsuario)
        {
            return Executar(empresaDoSap.BancoDeDados, (db) =>
            {
                var tabela = idDodocumento.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                var query = ObterQueryDocumentoSap(db, tabela).Where(c => c.DocumentoId == idDodocumento.DocumentoId);

                var listaDeDocumentos = query.ToList();

                // DocEntry is the column read as DocumentoId, as the raw SQL in ObterQueryDaTabela
                // also shows.
                var listaComCampoDeUsuario = listaDeDocumentos.ComCamposDeUsuarios(db, new[] { "DocEntry" }, camposDeUsuario, _todasAsTemplateDeString, tabela);

                return listaComCampoDeUsuario.FirstOrDefault();
            });
        }

        /// <summary>
        /// Same multi-type loading as the id-based ObterPor, then enriches each type's documents
        /// with user-defined fields read from that type's table.
        /// </summary>
        public List<DocumentoDoSap> ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, List<IdDoDocumento> idsDodocumento, params string[] camposDeUsuario)
        {
            // Empty input returns an empty list without opening a connection and also guards First
            // below.
            if (!idsDodocumento.Any())
                return new List<DocumentoDoSap>();

            return Executar(empresaDoSap.BancoDeDados, (db) =>
            {
                //Todos os idsDocument devem ser consultados do mesmo tipo
                var idsPorTipoDeDocumento = idsDodocumento.GroupBy(d => d.TipoDoDocumento).ToList();

                var idsDoPrimeiroTipoDeDocumento = idsPorTipoDeDocumento.First();
                var idsDocumentoDoPrimeiroRegistro = idsDoPrimeiroTipoDeDocumento.Select(x => x.DocumentoId).ToList();

                var tabela = (idsDoPrimeiroTipoDeDocumento.Key).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                // Seeds with the first type and unions one query per further type, as in the
                // id-based ObterPor.
                var query = ObterQueryDocumentoSap(db, tabela).Where(x => idsDocumentoDoPrimeiroRegistro.Contains(x.DocumentoId));

                foreach (var idsPorTipo in idsPorTipoDeDocumento.Skip(1))
                {
                    var docEntrys = idsPorTipo.Select(x => x.DocumentoId).ToList();

                    var tabelaAtual = (idsPorTipo.Key).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);
                    query = query.Union(ObterQueryDocumentoSap(db, tabelaAtual).Where(x => docEntrys.Contains(x.DocumentoId)));
                }

                var listaDeDocumentos = query.ToList();

                var listaComCampoDeUsuario = new List<DocumentoDoSap>();

                // The loaded rows are grouped again by DocumentoTipo, because ComCamposDeUsuarios
                // takes a single table. The returned list is ordered group by group, not by the
                // requested ids.
                listaDeDocumentos.GroupBy(d => d.DocumentoTipo).ToList()
                    .ForEach(g =>
                    {
                        // Here the table name comes from each row's DocumentoTipo value, not from
                        // the TipoDoDocumento of the requested ids.
                        var tabelaDoGrupo = (g.Key).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);
                        var comCampoDeUsuario = g.ToList().ComCamposDeUsuarios(db, new[] { "DocEntry" }, camposDeUsuario, _todasAsTemplateDeString, tabelaDoGrupo);
                        listaComCampoDeUsuario.AddRange(comCampoDeUsuario);
                    });

                var retorno = listaComCampoDeUsuario;
                return retorno;
            });
        }

        /// <summary>
        /// Single-document lookup through Linq2Db; FirstOrDefault gives null when no row matches.
        /// </summary>
        public DocumentoDoSap ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDodocumento)
        {
            return Executar(empresaLocal.BancoDeDados, (db) =>
            {
                var tipoDocumento = idDodocumento.TipoDoDocumento;

                var tabela = (tipoDocumento).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                var query = ObterQueryDocumentoSap(db, tabela).Where(x=> idDodocumento.DocumentoId == x.DocumentoId);

                return query.FirstOrDefault();
            });
        }

        /// <summary>
        /// Reads one document through the DI API company connection with hand-built SQL instead of
        /// Linq2Db. The database name is taken from the company object's CompanyDB.
        /// </summary>
        public DocumentoDoSap ObterPorDiApi(EmpresaLocal empresaLocal, IdDoDocumento idDodocumento)
        {
            DocumentoDoSap documento;
            using (var controle = _controleDeTransacao.Crie())
            {
                // Gets the SAPbobsCOM company object for the connected company and user from the
                // transaction scope.
                var empresaSap = controle.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var tabela = (idDodocumento.TipoDoDocumento).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                var query = ObterQueryDaTabela(empresaSap.CompanyDB, tabela, idDodocumento);

                // ObterQueryDaTabela aliases each column to a DocumentoDoSap property name for
                // this mapping into the result type. FirstOrDefault gives null when the id has no
                // row.
                documento = empresaSap.SqlExecute<DocumentoDoSap>(query).FirstOrDefault();

                // Reached only when the read succeeded; an exception leaves the scope without
                // Complete.
                controle.Complete();
            }

            return documento;
        }

        /// <summary>
        /// Builds the SELECT for one document in the dialect of the connection. On HANA the quoted
        /// name is a schema prefix. Otherwise an extra dot makes it database..table with the
        /// default schema, and a with(nolock) hint is added. Example: database X and table T give
        /// FROM "X"."T" on HANA and FROM "X".."T" with(nolock) otherwise.
        /// </summary>
        private string ObterQueryDaTabela(string bancoDeDados, string tabela, IdDoDocumento idDodocumento)
        {
            string dataBaseName = $"\"{bancoDeDados}\"";

            // A single space keeps the WHERE apart from the table name when no hint is used.
            string nolock = " ";

            if (!_tiposDeConexaoComBancoDeDados.IsHana())
            {
                dataBaseName = $"{dataBaseName}.";
                nolock = " with(nolock) ";
            }

            // Header and Footer are cast to NVARCHAR(1000), matching the 1000-character cap in
            // ObterQueryDocumentoSap. The DocEntry value is written into the SQL text as a number
            // rather than passed as a parameter.
            var query = "SELECT \"DocEntry\" as \"DocumentoId\"," +
                               "\"ObjType\" as \"DocumentoTipo\"," +
                               "\"DocStatus\" as \"Status\"," +
                               "\"DocNum\" as \"NumeroDocumento\"," +
                               "\"Serial\" as \"NumeroSerial\"," +
                               "\"SeriesStr\" as \"Serie\"," +
                               "\"Model\" as \"ModeloId\"," +
                               "\"SeqCode\" as \"SequenciaId\"," +
                               "\"Installmnt\" as \"NrParcelas\"," +
                               "\"CANCELED\" as \"Cancelado\"," +
                               "\"BPLId\" as \"FilialId\"," +
                               "\"NumAtCard\" as \"NumeroRefCliente\"," +
                               "\"TaxDate\" as \"DataDoDocumento\"," +
                               "\"DocDate\" as \"DataDoLancamento\"," +
                               "\"DocDueDate\" as \"DataDeVencimento\"," +
                               "\"CardCode\" as \"ParceiroCodigo\"," +
                               "\"CardName\" as \"ParceiroNome\"," +
                               "\"Comments\" as \"Observacao\"," +
                               "\"PeyMethod\" as \"FormaDePagamento\"," +
                               "\"DocTotal\" as \"ValorTotal\"," +
                               "\"PaidToDate\" as \"PagoAteData\"," +
                               "\"Address\" as \"Endereco\"," +
                               "\"U_BoeServiceStatus\" as \"StatusBoleto\"," +
                               "\"U_DanfeServiceStatus\" as \"StatusDanfe\"," +
                               "\"U_XmlServiceStatus\" as \"StatusXml\"," +
                               "\"U_BoeSavedByService\" as \"BoletoSalvo\"," +
                               "\"U_NrTentaGerarBoleto\" as \"NrTentativaGerarBoleto\"," +
                               "\"U_DanfePrintedByServ\" as \"DanfeImpresso\"," +
                               "\"U_GenerateBoeByServ\" as \"GeracaoAutomaticaBoleto\"," +
                               "\"U_NrImpressaoNfe\" as \"NrImpressaoNfeNfse\"," +
                               "\"U_BoletoGeradoServ\" as \"BoletoGeradoPeloServico\"," +
                               "\"Project\" as \"Projeto\"," +                               
                               "\"DocTotalFC\" as \"ValorTotalFc\"," +
                               "\"DocCur\" as \"MoedaCodigo\"," +
                               "\"GroupNum\" as \"CondicaoDePagamentoCodigo\"," +
                               "\"DocRate\" as \"TaxaMoeda\"," +
                               "\"TransId\" as \"TransacaoId\"," +
                               "\"DiscPrcnt\" as \"DescontoPercentual\"," +
                               "\"FatherType\" as \"ConsolidadorTipo\"," +
                               "\"FatherCard\" as \"ConsolidadorCodigo\"," +
                               "\"PayBlock\" as \"BloqueioDePagamento\"," +
                               "CAST(\"Header\" AS NVARCHAR(1000)) as \"ObservacaoAbertura\"," +
                               "CAST(\"Footer\" AS NVARCHAR(1000)) as \"ObservacaoEncerramento\"," +
                               "\"U_TX_PDV_NF_21_22_Gerado\" as \"PdfModelo2122Gerado\"," +
                               "\"U_IB_NumeroFaturaDDA\" as \"NumeroDaFatura\"," +
                               "\"AtcEntry\" as \"AnexoId\"" +

                        $"FROM   {dataBaseName}.\"{tabela}\" {nolock} " +
                        $"Where \"DocEntry\" = {idDodocumento.DocumentoId} ";

            return query;
        }

        /// <summary>
        /// Sets the DanfeImpresso flag on one document: loads the row through the shared
        /// projection, changes the flag in memory and writes the list back to the same table.
        /// Executar needs a result type, hence the explicit type argument and the null return.
        /// </summary>
        public void AtualizarComoDanfeImpresso(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, (db) =>
            {

                var tabela = idDoDocumento.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                var query = ObterQueryDocumentoSap(db, tabela).Where(x => x.DocumentoId == idDoDocumento.DocumentoId);

                var documentosQuery = query.ToList();

                // When no row matches, the list is empty and nothing is written.
                documentosQuery.ForEach(d => d.DanfeImpresso =  EstadoBinarioEnum.Sim.ObterEstadoBinario());

                documentosQuery.AtualizarDatabase(db, tabela);

                return null;
            });
        }

        /// <summary>
        /// Batch version for the BoletoSalvo flag. The ids are grouped by type, and each group is
        /// loaded, flagged and written back to its own table, all within one Executar call.
        /// </summary>
        public void AtualizarNotaComoBoletoSalvoNoDisco(EmpresaLocal empresaLocal, List<IdDoDocumento> idsDoDocumento)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, (db) =>
            {
                // Unlike the reads, no UNION is built, because each write-back needs the table of
                // its own group.
                idsDoDocumento.GroupBy(x => x.TipoDoDocumento).ToList().ForEach(tipoDoc =>
                {
                    //Todos os idsDocument devem ser consultados do mesmo tipo
                    var idDoDocumento = tipoDoc.ToList().Select(x => x.DocumentoId).ToList();
                    var tabela = (tipoDoc.Key).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                    var query = ObterQueryDocumentoSap(db, tabela).Where(x => idDoDocumento.Contains(x.DocumentoId));

                    var documentosQuery = query.ToList();
                    documentosQuery.ForEach(d => d.BoletoSalvo = EstadoBinarioEnum.Sim.ObterEstadoBinario());
                    documentosQuery.AtualizarDatabase(db, tabela);
                });

                return null;
            });
        }

        /// <summary>
        /// Same per-type batch pattern as AtualizarNotaComoBoletoSalvoNoDisco, applied to the
        /// DanfeImpresso flag.
        /// </summary>
        public void AtualizarComoDanfeImpressoEmLote(EmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, (db) =>
            {
                idDoDocumento.GroupBy(x => x.TipoDoDocumento).ToList().ForEach(tipoDoc =>
                {
                    //Todos os idsDocument devem ser consultados do mesmo tipo
                    var idsDoDocumento = tipoDoc.ToList().Select(x => x.DocumentoId).ToList();
                    var tabela = (tipoDoc.Key).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                    var query = ObterQueryDocumentoSap(db, tabela).Where(x => idsDoDocumento.Contains(x.DocumentoId));

                    var documentosQuery = query.ToList();
                    documentosQuery.ForEach(d => d.DanfeImpresso = EstadoBinarioEnum.Sim.ObterEstadoBinario());
                    documentosQuery.AtualizarDatabase(db, tabela);
                });

                return null;
            });
        }

        /// <summary>
        /// Copies onto the stored document only the statuses that DocumentoOuParcela carries; a
        /// status left null keeps the value already stored.
        /// </summary>
        public void AtualizarStatusDanfeBoletoXml(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, (db) =>
            {
                var tabela = documentoOuParcela.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                var query = ObterQueryDocumentoSap(db, tabela).Where(x => x.DocumentoId == documentoOuParcela.DocumentoId);

                var documentosQuery = query.ToList();

                documentosQuery.ForEach(d =>
                {
                    // Each status is converted from the service status enum to the stored
                    // representation with ObterDocumentoCobrancaBancariaStatusEnum.
                    if (documentoOuParcela.StatusDanfe.HasValue)
                        d.StatusDanfe = documentoOuParcela.StatusDanfe.Value.ObterDocumentoCobrancaBancariaStatusEnum();

                    if (documentoOuParcela.StatusBoleto.HasValue)
                        d.StatusBoleto = documentoOuParcela.StatusBoleto.Value.ObterDocumentoCobrancaBancariaStatusEnum();

                    if (documentoOuParcela.StatusXml.HasValue)
                        d.StatusXml = documentoOuParcela.StatusXml.Value.ObterDocumentoCobrancaBancariaStatusEnum();

                    // PdfModelo2122Gerado is a plain flag on DocumentoOuParcela, so it is always written.
                    if(documentoOuParcela.PdfModelo2122Gerado != null)
                        d.PdfModelo2122Gerado = documentoOuParcela.PdfModelo2122Gerado;
                });

                // Writes back every column the projection read, including the ones left unchanged
                // above.
                documentosQuery.AtualizarDatabase(db, tabela);

                return null;
            });
        }

        /// <summary>
        /// Per-type batch pattern again, this time setting BoletoGeradoPeloServico.
        /// </summary>
        public void AtualizarComoBoletoGeradoPeloServico(EmpresaLocal empresaLocal, List<IdDoDocumento> idsDoDocumento)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, (db) =>
            {
                idsDoDocumento.GroupBy(x => x.TipoDoDocumento).ToList().ForEach(tipoDoc =>
                {
                    //Todos os idsDocument devem ser consultados do mesmo tipo
                    var idDoDocumento = tipoDoc.ToList().Select(x => x.DocumentoId).ToList();
                    var tabela = (tipoDoc.Key).ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);
                    var query = ObterQueryDocumentoSap(db, tabela).Where(x => idDoDocumento.Contains(x.DocumentoId));

                    var documentosQuery = query.ToList();
                    documentosQuery.ForEach(d => d.BoletoGeradoPeloServico = EstadoBinarioEnum.Sim.ObterEstadoBinario());
                    documentosQuery.AtualizarDatabase(db, tabela);
                });

                return null;
            });
        }

        /// <summary>
        /// True only when a row with this id has the closed status. A missing id also gives false,
        /// because the count is then zero.
        /// </summary>
        public bool EhDocumentoFechado(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            var ehFechado = Executar(empresaLocal.BancoDeDados, (db) =>
            {
                var tabela = idDoDocumento.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                // The count runs in SQL on the mapped table, so only a number comes back, not
                // rows.
                var totalDeDocumentosFechados = ObterTabela<DocumentoDoSap>(db, null).TableName(tabela).Count(c => c.DocumentoId == idDoDocumento.DocumentoId &&
                                                                                              c.Status == StatusDoDocumentoEnum.Fechado.GetStatusDoDocumentoEnum());
                return totalDeDocumentosFechados > 0;
            });

            return ehFechado;
        }

        /// <summary>
        /// Marks boleto generation as failed and adds one to the attempt counter. Example: a stored
        /// count of 2 becomes 3. Each call adds one, so calling twice for the same failure counts
        /// it twice.
        /// </summary>
        public void AtualizarComoErroGeracaoBoleto(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            Executar<DocumentoDoSap>(empresaLocal.BancoDeDados, (db) =>
            {
                var tabela = documentoOuParcela.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.BoDocumento_NaoPossuiLinha);

                var query = ObterQueryDocumentoSap(db, tabela).Where(x => x.DocumentoId == documentoOuParcela.DocumentoId);

                var documentosQuery = query.ToList();

                documentosQuery.ForEach(d =>
                {
                    d.StatusBoleto = StatusDoServicoBoletoCobrancaBancariaEnum.Erro.ObterDocumentoCobrancaBancariaStatusEnum();
                    d.NrTentativaGerarBoleto += 1;
                });

                documentosQuery.AtualizarDatabase(db, tabela);

                return null;
            });
        }

        /// <summary>
        /// Updates the attachment through the DI API business object rather than SQL: loads the
        /// document by key, sets AttachmentEntry and calls Update.
        /// </summary>
        public void AtualizarAnexo(DocumentoDoSap documentoDoSap)
        {
            using (var controle = _controleDeTransacao.Crie())
            {
                var empresaSap = controle.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                // DocumentoTipo is cast straight to BoObjectTypes, so it must hold the object type
                // of a document object for the cast to Documents to succeed.
                var documento = (SAPbobsCOM.Documents)empresaSap.GetBusinessObject((SAPbobsCOM.BoObjectTypes)documentoDoSap.DocumentoTipo);

                // When GetByKey finds nothing, the update is skipped without error and the scope
                // still completes.
                if (documento.GetByKey(documentoDoSap.DocumentoId))
                {
                    documento.AttachmentEntry = documentoDoSap.AnexoId;

                    // Update returns 0 on success. Any other code becomes an exception carrying
                    // the company's last error code and description, and the scope then ends
                    // without Complete.
                    if (documento.Update() != 0)
                    {
                        throw new Exception($"Erro [{empresaSap.GetLastErrorCode()} - {empresaSap.GetLastErrorDescription()}] ao tentar atualizar o documento [{documentoDoSap.DocumentoId}]");
                    }
                }

                controle.Complete();
            }
        }
    }
}
