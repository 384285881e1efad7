/*
 * Reads SAP document models through the base repository, querying the logged company's CompanyDb
 * whenever no database name is given; no fluent mapping is registered here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    public class TodosOsModeloDeDocumentoDoSap :
        Repositorio<ModeloDoDocumentoSap>,
        ITodosOsModeloDeDocumentoDoSap
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsModeloDeDocumentoDoSap(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) :
            base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public ModeloDoDocumentoSap ObterPor(int modeloId, string bancoDeDados = null)
        {
            // ObterSimplesPor is used for the single model with this ModeloId.
            return ObterSimplesPor(bancoDeDados ?? _empresaLogada.CompanyDb, s => s.ModeloId == modeloId);
        }

        public List<ModeloDoDocumentoSap> ObterTodosPor(string bancoDeDados = null)
        {
            // Only models with a positive ModeloId are fetched, then sorted ascending in memory,
            // so ids 5, 2, 9 come back as 2, 5, 9.
            var modeloDoDocumentoSaps = ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, s => s.ModeloId > 0);

            return modeloDoDocumentoSaps.OrderBy(x => x.ModeloId).ToList();
        }
    }
}
