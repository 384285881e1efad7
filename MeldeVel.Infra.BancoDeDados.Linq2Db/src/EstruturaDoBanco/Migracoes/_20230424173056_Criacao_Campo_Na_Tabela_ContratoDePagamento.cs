/*
 * Adds two nullable columns to the prefixed ContratoDePagamento table in one Alter.Table chain.
 * HabilitarWebHook is a boolean that defaults to false, and ApiWebHookVersao is an ANSI string of
 * up to 30 characters. Down drops both columns.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230424173056, "Criação do Campo [HabilitarWebHook, ApiWebHookVersao] na Tabela ContratoDePagamento")]
    public class _20230424173056_Criacao_Campo_Na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            ITiposDeConexaoComBancoDeDados tiposDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // The default is written per engine: the raw, unquoted false on HANA and 0 everywhere
            // else. Without RawSql the HANA default would be sent as a quoted string.
            object valorDefaut = tiposDeConexao.EhHana ? RawSql.Insert("false") : 0;
            Alter.Table(_nomeDaTabela)
                 .AddColumn("HabilitarWebHook").AsBoolean().WithDefaultValue(valorDefaut).Nullable()
                 .AddColumn("ApiWebHookVersao").AsAnsiString(30).Nullable();
        }

        public override void Down()
        {
            Delete.Column("HabilitarWebHook").FromTable(_nomeDaTabela);
            Delete.Column("ApiWebHookVersao").FromTable(_nomeDaTabela);
        }
    }
}
