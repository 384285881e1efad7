/*
 * Creates the StatusDaDDA lookup table with an integer Codigo primary key and a Descricao text
 * column, then seeds one row per entry of _listaDeStatus; Down drops the table and its seeded rows
 * together.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(20160516192201)]
    public class _20160516192201_Criacao_Tabela_Status_Da_DDA: Migration
    {
        /// <summary>
        /// Each key becomes Codigo and each value Descricao, so 0 gives the row (0, "Não
        /// vinculado"); keys must stay unique because they fill the primary key.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<int, string> _listaDeStatus =
            new System.Collections.Generic.Dictionary<int, string>
            {
                {0,"Não vinculado"},
                {1,"Vinculado"}


            };

        private static readonly string TABELA_STATUS_DDA =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("StatusDaDDA");

        public override void Down()
        {
            Delete.Table(TABELA_STATUS_DDA);
        }

        public override void Up()
        {
            Create.Table(TABELA_STATUS_DDA)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + TABELA_STATUS_DDA + "_Codigo")
                .WithColumn("Descricao").AsString(100);

            foreach (var item in _listaDeStatus)
            {
                Insert.IntoTable(TABELA_STATUS_DDA)
                    .Row(new {Codigo = item.Key, Descricao = item.Value});
            }
        }
    }
}
