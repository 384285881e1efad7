/*
 * Maps the ODIM columns onto SboDimensao and offers a lookup by code and a full list. Both take
 * the database from the optional IEmpresaLocal.
 */
using System.Collections.Generic;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto
{
    /// <summary>
    /// Reads SAP's cost-accounting dimensions (ODIM) from the given company's database, or the
    /// logged company's when none is given.
    /// </summary>
    public class TodasAsSboDimensao : Repositorio<SboDimensao>, ITodasAsSboDimensao
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsSboDimensao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<SboDimensao>()
                .HasTableName("ODIM")
                .Ignore(p => p.EhAtivo)
                .Property(p => p.Codigo).HasColumnName("DimCode").IsPrimaryKey()
                .Property(p => p.Nome).HasColumnName("DimName")
                .Property(p => p.Ativo).HasColumnName("DimActive")
                .Property(p => p.Descricao).HasColumnName("DimDesc");
        }

        /// <summary>
        /// Falls back to the logged company's database when empresaLocal is null or its
        /// BancoDeDados is null.
        /// </summary>
        public SboDimensao ObterPor(int codigo, IEmpresaLocal empresaLocal = null) => ObterSimplesPor(empresaLocal?.BancoDeDados ?? _empresaLogada.CompanyDb, d => d.Codigo == codigo);

        /// <summary>
        /// Uses the same fallback and reads every dimension without a filter.
        /// </summary>
        public List<SboDimensao> ObterTodosPor(IEmpresaLocal empresaLocal = null) => ObterTodos(empresaLocal?.BancoDeDados ?? _empresaLogada.CompanyDb);
    }
}
