/*
 * Adds a nullable integer TransacaoId column to the prefixed TransferenciaParaClienteParcela table
 * and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230320074126, "Criação do Campo [TransacaoId] na Tabela TransferenciaParaClienteParcela")]
    public class _20230320074126_Criacao_De_Campo_Na_Tabela_TransferenciaParaClienteParcela : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaParaClienteParcela");

        public override void Up()
        {
            // The column is nullable and has no default, so existing rows hold null until a value
            // is written.
            Create.Column("TransacaoId").OnTable(this._nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("TransacaoId").FromTable(this._nomeDaTabela);
        }
    }
}
