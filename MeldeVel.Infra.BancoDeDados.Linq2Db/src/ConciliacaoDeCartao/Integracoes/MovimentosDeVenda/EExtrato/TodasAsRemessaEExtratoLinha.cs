/*
 * Reads, deletes and inserts RemessaEExtratoLinha rows in the database of the logged company,
 * through the base repository helpers. Each operation selects rows by remittance id, and the
 * fluent mapping gives the entity its prefixed table name, skips ProdutoDescricao and makes Id an
 * identity primary key.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public class TodasAsRemessaEExtratoLinha : Repositorio<RemessaEExtratoLinha>, ITodasAsRemessaEExtratoLinha
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Computed once per instance from the entity type name.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(nameof(RemessaEExtratoLinha));

        public TodasAsRemessaEExtratoLinha(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Public entry so mapping setup can register this entity; it only forwards to the
        /// protected override.
        /// </summary>
        public void MapearExtrutura(FluentMappingBuilder fluentMapping)
        {
            DefinirExtrutura(fluentMapping);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<RemessaEExtratoLinha>()
                .HasTableName(_nomeDaTabela)
                .Ignore(p => p.ProdutoDescricao)
                .Property(p => p.Id).IsPrimaryKey().IsIdentity();
        }

        public List<RemessaEExtratoLinha> ObterPor(int remessaId)
        {
            return ObterPor(_empresaLogada.CompanyDb, s => s.RemessaId == remessaId);
        }

        public void Remover(int remessaId)
        {
            this.ExecutarComBancoETabela<RemessaEExtratoLinha>(_empresaLogada.CompanyDb, (db, table) =>
            {
                // Deletes every line of the remittance in one statement without loading them; the
                // callback still has to return a value, hence null.
                table.Where(x => x.RemessaId == remessaId).Delete();
                return null;
            });
        }

        public void Incluir(List<RemessaEExtratoLinha> remessasLinhas)
        {
            // The list is copied to an array for IncluirBook.
            IncluirBook(_empresaLogada.CompanyDb, remessasLinhas.ToArray());
        }
    }
}
