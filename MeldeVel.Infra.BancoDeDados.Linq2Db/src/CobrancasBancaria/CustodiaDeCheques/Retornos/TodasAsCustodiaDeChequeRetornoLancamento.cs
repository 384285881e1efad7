/*
 * Repository for CustodiaDeChequeRetornoLancamento rows, which point at a return through
 * RetornoId. Lists are copied to arrays and handed to the base-class helpers IncluirBook and
 * Remover, while ObterPor and the id overload of Remover act on every row with the given
 * RetornoId. All calls use the database from the injected IBancoDeDadosAddon.
 */
using System.Collections.Generic;

using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos
{
    public class TodasAsCustodiaDeChequeRetornoLancamento : Repositorio<CustodiaDeChequeRetornoLancamento>, ITodasAsCustodiaDeChequeRetornoLancamento
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsCustodiaDeChequeRetornoLancamento(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<CustodiaDeChequeRetornoLancamento> retornoLancamentos)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, retornoLancamentos.ToArray());
        }

        public List<CustodiaDeChequeRetornoLancamento> ObterPor(int retornoId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RetornoId == retornoId);
        }

        public void Remover(List<CustodiaDeChequeRetornoLancamento> retornoLancamentos)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, retornoLancamentos.ToArray());
        }
        /// <summary>
        /// Deletes by predicate instead of by entity, so rows need not be loaded first; every row
        /// with that RetornoId is removed.
        /// </summary>
        public void Remover(int retornoId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RetornoId == retornoId);
        }
    }
}
