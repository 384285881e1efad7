/*
 * Registers a formatted search in SAP Business One through the Service Layer. Reads use Linq2Db
 * tables on the company database, and writes are JSON requests sent with B1SLayer. Incluir
 * resolves or creates the category and the user query by name. Then, for each form, it either
 * PATCHes the existing formatted search or POSTs a new one. Every HTTP call is blocked on with
 * Wait, so the method runs synchronously and a failed request surfaces as an exception from Wait.
 */
using System.Linq;
using B1SLayer;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ConsultasFormatada;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using LinqToDB.Mapping;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ConsultasFormatada
{
    public class TodasAsConsultaFormatadaDoSapSl : Repositorio<ConsultaFormatadaSap>, ITodasAsConsultaFormatadaDoSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IServiceLayerApi _serviceLayerApi;

        public TodasAsConsultaFormatadaDoSapSl(IControleDeTransacao controleDeTransacao,IEmpresaDoSapConectada empresaDoSapConectada, IServiceLayerApi serviceLayerApi) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _serviceLayerApi = serviceLayerApi;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Overwrites Id, QueryCodigo and Formulario on the caller's entity for each form before
        /// building the JSON, so after the loop the entity holds the last form's values. A positive
        /// Id sends a PATCH to FormattedSearches(id); any other value POSTs to the collection.
        /// </summary>
        public void Incluir(ConsultaFormatadaSap consultaFormatadaSap)
        {
            var queryId = ObterQueryIdOuIncluirSeNaoExiste(consultaFormatadaSap);
            foreach (var id in consultaFormatadaSap.FormularioIds)
            {
                var consultaFormatadaId = ObterConsultaFormatadaId(consultaFormatadaSap, id);
                consultaFormatadaSap.Id = consultaFormatadaId;
                consultaFormatadaSap.QueryCodigo = queryId;
                consultaFormatadaSap.Formulario = id;
                var json = ObterJson(consultaFormatadaSap);
                var sl = _serviceLayerApi.ObterServiceLayer();
                if (consultaFormatadaId > 0)
                {
                    var slRequest = sl.Request($"FormattedSearches({consultaFormatadaId})");
                    var taskPatch = slRequest.PatchAsync(json);
                    taskPatch.Wait();
                }
                else
                {
                    var slRequest = sl.Request($"FormattedSearches");
                    var taskPatch = slRequest.PostAsync(json);
                    taskPatch.Wait();
                }
            }
        }
        /// <summary>
        /// Builds the FormattedSearches body from the fields Incluir just set, with Action sent as
        /// the enum name string.
        /// </summary>
        private JsonObject ObterJson(ConsultaFormatadaSap consultaFormatadaSap)
        {
            var jsonObject = new JsonObject();
            jsonObject.AddNew("FormID", consultaFormatadaSap.Formulario);
            jsonObject.AddNew("ItemID", consultaFormatadaSap.NomeDoCampo);
            jsonObject.AddNew("Action", "bofsaQuery");
            jsonObject.AddNew("QueryID", consultaFormatadaSap.QueryCodigo);
            return jsonObject;
        }

        /// <summary>
        /// Finds the field-level row (ColunaId -1) for one form and field. With no match, a new
        /// ConsultaFormatadaSap is used instead and its Id is returned, which Incluir treats as
        /// absent unless it is positive.
        /// </summary>
        private int ObterConsultaFormatadaId(ConsultaFormatadaSap consultaFormatadaSap,string formId)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                var tabela = ObterTabela(db);
                var resul = tabela.FirstOrDefault(x=>x.Formulario == formId
                                                     && x.NomeDoCampo == consultaFormatadaSap.NomeDoCampo
                                                     && x.ColunaId == -1) 
                            ?? new ConsultaFormatadaSap();
                return resul.Id;
            });
           

        }
        
        /// <summary>
        /// The lambda returns null and passes the key out through the captured queryId. A positive
        /// key means the query already exists. Otherwise the category is resolved and the query is
        /// POSTed. If the response carries no positive IntrnalKey, the lookup runs again to read
        /// the key by name.
        /// </summary>
        private int ObterQueryIdOuIncluirSeNaoExiste(ConsultaFormatadaSap consultaFormatadaSap)
        {
            var queryId = 0;
            Executar<ConsultaFormatadaQuerySap>(_empresaDoSapConectada.CompanyDb, db =>
            {
                var tabela = ObterTabela<ConsultaFormatadaQuerySap>(db);
                var resul = tabela.FirstOrDefault(x=>x.Nome == consultaFormatadaSap.Nome) ?? new ConsultaFormatadaQuerySap();
                queryId = resul.Codigo;
                return null;
            });
            if (queryId > 0) return queryId;
            var categoriaId = ObterCategoriaIdOuIncluirSeNaoExiste(consultaFormatadaSap.Categoria);
            queryId = IncluirQuery(consultaFormatadaSap,categoriaId);
            if (queryId <= 0)
            {
                queryId = ObterQueryIdOuIncluirSeNaoExiste(consultaFormatadaSap);
            }
            return queryId;
        }
        
        /// <summary>
        /// POSTs the query to UserQueries and takes IntrnalKey from the response body deserialized
        /// into QuerySl.
        /// </summary>
        private int IncluirQuery(ConsultaFormatadaSap consultaFormatadaSap,int categoriaId)
        {
            var jsonObject = new JsonObject();
            jsonObject.AddNew("QueryDescription", consultaFormatadaSap.Nome);
            jsonObject.AddNew("QueryCategory", categoriaId);
            jsonObject.AddNew("Query", consultaFormatadaSap.QuerySql);
            var sl = _serviceLayerApi.ObterServiceLayer();
            var slRequest = sl.Request($"UserQueries");
            var taskPatch = slRequest.PostAsync<QuerySl>(jsonObject);
            taskPatch.Wait();
            var task = taskPatch.Result;
            return task.IntrnalKey;
        }
        
        /// <summary>
        /// Same pattern for categories, matched on Nome, except that only a 0 from IncluirCategoria
        /// triggers the repeat lookup.
        /// </summary>
        private int ObterCategoriaIdOuIncluirSeNaoExiste(string categoria)
        {
            var categoriaId = 0;
            Executar<ConsultaFormatadaCategoriaSap>(_empresaDoSapConectada.CompanyDb, db =>
            {
                var tabela = ObterTabela<ConsultaFormatadaCategoriaSap>(db);
                var resul = tabela.FirstOrDefault(x=>x.Nome == categoria) ?? new ConsultaFormatadaCategoriaSap();
                categoriaId = resul.Codigo;
                return null;
            });
            if (categoriaId > 0) return categoriaId;
            categoriaId = IncluirCategoria(categoria);
            if (categoriaId == 0)
            {
                categoriaId = ObterCategoriaIdOuIncluirSeNaoExiste(categoria);
            }
            return categoriaId;

        }
        
        private int IncluirCategoria(string categoria)
        {
            var jsonObject = new JsonObject();
            jsonObject.AddNew("Name", categoria);
            var sl = _serviceLayerApi.ObterServiceLayer();
            var slRequest = sl.Request($"QueryCategories");
            var taskPatch = slRequest.PostAsync<CategoriaSl>(jsonObject);
            taskPatch.Wait();
            var categoriaSl = taskPatch.Result;
            return categoriaSl.CategoryId;
        }

        /// <summary>
        /// Response shape for the QueryCategories POST; only CategoryId is read.
        /// </summary>
        private class CategoriaSl
        {
            public int CategoryId { get; set; }
        }

        /// <summary>
        /// Response shape for the UserQueries POST; only IntrnalKey is read.
        /// </summary>
        private class QuerySl
        {
            public int IntrnalKey { get; set; }
        }
    }
}
