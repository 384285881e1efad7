/*
 * Lists the branch assignments of a user from table USR6 in the logged-in company's database.
 * DefinirExtrutura maps that table and its UserCode and BPLId columns onto FilialUsuario, which
 * the query in ObterPor depends on.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Filiais
{
    public class TodasFilialUsuario : Repositorio<FilialUsuario>, ITodasFilialUsuario
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "USR6";
        public TodasFilialUsuario(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<FilialUsuario>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.UsuarioCodigo).HasColumnName("UserCode")
                .Property(p => p.FilialCodigo).HasColumnName("BPLId");

        }

        public List<FilialUsuario> ObterPor(string usuarioCodigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterTabela<FilialUsuario>(db)
                .Where(x => x.UsuarioCodigo.ToUpper() == usuarioCodigo.ToUpper());
                return query.ToList();
            });
        }
    }
}
