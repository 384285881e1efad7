/*
 * Reads company rows from the SRGC table of the shared common database, with columns mapped onto
 * SboEmpresa. The database name depends on the connection type: HANA uses "SBOCOMMON" and other
 * connections use "SBO-COMMON". ObterTodas returns only the logged-in company's row in a cloud
 * environment and every row otherwise. The search overload instead filters with a predicate built
 * by the inherited ObterExpressao.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Empresas;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Empresas
{
    public class TodasAsSboEmpresa : Repositorio<SboEmpresa>, ITodasAsSboEmpresa, ITodasListaDeSelecao<SboEmpresa>
    {
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly ITipoDeAmbiente _tipoDeAmbiente;

        public TodasAsSboEmpresa(IControleDeTransacao controleDeTransacao
            , IEmpresaLocalLogada empresaLocalLogada
            , ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados
            , ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _empresaLocalLogada = empresaLocalLogada;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _tipoDeAmbiente = tipoDeAmbiente;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Table and column names must match the common database exactly; any property not
            // listed here keeps its default mapping.
            fluentMappingBuilder.Entity<SboEmpresa>()
                .HasTableName("SRGC")
                .Property(p => p.BancoDeDados).HasColumnName("dbName")
                .Property(p => p.NomeDaEmpresa).HasColumnName("cmpName")
                .Property(p => p.Versao).HasColumnName("versStr");
        }

        public List<SboEmpresa> ObterTodas()
        {
            var bancoDeDados = _tiposDeConexaoComBancoDeDados.IsHana() ? "SBOCOMMON" : "SBO-COMMON";
            // When AmbienteCloud is false the right-hand clause is true for every row, so all
            // companies are returned. In cloud only the row whose dbName equals the logged-in
            // company's database matches, so a tenant never sees other companies.
            return ObterPor(bancoDeDados, p => p.BancoDeDados == _empresaLocalLogada.BancoDeDados || (_tipoDeAmbiente.AmbienteCloud == false));
        }

        public List<SboEmpresa> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // The common database name is chosen here the same way as in ObterTodas, so both
            // methods read the same SRGC table.
            var bancoDeDados1 = _tiposDeConexaoComBancoDeDados.IsHana() ? "SBOCOMMON" : "SBO-COMMON";
            Expression<System.Func<SboEmpresa, bool>> expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            return ObterPor(bancoDeDados1, expressao);
        }
    }
}
