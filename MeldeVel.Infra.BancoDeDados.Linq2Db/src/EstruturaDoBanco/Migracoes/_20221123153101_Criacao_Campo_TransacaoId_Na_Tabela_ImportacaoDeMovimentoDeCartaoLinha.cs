/*
 * Adds a nullable TransacaoId string column of length 100 to the card movement import line table.
 * Down removes that column again.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221123153101, "Criacao campo [TransacaoId] na Tabela ImportacaoDeMovimentoDeCartaoLinha")]
    public class _20221123153101_Criacao_Campo_TransacaoId_Na_Tabela_ImportacaoDeMovimentoDeCartaoLinha : Migration
    {

        #region Campos
        private readonly string _nomeDaTabla = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ImportacaoDeMovimentoDeCartaoLinha");
        #endregion
        #region Métodos
        public override void Up()
        {
            // The column is nullable and has no default, so rows already in the table get NULL.
            Create.Column("TransacaoId")
                  .OnTable(_nomeDaTabla)
                  .AsString(100)
                  .Nullable();
        }

        public override void Down()
        {
            Delete.Column("TransacaoId").FromTable(_nomeDaTabla);
        }
        #endregion

    }
}
