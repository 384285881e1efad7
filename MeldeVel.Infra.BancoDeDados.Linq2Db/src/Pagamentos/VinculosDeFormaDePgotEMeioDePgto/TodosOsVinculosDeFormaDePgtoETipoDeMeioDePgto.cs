/*
 * Repository that links a payment form (FormaDePagamento, a string) to a payment-means type, all
 * stored in a prefixed FormaDePagamentoPorMeioDePagamento table. Every call is passed on to the
 * base repository with the CompanyDb of the injected IEmpresaLogada. The enum-typed
 * TipoDoMeioPagamento is left out of the mapping, and its numeric form CodigoDoTipoDePagamento is
 * stored instead. Lookups by payment form and by means type each return a single link.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.VinculosDeFormaDePgotEMeioDePgto
{
    public class TodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto : Repositorio<VinculoDeFormaDePgtoEMeioDePgto>,
                                                                 ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto
    {
        private readonly IEmpresaLogada _empresaLogada;

        private readonly string _nomeDaTabelaDeVinculoDeFormaDePagamentoComMeioDePagamento =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FormaDePagamentoPorMeioDePagamento");

        public TodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
            => _empresaLogada = empresaLogada;

        /// <summary>
        /// CodigoDoTipoDePagamento is written to a column named TipoDoMeioPagamento, the name of
        /// the ignored enum property. Renaming either property changes what this mapping expects
        /// the column to be called.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<VinculoDeFormaDePgtoEMeioDePgto>()
                                .HasTableName(_nomeDaTabelaDeVinculoDeFormaDePagamentoComMeioDePagamento)
                                .Ignore(f => f.TipoDoMeioPagamento)
                                .Property(f => f.Codigo).HasColumnName(nameof(VinculoDeFormaDePgtoEMeioDePgto.Codigo)).IsPrimaryKey().IsIdentity()
                                .Property(f => f.FormaDePagamento).HasColumnName(nameof(VinculoDeFormaDePgtoEMeioDePgto.FormaDePagamento))
                                .Property(f => f.CodigoDoTipoDePagamento).HasColumnName(nameof(VinculoDeFormaDePgtoEMeioDePgto.TipoDoMeioPagamento))
                ;
        }

        /// <summary>
        /// Returns the base list as is, for the logged company's database.
        /// </summary>
        public List<VinculoDeFormaDePgtoEMeioDePgto> ObterTodos() => ObterTodos(_empresaLogada.CompanyDb);

        public void Incluir(VinculoDeFormaDePgtoEMeioDePgto formaDePgtoEMeioDeMeio)
            => Incluir(_empresaLogada.CompanyDb, formaDePgtoEMeioDeMeio);

        public void Remover(VinculoDeFormaDePgtoEMeioDePgto formaDePgtoEMeioDeMeio) =>
            Remover(_empresaLogada.CompanyDb, formaDePgtoEMeioDeMeio);

        /// <summary>
        /// Matches on the exact FormaDePagamento string and yields a single link even if several
        /// rows share that form.
        /// </summary>
        public VinculoDeFormaDePgtoEMeioDePgto ObterPor(string formaPgto)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, f => f.FormaDePagamento == formaPgto);
        }

        public void Atualizar(VinculoDeFormaDePgtoEMeioDePgto obj)
            => Atualizar(_empresaLogada.CompanyDb, obj);

        /// <summary>
        /// Translates the enum into its stored code with the helper below and then filters on the
        /// mapped code column.
        /// </summary>
        public VinculoDeFormaDePgtoEMeioDePgto ObterPorMeioDePgto(TiposDeMeioPagamento tipoDeMeioDePagamento)
            => ObterSimplesPor(_empresaLogada.CompanyDb, f =>
                f.CodigoDoTipoDePagamento == ObterCodigoDoTipoDeMeioDePagamento(tipoDeMeioDePagamento));

        /// <summary>
        /// Builds a throwaway entity, sets the enum on it and reads back CodigoDoTipoDePagamento,
        /// so the query uses the same code the entity produces when it is saved.
        /// </summary>
        private static int ObterCodigoDoTipoDeMeioDePagamento(TiposDeMeioPagamento tipoDeMeioDePagamento)
            => new VinculoDeFormaDePgtoEMeioDePgto { TipoDoMeioPagamento = tipoDeMeioDePagamento }
                .CodigoDoTipoDePagamento;
    }
}
