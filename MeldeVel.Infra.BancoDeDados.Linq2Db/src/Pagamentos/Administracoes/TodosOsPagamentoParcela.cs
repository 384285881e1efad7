/*
 * Reads, inserts, deletes and updates the instalments of a payment, always against the database of
 * the logged-in company. Each public method takes that company's CompanyDb from IEmpresaLogada and
 * hands it to the inherited Repositorio helpers together with the work to do, so callers never
 * choose the database themselves.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes
{
    public class TodosOsPagamentoParcela : Repositorio<PagamentoParcela>, ITodosOsPagamentoParcela
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsPagamentoParcela(
            IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<PagamentoParcela> ObterPor(int pagamentoCodigo)
        {
            // ToList runs inside the callback, so the filtered query executes before the helper
            // returns; a payment code with no instalments gives an empty list.
            return Executar(_empresaLogada.CompanyDb, db => db.GetTable<PagamentoParcela>().Where(x => x.PagamentoCodigo == pagamentoCodigo).ToList());
        }

        public void Incluir(List<PagamentoParcela> pagamentoParcelas)
        {
            Incluir(_empresaLogada.CompanyDb, pagamentoParcelas.ToArray());
        }

        public void Remover(List<PagamentoParcela> pagamentoParcelas)
        {
            ExecutarComTabela<PagamentoParcela>(_empresaLogada.CompanyDb, tabela =>
            {
                // Rows are matched by Codigo only, so other fields of the given items are ignored,
                // and a code listed twice still removes just one row.
                tabela.Where(x => pagamentoParcelas.Select(p => p.Codigo).Contains(x.Codigo)).Delete();
                return null;
            });
        }

        public void Atualizar(List<PagamentoParcela> pagamentoParcelas)
        {
            Atualizar(_empresaLogada.CompanyDb, pagamentoParcelas.ToArray());
        }
    }
}
