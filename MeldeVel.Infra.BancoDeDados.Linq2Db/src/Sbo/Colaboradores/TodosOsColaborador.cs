/*
 * Reads Colaborador rows from the logged company's CompanyDb. ObterPor returns the first row whose
 * UsuarioCodigo matches, or the default when none does. ObterTodos returns all rows. Neither
 * method takes a database name, and this class adds no fluent mapping of its own.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Colaboradores;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Colaboradores
{
    public class TodosOsColaborador : Repositorio<Colaborador>, ITodosOsColaborador
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsColaborador(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// The body is empty, so no table or column names are set here for Colaborador.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// No ordering is applied, so if several rows share a UsuarioCodigo, which one comes back
        /// is not fixed.
        /// </summary>
        public Colaborador ObterPor(int usuarioCodigo)
        {
            return Executar(_empresaLogada.CompanyDb,
                            (db) => ObterTabela(db).FirstOrDefault(x => x.UsuarioCodigo == usuarioCodigo));
        }

        public List<Colaborador> ObterTodos()
        {
            return Executar(_empresaLogada.CompanyDb,
                            (db) => ObterTabela(db).ToList());
        }
    }
}
