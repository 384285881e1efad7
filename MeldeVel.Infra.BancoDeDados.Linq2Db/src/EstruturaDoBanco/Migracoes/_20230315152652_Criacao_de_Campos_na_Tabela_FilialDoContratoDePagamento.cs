/*
 * Adds four nullable columns to the prefixed FilialDoContratoDePagamento table: a boolean
 * Transitoria that defaults to false, two 50-character account fields, and a 4000-character
 * ObservacaoLcm. Down drops the same four columns.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230315152652, "Criação dos Campos [Transitoria, ContaDebito, ContaCredito, ObservacaoLcm] na Tabela ContratoDePagamento")]
    public class _20230315152652_Criacao_de_Campos_na_Tabela_FilialDoContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FilialDoContratoDePagamento");

        public override void Up()
        {
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // HANA takes the raw literal false; other databases get 0, which is stored as false in
            // a boolean column.
            var padrao = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            // The column accepts null, so the default only supplies the value when an insert omits
            // the column.
            Create.Column("Transitoria").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(padrao);
            Create.Column("ContaDebito").OnTable(_nomeDaTabela).AsString(50).Nullable();
            Create.Column("ContaCredito").OnTable(_nomeDaTabela).AsString(50).Nullable();
            Create.Column("ObservacaoLcm").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        }

        public override void Down()
        {
            Delete.Column("Transitoria").FromTable(this._nomeDaTabela);
            Delete.Column("ContaDebito").FromTable(this._nomeDaTabela);
            Delete.Column("ContaCredito").FromTable(this._nomeDaTabela);
            Delete.Column("ObservacaoLcm").FromTable(this._nomeDaTabela);
        }
    }
}
