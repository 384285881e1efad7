/*
 * Stores the API parameters of a banking payment contract, linked to it through ContratoCodigo,
 * for the logged company. Batch writes take a list and convert it to an array for the base
 * helpers. Reads and one removal overload select rows by contract code, while the other removal
 * acts on the entities it is given. DefinirExtrutura adds no mapping of its own.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos
{
    public class TodosOsContratoBancarioDePagamentoParametroApi : Repositorio<ContratoBancarioDePagamentoParametroApi>,  ITodosOsContratoBancarioDePagamentoParametroApi
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsContratoBancarioDePagamentoParametroApi(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            this._empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Atualizar(List<ContratoBancarioDePagamentoParametroApi> parametrosApi)
        {
            this.Atualizar(this._empresaLogada.CompanyDb, parametrosApi.ToArray());
        }

        public void Adicionar(List<ContratoBancarioDePagamentoParametroApi> parametrosApi)
        {
            this.IncluirBook(this._empresaLogada.CompanyDb, parametrosApi.ToArray());
        }

        public List<ContratoBancarioDePagamentoParametroApi> ObterPor(int contratoId)
        {
            return this.ObterPor(this._empresaLogada.CompanyDb, c=> c.ContratoCodigo == contratoId);
        }

        public void RemoverPor(int contratoId)
        {

            // Deletes every parameter row whose ContratoCodigo matches, unlike the overload below,
            // which takes specific entities.
            this.Remover(this._empresaLogada.CompanyDb, c => c.ContratoCodigo == contratoId);
        }

        public void RemoverPor(List<ContratoBancarioDePagamentoParametroApi> parametrosApi)
        {
            this.Remover(this._empresaLogada.CompanyDb, parametrosApi.ToArray());
        }
    }
}
