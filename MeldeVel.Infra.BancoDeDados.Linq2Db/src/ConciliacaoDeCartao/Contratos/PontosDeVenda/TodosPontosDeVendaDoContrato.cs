/*
 * Manages the points of sale attached to card contracts in the logged company's database, in a
 * prefixed table whose identity Id is generated by the database. Lookups go by Id, by contract
 * code plus point-of-sale number, or by one or many contract codes. Batch include, update and
 * remove take lists that are converted to arrays. A second remove deletes every row of a contract
 * in one statement without loading the rows first.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.PontosDeVenda
{
    public class TodosPontosDeVendaDoContrato : Repositorio<PontosDeVendaDoContrato>, ITodosPontosDeVendaDoContrato
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabelaDePontosDeVendaDoContrato = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PontosDeVendaDoContrato");
        public TodosPontosDeVendaDoContrato(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // StatusEnum is excluded from the mapping, so it needs no column, and Id is the
            // generated key.
            fluentMappingBuilder.Entity<PontosDeVendaDoContrato>()
                .HasTableName(_nomeDaTabelaDePontosDeVendaDoContrato)
                .Ignore(p => p.StatusEnum)
                .Property(p => p.Id)
                    .IsPrimaryKey()
                    .IsIdentity();
        }
        public PontosDeVendaDoContrato ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, p => p.Id == id);
        }
        public PontosDeVendaDoContrato ObterPorCodigo(int codigoDoContrato, string numeroDoPv)
        {
            // Both the contract code and the point-of-sale number must match on the same row.
            return ObterSimplesPor(_empresaLogada.CompanyDb, p => p.CodigoDoContrato == codigoDoContrato && p.NumeroDoPv == numeroDoPv);
        }
        public List<PontosDeVendaDoContrato> ObterTodosPorContrato(int codigoDoContrato)
        {
            return ObterPor(_empresaLogada.CompanyDb, p => p.CodigoDoContrato == codigoDoContrato);
        }
        public List<PontosDeVendaDoContrato> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }
        public void Remover(List<PontosDeVendaDoContrato> pontosDeVenda)
        {
            Remover(_empresaLogada.CompanyDb, pontosDeVenda.ToArray());
        }

        public  void Incluir(List<PontosDeVendaDoContrato> pontosDeVenda)
        {
            Incluir(_empresaLogada.CompanyDb, pontosDeVenda.ToArray());
        }

        public void Atualizar(List<PontosDeVendaDoContrato> pontosDeVenda)
        {
            Atualizar(_empresaLogada.CompanyDb, pontosDeVenda.ToArray());
        }

        public void Remover(int codigoDoContrato)
        {
            // LinqToDB's table-level Delete turns the filter into a single DELETE statement, so
            // the rows are removed without being read. The lambda returns null only because the
            // helper expects a result value.
            this.ExecutarComBancoETabela(_empresaLogada.CompanyDb, (db, tabela) =>
            {
                tabela.Where(p=>p.CodigoDoContrato == codigoDoContrato).Delete();
                return null;
            });
        }

        public List<PontosDeVendaDoContrato> ObterTodosPorContrato(List<int> codigosDosContratos)
        {
            // One query with a membership filter on CodigoDoContrato covers every listed contract.
            return ObterPor(_empresaLogada.CompanyDb, p => codigosDosContratos.Contains(p.CodigoDoContrato));
        }
    }
}
