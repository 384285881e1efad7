/*
 * Repository for the links between bank payment forms and payment means, mapped with LinqToDB.
 * DefinirExtrutura maps the entity to its prefixed table and registers two-way int conversions for
 * its four enum columns. Every read goes through a base Repositorio method and passes the logged
 * company's CompanyDb. ObterPor with filters folds each filter's lambda into one expression and
 * hands it to the base query.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.FormaDePagamentoBancoComMeioDePagamento
{
    /// <summary>
    /// ObterSimplesPor, ObterPor and ObterTodos come from the generic Repositorio base, so this
    /// class adds only mapping and company selection.
    /// </summary>
    public class TodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento
    : Repositorio<VinculoDeFormaDePagamentoBancoComMeioDePagamento>,
      ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento
    {
        #region "CONSTRUTORES"
        /// <summary>
        /// Construtor para injeção do controle de transação.
        /// </summary>
        /// <param name="controleDeTransacao">Controle de transação</param>
        public TodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento
        (IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            // Each public read passes this object's CompanyDb to the base call.
            _empresaLogada = empresaLogada;
        }
        #endregion
        #region "OVERRIDES"
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Column names match the property names one to one, and Codigo is the only primary
            // key.
            fluentMappingBuilder.Entity<VinculoDeFormaDePagamentoBancoComMeioDePagamento>()
                                 .HasTableName(_nomeDaTabela)
                                  .Property(f => f.Codigo).HasColumnName("Codigo").IsPrimaryKey(-1)
                                  .Property(f => f.FormaDePagamentoBanco).HasColumnName("FormaDePagamentoBanco")
                                  .Property(f => f.MeioDePagamento).HasColumnName("MeioDePagamento")
                                  .Property(f => f.SegmentoDoBoleto).HasColumnName("SegmentoDoBoleto")
                                  .Property(f => f.TipoDeTransferencia).HasColumnName("TipoDeTransferencia");

            // Each enum gets a converter in both directions, int to enum for reads and enum to int
            // for writes, so the four enum columns hold plain integers. A stored integer with no
            // matching enum member still casts without error.
            fluentMappingBuilder.MappingSchema.SetConverter<int, TiposDeFormaDePagamentoBancoEnum>(tipoDeFormaDePagamentoInt => (TiposDeFormaDePagamentoBancoEnum)tipoDeFormaDePagamentoInt);
            fluentMappingBuilder.MappingSchema.SetConverter<TiposDeFormaDePagamentoBancoEnum, int>(tipoDeFormaDePagamento => (int)tipoDeFormaDePagamento);

            fluentMappingBuilder.MappingSchema.SetConverter<int, TipoSegmentoDeBoletoEnum>(segmentoDoBoletoInt => (TipoSegmentoDeBoletoEnum)segmentoDoBoletoInt);
            fluentMappingBuilder.MappingSchema.SetConverter<TipoSegmentoDeBoletoEnum, int>(segmentoDoBoleto => (int)segmentoDoBoleto);

            fluentMappingBuilder.MappingSchema.SetConverter<int, TiposDeMeioPagamento>(tiposDeMeioPagamentoInt => (TiposDeMeioPagamento)tiposDeMeioPagamentoInt);
            fluentMappingBuilder.MappingSchema.SetConverter<TiposDeMeioPagamento, int>(tiposDeMeioPagamento => (int)tiposDeMeioPagamento);

            fluentMappingBuilder.MappingSchema.SetConverter<int, TiposDeTransferenciaEnum>(tiposDeTransferenciaInt => (TiposDeTransferenciaEnum)tiposDeTransferenciaInt);
            fluentMappingBuilder.MappingSchema.SetConverter<TiposDeTransferenciaEnum, int>(tiposDeTransferencia => (int)tiposDeTransferencia); 
        }
        #endregion
        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém o vínculo a partir do código.
        /// </summary>
        /// <param name="codigo">Código do vínculo.</param>
        /// <returns>Vínculo obtido.</returns>
        public VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterPor(int codigo)
        {  
            return ObterSimplesPor(_empresaLogada.CompanyDb, f => f.Codigo == codigo);
        }

        /// <summary>
        /// Obtém o vínculo a partir de um ou mais filtros.
        /// </summary>
        /// <param name="filtros">Filtros.</param>
        /// <returns>Vínculos obtidos.</returns>
        public IEnumerable<VinculoDeFormaDePagamentoBancoComMeioDePagamento> ObterPor(params IFiltroFormaDePagamentoBancoComMeioDePagamento[] filtros)
        {
            // Example: a filter by payment form plus a filter by transfer type become one lambda
            // requiring both values, joined through CombinarComAClausulaAnd.
            Expression<System.Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> expressaoDeFiltro = MontaExpressaoDeFiltroParaDda(filtros);

            // With no filters passed, the expression is null and reaches the base ObterPor
            // unchanged.
            return base.ObterPor(_empresaLogada.CompanyDb, expressaoDeFiltro);
        }
        /// <summary>
        /// Monta "Where" dos filtros.
        /// </summary>
        /// <param name="filtros">Filtros.</param>
        /// <returns>Expressão.</returns>
        private static Expression<System.Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> MontaExpressaoDeFiltroParaDda(IEnumerable<IFiltroFormaDePagamentoBancoComMeioDePagamento> filtros)
        {
            Expression<System.Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> expressaoDeFiltro = null;

            // Filters are applied in array order, each appended to the expression built so far.
            foreach (IFiltroFormaDePagamentoBancoComMeioDePagamento filtro in filtros)
            {
                // Because of this cast, every filter must derive from the abstract
                // FiltroFormaDePagamentoBancoComMeioDePagamento, and an object that only
                // implements the interface throws InvalidCastException here.
                Expression<System.Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> expressao = ((FiltroFormaDePagamentoBancoComMeioDePagamento)filtro).ObterExpressaoLambdaParaFiltro();
                // A null lambda adds no condition, and the first non-null one becomes the seed
                // rather than being combined with null.
                if (expressao != null)
                    expressaoDeFiltro = expressaoDeFiltro != null ? expressaoDeFiltro.CombinarComAClausulaAnd(expressao) : expressao;
            }

            // Null when the sequence is empty or every filter returned null.
            return expressaoDeFiltro;
        }
        /// <summary>
        /// Obtém todos os vínculos.
        /// </summary>
        /// <returns>Todos os vínculos.</returns>
        public IEnumerable<VinculoDeFormaDePagamentoBancoComMeioDePagamento> Todos()
        {           
            return ObterTodos(_empresaLogada.CompanyDb);
        }
        #endregion
        #region "CAMPOS PRIVADOS"
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Field initializers run before the base constructor, so this name is already set even if
        /// DefinirExtrutura runs during base construction, while _empresaLogada, assigned in the
        /// constructor body, would not be.
        /// </summary>
        private readonly string _nomeDaTabela = "VinculoDeFormaDePagamentoBancoComMeioDePagamento".PrefixoDeTabela();
        #endregion
    }
}
