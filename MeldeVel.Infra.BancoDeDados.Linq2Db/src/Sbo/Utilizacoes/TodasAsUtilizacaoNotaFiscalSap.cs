/*
 * Reads the OUSG table, mapping its ID and Usage columns onto Codigo and Descricao of
 * UtilizacaoNotaFiscalSap. ObterTodas queries the database of the given EmpresaLocal and falls
 * back to the logged-in company's CompanyDb when none is given.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Utilizacoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Utilizacoes
{
    public class TodasAsUtilizacaoNotaFiscalSap : Repositorio<UtilizacaoNotaFiscalSap>, ITodasAsUtilizacaoNotaFiscalSap
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "OUSG";

        public TodasAsUtilizacaoNotaFiscalSap(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<UtilizacaoNotaFiscalSap>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo).HasColumnName("ID")
                .Property(c => c.Descricao).HasColumnName("Usage");
        }

        public List<UtilizacaoNotaFiscalSap> ObterTodas(EmpresaLocal empresaLocal = null)
        {
            // The null second argument passes no predicate to the base ObterPor, so the call
            // narrows only by which company database is chosen.
            return ObterPor(empresaLocal?.BancoDeDados ?? _empresaLogada.CompanyDb, null);
        }
    }
}
