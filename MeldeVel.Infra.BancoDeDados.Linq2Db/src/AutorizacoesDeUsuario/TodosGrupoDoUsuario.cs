/*
 * Looks up a user's group in table USR7 through the company database held by
 * _empresaDoSapConectada. The mapping sets UserId as the only primary key and maps GroupId, so the
 * repository treats each user as having one group row, fetched by ObterPor.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario
{
    public class TodosGrupoDoUsuario : Repositorio<GrupoDoUsuario>, ITodosGrupoDoUsuario
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodosGrupoDoUsuario(IControleDeTransacao controleDeTransacao,
                                   IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<GrupoDoUsuario>()
                    .HasTableName("USR7")

                    .Property(p => p.UsuarioId)
                    .HasColumnName("UserId")
                    .IsPrimaryKey()
                    .Property(p => p.GrupoId)
                    .HasColumnName("GroupId");
        }



        /// <summary>
        /// Matches on the mapped key column alone, returning a single entity rather than a list.
        /// </summary>
        public GrupoDoUsuario ObterPor(int usuarioId)
        {
            return ObterSimplesPor(_empresaDoSapConectada.CompanyDb, p => p.UsuarioId == usuarioId);
        }
    }
}
