/*
 * Adds the nullable boolean column NaoBloquearCodigoBarrasSegmentoGoverno to ContratoDePagamento
 * with a default of true, writing that default in a form each database accepts.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180516090602, "Criacao de Campo na Tabela ContratoDePagamento")]
    public class _20180516090602_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        public override void Up()
        {
            // The connection type is read at run time because the literal differs: on HANA
            // RawSql.Insert("true") is written into the DDL verbatim, elsewhere the integer 1 is
            // the default; the object cast gives both branches a common type.
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            var defalutValue = tiposDeConexaoComBancoDeDados.EhHana ? FluentMigrator.RawSql.Insert("true") : (object)1;

            Create
                .Column("NaoBloquearCodigoBarrasSegmentoGoverno")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .Nullable()
                .WithDefaultValue(defalutValue);
        }

        public override void Down()
        {
            Delete
                .Column("NaoBloquearCodigoBarrasSegmentoGoverno")
                .FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// Nome da Tabela ContratoDePagamento
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
    }
}
