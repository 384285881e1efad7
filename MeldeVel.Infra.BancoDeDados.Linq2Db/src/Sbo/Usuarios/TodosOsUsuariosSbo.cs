/*
 * Reads SAP users from the OUSR table in the logged-in company's database. The SAP version sets
 * the mapping: version 10 or later also maps the FontSize column, while older versions leave
 * TamanhoDaFonte unmapped. Lookups by name, by numeric USERID and by USER_CODE return the first
 * match, or null when none is found. The selection-list ObterPor turns a field, a value and
 * optional conditions into a filter, and it can target another database.
 */
using LinqToDB;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Usuarios
{
    public class TodosOsUsuariosSbo : Repositorio<UsuarioSbo>, ITodosOsUsuariosSbo, ITodasListaDeSelecao<UsuarioSbo>
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodosSboVersion _todosSboVersion;
        /// <summary>
        /// The OUSR table name is used by both mapping branches and by the explicit TableName call
        /// in the selection-list query.
        /// </summary>
        private readonly string _nomeTabelaUsuarioSbo = "OUSR";

        public TodosOsUsuariosSbo(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, ITodosSboVersion todosSboVersion) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todosSboVersion = todosSboVersion;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // The version check decides the column set. Older versions have no FontSize mapping,
            // so a query against them never asks for that column.
            if (_todosSboVersion.EhSap10OuSuperior())
            {
                fluentMappingBuilder.Entity<UsuarioSbo>()
                                    .HasTableName(_nomeTabelaUsuarioSbo)
                                    .Ignore(c => c.Master)
                                    .Property(c => c.Codigo).HasColumnName("USERID").IsPrimaryKey()
                                    .Property(c => c.Nome).HasColumnName("U_NAME")
                                    .Property(c => c.UsuarioCodigo).HasColumnName("USER_CODE")
                                    .Property(c => c.SuperUsuario).HasColumnName("SUPERUSER")
                                    .Property(c => c.TamanhoDaFonte).HasColumnName("FontSize");
            }
            else
            {
                fluentMappingBuilder.Entity<UsuarioSbo>()
                                    .Ignore(c => c.TamanhoDaFonte)
                                    .Ignore(c => c.Master)
                                    .HasTableName(_nomeTabelaUsuarioSbo)
                                    .Property(c => c.Codigo).HasColumnName("USERID").IsPrimaryKey()
                                    .Property(c => c.Nome).HasColumnName("U_NAME")
                                    .Property(c => c.UsuarioCodigo).HasColumnName("USER_CODE")
                                    .Property(c => c.SuperUsuario).HasColumnName("SUPERUSER");
            }
        }

        /// <summary>
        /// There is no filter, so every OUSR row is loaded into memory.
        /// </summary>
        public List<UsuarioSbo> ObterTodos()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<UsuarioSbo>(db);
                
                return tabela.ToList();
            });
        }

        public UsuarioSbo ObterPor(string nome)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela(db);

                // When several users share a name, this returns whichever row the database yields
                // first. When none matches, it returns null.
                return tabela.FirstOrDefault(x=>x.Nome == nome);
            });
        }

        public UsuarioSbo ObterPor(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela(db);

                // Codigo maps to the primary key USERID, so at most one row can match.
                return tabela.FirstOrDefault(x => x.Codigo == codigo);
            });
        }

        public List<UsuarioSbo> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // When ObterExpressao returns null, no filter is applied and every user is returned.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            // A null bancoDeDados falls back to the logged-in company's database. For example,
            // passing a different company database name reads that company's OUSR instead.
            var banco = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(banco, db =>
            {
                var tabela = ObterTabela<UsuarioSbo>(db).TableName(_nomeTabelaUsuarioSbo);

                // Only these four fields are copied, so TamanhoDaFonte and Master stay unset in
                // these results even on SAP 10.
                var consulta = tabela.Select(usuarioSbo => new UsuarioSbo()
                {
                    Codigo = usuarioSbo.Codigo,
                    Nome = usuarioSbo.Nome,
                    UsuarioCodigo = usuarioSbo.UsuarioCodigo,
                    SuperUsuario = usuarioSbo.SuperUsuario
                });

                // The filter is applied after the projection, so it works on the projected
                // UsuarioSbo members.
                return expressao != null ? consulta.Where(expressao).ToList() : consulta.ToList();
            });
        }


        /// <summary>
        /// This matches the string USER_CODE, unlike ObterPor(int), which matches the numeric
        /// USERID.
        /// </summary>
        public UsuarioSbo ObterPorCodigo(string usuarioCodigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela(db);

                return tabela.FirstOrDefault(x => x.UsuarioCodigo == usuarioCodigo);
            });
        }
    }
}
