/*
 * Runs a single UPDATE on the prefixed ContratosDeCartaoDeCredito table. Rows whose FilialId is -1
 * get both FilialId and MatrizId set to 0. Down performs no change.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230606132600, "Atualização dos Campos [FilialId,MatrizId ] na Tebela [ContratosDeCartaoDeCredito] ")]
    public class _20230606132600_Atualizacao_Campos_na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");
        /// <summary>
        /// -1 marks the rows to rewrite and 0 is the value written. Both are interpolated straight
        /// into the SQL text.
        /// </summary>
        private const int _filial_remover = -1;
        private const int _sem_Filial = 0;

        public override void Up()
        {
            // For example, a row with FilialId -1 and MatrizId 7 ends with both set to 0. Rows
            // with any other FilialId, including 0, are untouched. The identifiers are
            // double-quoted so the statement can be written once for every engine.
            string sqlParaAtualizar = $"Update \"{_nomeDaTabela}\" Set \"FilialId\" = {_sem_Filial}, \"MatrizId\" = {_sem_Filial} Where \"FilialId\" = {_filial_remover}";

            Execute.Sql(sqlParaAtualizar);
        }

        public override void Down()
        {
            //Não é possivel recuperar os dados
        }
    }
}
