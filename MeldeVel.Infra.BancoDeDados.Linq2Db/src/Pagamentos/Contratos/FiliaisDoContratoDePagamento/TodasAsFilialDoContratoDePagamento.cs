/*
 * Stores and reads the branch rows of payment contracts, always against the logged company's
 * database, taken from IEmpresaLogada at each call. Reads and deletes are filtered by ContratoId,
 * for one contract or a list of them. Bulk add, update and remove pass the list to the base
 * repository as an array.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos.FiliaisDoContratoDePagamento
{
    /// <summary>
    /// Repository for the branches a payment contract serves, in the logged company's database,
    /// tied to the contract by ContratoId.
    /// </summary>
    public class TodasAsFilialDoContratoDePagamento : Repositorio<FilialDoContratoDePagamento>, ITodasAsFilialDoContratoDePagamento
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsFilialDoContratoDePagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Empty: this repository registers no fluent mapping of its own.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<FilialDoContratoDePagamento> ObterPor(int codigoDoContrato)
        {
            return ObterPor(_empresaLogada.CompanyDb, f => f.ContratoId == codigoDoContrato);
        }

        public void Adicionar(List<FilialDoContratoDePagamento> filiais)
        {
            Incluir(_empresaLogada.CompanyDb, filiais.ToArray());
        }

        public void Atualizar(List<FilialDoContratoDePagamento> filiais)
        {
            Atualizar(_empresaLogada.CompanyDb, filiais.ToArray());
        }

        public void Remover(List<FilialDoContratoDePagamento> filiais)
        {
            Remover(_empresaLogada.CompanyDb, filiais.ToArray());
        }

        public void RemoverPor(int codigoDoContrato)
        {
            // Deletes every branch of the contract in one statement, without loading the rows
            // first. A contract with no branches deletes nothing.
            Remover(_empresaLogada.CompanyDb, f => f.ContratoId == codigoDoContrato);
        }

        public List<FilialDoContratoDePagamento> ObterTodosPorContrato(List<int> codigosDosContratos)
        {
            // The list's Contains becomes a membership filter on ContratoId, so the branches of
            // all the given contracts come back in one query.
            return ObterPor(_empresaLogada.CompanyDb, f => codigosDosContratos.Contains(f.ContratoId));
        }
    }
}
