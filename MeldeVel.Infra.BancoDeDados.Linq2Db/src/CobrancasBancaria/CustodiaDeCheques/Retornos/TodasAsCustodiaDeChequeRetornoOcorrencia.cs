/*
 * Repository for CustodiaDeChequeRetornoOcorrencia rows linked to a return through RetornoId. It
 * offers update, insert, lookup by one return, and removal either by an entity list or by a set of
 * return ids. List arguments are copied to arrays for the base-class helpers, and every call goes
 * to the database exposed by the injected IBancoDeDadosAddon.
 */
using System.Collections.Generic;

using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos
{
    public class TodasAsCustodiaDeChequeRetornoOcorrencia : Repositorio<CustodiaDeChequeRetornoOcorrencia>, ITodasAsCustodiaDeChequeRetornoOcorrencia
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsCustodiaDeChequeRetornoOcorrencia(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Atualizar(List<CustodiaDeChequeRetornoOcorrencia> ocorrencias)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, ocorrencias.ToArray());
        }

        public void Incluir(List<CustodiaDeChequeRetornoOcorrencia> ocorrencias)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, ocorrencias.ToArray());
        }

        public List<CustodiaDeChequeRetornoOcorrencia> ObterPor(int retornoId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RetornoId == retornoId);
        }

        public void Remover(List<CustodiaDeChequeRetornoOcorrencia> ocorrencias)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, ocorrencias.ToArray());
        }
        public void Remover(List<int> retornosIds)
        {
            // Removes every occurrence whose RetornoId is in the list, covering many returns in
            // one call; an id with no rows simply matches nothing.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => retornosIds.Contains(c.RetornoId));
        }
    }
}
