/*
 * Adds two nullable columns to ExtratoProcessamentoLinha on Up, a boolean ErroNaConciliacao and a
 * string LogDoErro of up to 4000 characters, and drops both on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200713161501L, "Criação dos Campos [ErroNaConciliacaoAutomatica, LogDoErro] na Tabela ExtratoProcessamentoLinha")]
    public class _20200713161501_Criacao_de_Campo_na_Tabela_ExtratoProcessamentoLinha : Migration
    {
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");

        public override void Up()
        {
            Create.Column("ErroNaConciliacao").OnTable(_nomeDaTabela).AsBoolean().Nullable();
            // Text longer than 4000 characters does not fit this column, so whatever writes the
            // log has to stay within that length.
            Create.Column("LogDoErro").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        }

        public override void Down()
        {
            Delete.Column("ErroNaConciliacao").FromTable(_nomeDaTabela);
            Delete.Column("LogDoErro").FromTable(_nomeDaTabela);
        }
    }
}
