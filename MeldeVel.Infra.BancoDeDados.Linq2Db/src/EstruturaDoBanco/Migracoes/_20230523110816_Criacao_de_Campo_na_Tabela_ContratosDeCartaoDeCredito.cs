/*
 * Adds six nullable columns to the prefixed ContratosDeCartaoDeCredito table. Five are strings of
 * length 100, CentroDeCustos through CentroDeCustos5, and the sixth is a boolean,
 * HabilitarCentrosDeCustos, that defaults to false. The literal used for that default depends on
 * the connection type resolved inside Up. Down drops all six columns.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230523110816, "Criação dos Campos [CentroDeCustos, CentroDeCustos2, CentroDeCustos3, CentroDeCustos4, CentroDeCustos5, HabilitarCentrosDeCustos] na Tabela ContratosDeCartaoDeCredito")]
    public class _20230523110816_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            ITiposDeConexaoComBancoDeDados tiposDeConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // Gives HANA the raw, unquoted false and every other engine 0, matching how each
            // engine writes the boolean default.
            object valorDefaut = tiposDeConexao.EhHana ? RawSql.Insert("false") : 0;

            // Each column is its own expression and they run in the order shown. The 100-character
            // limit applies to each of the five cost-center columns.
            Create.Column("CentroDeCustos").OnTable(_nomeDaTabela).AsString(100).Nullable();
            Create.Column("CentroDeCustos2").OnTable(_nomeDaTabela).AsString(100).Nullable();
            Create.Column("CentroDeCustos3").OnTable(_nomeDaTabela).AsString(100).Nullable();
            Create.Column("CentroDeCustos4").OnTable(_nomeDaTabela).AsString(100).Nullable();
            Create.Column("CentroDeCustos5").OnTable(_nomeDaTabela).AsString(100).Nullable();
            // Inserts that omit this column get false, but the column still accepts an explicit
            // null.
            Create.Column("HabilitarCentrosDeCustos").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(valorDefaut).Nullable();
        }

        public override void Down()
        {
            // Down removes the same six columns that Up creates.
            Delete.Column("CentroDeCustos").FromTable(_nomeDaTabela);
            Delete.Column("CentroDeCustos2").FromTable(_nomeDaTabela);
            Delete.Column("CentroDeCustos3").FromTable(_nomeDaTabela);
            Delete.Column("CentroDeCustos4").FromTable(_nomeDaTabela);
            Delete.Column("CentroDeCustos5").FromTable(_nomeDaTabela);
            Delete.Column("HabilitarCentrosDeCustos").FromTable(_nomeDaTabela);
        }
    }
}
