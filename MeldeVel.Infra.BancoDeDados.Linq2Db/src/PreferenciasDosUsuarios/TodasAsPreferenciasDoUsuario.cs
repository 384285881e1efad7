/*
 * Repository for user preferences. Every insert, update and lookup goes to the base Repositorio
 * methods, with the CompanyDb of the logged-in company as the target database.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.PreferenciasDosUsuarios;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.PreferenciasDosUsuarios
{
    public class TodasAsPreferenciasDoUsuario : Repositorio<PreferenciasDoUsuario>, ITodasAsPreferenciasDoUsuario
    {
        /// <summary>
        /// Supplies CompanyDb, which is read on each call and not stored at construction.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsPreferenciasDoUsuario(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Registers no fluent mapping rules for this entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        { 
        }

        public void Incluir(PreferenciasDoUsuario preferenciasDoUsuario)
        {
            Incluir(_empresaLogada.CompanyDb, preferenciasDoUsuario);
        }

        public void Atualizar(PreferenciasDoUsuario preferenciasDoUsuario)
        {
            Atualizar(_empresaLogada.CompanyDb, preferenciasDoUsuario);
        }

        /// <summary>
        /// Looks up the preference record whose NomeDoUsuario equals the given name, searching only
        /// in the logged-in company's database.
        /// </summary>
        public PreferenciasDoUsuario ObterPreferencia(string nomeDoUsuario)
        { 
            return ObterSimplesPor(_empresaLogada.CompanyDb, s=> s.NomeDoUsuario == nomeDoUsuario); 
        }
    }


}
