/*
 * FluentMigrator migration that drops the DDA table when applied; rolling it back leaves the
 * schema unchanged.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160720165730, "Exclusão da Tabela de DDA ")]
    public class _20160720165730_Exclusao_Da_Tabela_DDA : Migration
    {
        /// <summary>
        /// The name passes through PrefixoDeTabela, so it matches the prefixed table.
        /// </summary>
        private static readonly string TABELA_DE_DDA = PrefixoDeTabela("DDA");


        public override void Up()
        {
            Delete.Table(TABELA_DE_DDA);
        }

        /// <summary>
        /// Rolling back neither recreates the table nor restores its data.
        /// </summary>
        public override void Down()
        {
        }

    }
}
