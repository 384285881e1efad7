/*
 * Registers a formatted search in SAP Business One through the DI API company object. For a
 * ConsultaFormatadaSap it finds or creates the query category, then finds or creates the user
 * query by name, then links that query to the named field on every listed form. Lookups are
 * hand-written SQL against the CSHS, OUQR and OQCN tables, run through SqlExecuteScalar. Inserts
 * go through the FormattedSearches, UserQueries and QueryCategories business objects. Each write
 * opens its own session from the shared IControleDeTransacao, and every lookup appends the lock
 * hint chosen in the constructor.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ConsultasFormatada;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using SAPbobsCOM;
using BoObjectTypes = SAPbobsCOM.BoObjectTypes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ConsultasFormatada
{
    public class TodasAsConsultaFormatadaDoSap : Repositorio<string>, ITodasAsConsultaFormatadaDoSap
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        /// <summary>
        /// Table hint placed after each table name in the lookup SQL: a blank on HANA and "
        /// With(NOLOCK)" otherwise, so HANA queries carry no hint.
        /// </summary>
        private readonly string _withNoLock;

        public TodasAsConsultaFormatadaDoSap(IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _withNoLock = tiposDeConexaoComBancoDeDados.IsHana() ? " " : " With(NOLOCK)";
        }

        /// <summary>
        /// No Linq2Db mapping is registered here, because every read in this class is SQL text run
        /// through the company object.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Resolves the query id once, before the loop. For each form id it then reads the CSHS
        /// index for that form and field and passes it to GetByKey. When that loads a record, the
        /// same object is updated instead of duplicated; otherwise Add creates it. Both paths set
        /// the query action and the resolved QueryID. A non-zero return code aborts with an
        /// exception, and the finally block calls ReleaseCom on the last business object even when
        /// the loop throws.
        /// </summary>
        public void Incluir(ConsultaFormatadaSap consultaFormatadaSap)
        {
            FormattedSearches formattedSearches = null;
            try
            {
                using (var session = _controleDeTransacao.Crie())
                {
                    // The lookups below and the formatted-search writes all use this company taken
                    // from the session.
                    var company = session.Company<ICompany>(_empresaDoSapConectada,_usuarioConectado);
                    var queryId = ObterQueryIdOuIncluirSeNaoExiste(company, consultaFormatadaSap);
                    foreach (var id in consultaFormatadaSap.FormularioIds)
                    {
                        var consultaFormatadaId = ObterConsultaFormatadaId(company, consultaFormatadaSap, id);
                        formattedSearches = (FormattedSearches)company.GetBusinessObject(BoObjectTypes.oFormattedSearches);
                        // The boolean from GetByKey picks Update or Add on the line that assigns
                        // result.
                        var jaExistia = formattedSearches.GetByKey(consultaFormatadaId);
                        formattedSearches.FormID = id.ToString(CultureInfo.InvariantCulture);
                        formattedSearches.ItemID = consultaFormatadaSap.NomeDoCampo;
                        formattedSearches.Action = BoFormattedSearchActionEnum.bofsaQuery;
                        formattedSearches.QueryID = queryId;
                        var result = jaExistia ? formattedSearches.Update() : formattedSearches.Add();
                        if (result != 0)
                            throw new Exception("Erro ao tentar adicionar a consulta formatada ao formulário.");
                        session.Complete();
                        formattedSearches.ReleaseCom();
                    }         
                }
            }
            finally
            {
                if(formattedSearches != null) formattedSearches.ReleaseCom();
            }
        }

        /// <summary>
        /// Looks up the IndexID of the formatted search bound to the field itself (ColID '-1') on
        /// one form. The form id and field name both pass through Escapar before being quoted into
        /// the SQL.
        /// </summary>
        private int ObterConsultaFormatadaId(ICompany company, ConsultaFormatadaSap consultaFormatadaSap, string formId)
        {
            var sql = $"SELECT \"IndexID\"" +
                      $" FROM CSHS {_withNoLock}" +
                      $" WHERE \"FormID\" = '{Escapar(formId)}'" +
                          $" AND \"ItemID\" = '{Escapar(consultaFormatadaSap.NomeDoCampo)}'" +
                          $" AND \"ColID\" = '-1'";
            var result = company.SqlExecuteScalar<int>(sql);
            return result;

        }
        
        /// <summary>
        /// Returns the IntrnalKey of the user query whose QName equals Nome, and a positive result
        /// counts as found. Otherwise it resolves the category and adds the query. IncluirQuery
        /// calls back into this method to read the new key, so after a successful Add the second
        /// lookup returns at the first check.
        /// </summary>
        private int ObterQueryIdOuIncluirSeNaoExiste(ICompany company, ConsultaFormatadaSap consultaFormatadaSap)
        {
            var sql = $"SELECT \"IntrnalKey\" as \"Id\"" +
                      $" FROM OUQR {_withNoLock}" +
                      $" WHERE \"QName\"='{Escapar(consultaFormatadaSap.Nome)}'";
            var result = company.SqlExecuteScalar<int>(sql);
            if (result > 0) return result;
            var categoriaId = ObterCategoriaIdOuIncluirSeNaoExiste(company, consultaFormatadaSap.Categoria);
            result = IncluirQuery(consultaFormatadaSap,categoriaId);
            return result;
        }
        
        /// <summary>
        /// Adds a UserQueries object in its own session with the description, category and SQL
        /// text. A non-zero Add result throws with the DI API's last error code and description.
        /// The catch rolls the session back and rethrows. The new key is read back by query name
        /// instead of from GetNewObjectKey.
        /// </summary>
        private int IncluirQuery(ConsultaFormatadaSap consultaFormatadaSap,int categoriaId)
        {
            var queryId = 0;
            UserQueries sapQuery = null;
            try
            {
                using (var session = _controleDeTransacao.Crie())
                {
                    try
                    {
                        var company = session.Company<ICompany>(_empresaDoSapConectada,_usuarioConectado);
                        sapQuery = company.GetBusinessObject(BoObjectTypes.oUserQueries) as UserQueries;
                        if(sapQuery != null)
                        {
                            sapQuery.QueryDescription = consultaFormatadaSap.Nome;
                            sapQuery.QueryCategory = categoriaId;
                            sapQuery.Query = consultaFormatadaSap.QuerySql;
                            var result = sapQuery.Add();
                            if (result != 0)
                                throw new Exception($"Erro [{company.GetLastErrorCode()} - {company.GetLastErrorDescription()}] ao adicionar a Query " +
                                                    $" [{consultaFormatadaSap.Nome}] " +
                                                    $" para consulta formatada no SAP");
                            queryId = ObterQueryIdOuIncluirSeNaoExiste(company,consultaFormatadaSap);
                            sapQuery.ReleaseCom();
                        }
                        session.Complete();
                        return queryId;
                    }
                    catch (Exception )
                    {
                        session.RollBack();
                        throw;
                    }
                    finally
                    {
                        if(sapQuery != null) sapQuery.ReleaseCom();
                    } 
                    
                }
            }
            finally
            {
                if(sapQuery != null) sapQuery.ReleaseCom();
            }
        }
        
        /// <summary>
        /// Same find-or-add pattern as the query lookup, matched on CatName in OQCN; any result
        /// above zero is returned as the existing CategoryId.
        /// </summary>
        private int ObterCategoriaIdOuIncluirSeNaoExiste(ICompany company, string categoria)
        {
            var sql = $"SELECT \"CategoryId\" as \"Id\"" +
                      $" FROM OQCN {_withNoLock}" +
                      $" WHERE \"CatName\"='{Escapar(categoria)}'";
            var result = company.SqlExecuteScalar<int>(sql);
            if (result > 0) return result;
            result = IncluirCategoria(categoria);
            return result;
        }
        
        /// <summary>
        /// Adds a QueryCategories object named after the category and returns GetNewObjectKey
        /// converted to int. If GetBusinessObject does not yield a QueryCategories, nothing is
        /// added and 0 is returned after the session completes.
        /// </summary>
        private int IncluirCategoria(string categoria)
        {
            var categoriaId = 0;
            QueryCategories queryCategories = null;
            try
            {
                using (var session = _controleDeTransacao.Crie())
                {
                    try
                    {
                        var company = session.Company<ICompany>(_empresaDoSapConectada,_usuarioConectado);
                        queryCategories = company.GetBusinessObject(BoObjectTypes.oQueryCategories) as QueryCategories;
                        if(queryCategories != null)
                        {
                            queryCategories.Name = categoria;
                            var result = queryCategories.Add();
                            if (result != 0)
                                throw new Exception($"Erro [{company.GetLastErrorCode()} - {company.GetLastErrorDescription()}] ao adicionar a categoria " +
                                                    $" [{categoria}]" +
                                                    $" para consulta formatada no SAP");
                            categoriaId = company.GetNewObjectKey().To<int>();
                            queryCategories.ReleaseCom();
                        }
                        session.Complete();
                        return categoriaId;
                    }
                    catch (Exception )
                    {
                        session.RollBack();
                        throw;
                    }
                    finally
                    {
                        if(queryCategories != null) queryCategories.ReleaseCom();
                    }
                }
            }
            finally
            {
                if(queryCategories != null) queryCategories.ReleaseCom();
            }
        }

        /// <summary>
        /// Doubles each apostrophe so the value stays inside its single-quoted SQL literal, e.g.
        /// d'agua becomes d''agua. A null is passed through as null.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor?.Replace("'", "''");
        }
    }
}
