/*
 * Adds a nullable TransacaoId string column of length 100 to the card movements table. Down drops
 * that column from the same prefixed table.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221123154001, "Criacao campo [TransacaoId] na Tabela MovimentosDeCartao")]
    public class _20221123154001_Criacao_Campo_TransacaoId_Na_Tabela_MovimentosDeCartao : Migration
    {                
        #region Campos
        private readonly string _nomeDaTabla = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MovimentosDeCartao");
        #endregion
        #region Métodos
        public override void Up()
        {
            // Existing rows receive NULL, since no default value is given.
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
