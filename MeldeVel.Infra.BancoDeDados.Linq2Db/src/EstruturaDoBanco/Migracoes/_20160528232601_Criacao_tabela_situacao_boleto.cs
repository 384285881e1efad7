/*
 * Creates the BoletoSituacao lookup table keyed by Id and inserts the five entries of _situacoes,
 * with Ids 1 through 5; Down drops the table along with its rows.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160528232601, "Situação boleto")]
    public class _20160528232601_Criacao_tabela_situacao_boleto : Migration
    {
        /// <summary>
        /// Internal and static, so other code in this assembly can read the prefixed table name
        /// without an instance of this migration.
        /// </summary>
        internal static readonly string TabelaDeBoletoSituacao = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoSituacao");

        private readonly System.Collections.Generic.Dictionary<int, string> _situacoes = 
            new System.Collections.Generic.Dictionary<int, string>
            {
                {1,"Gerado"},
                {2,"Remessa"},
                {3,"Agendado"},
                {4,"Rejeitado"},
                {5,"Liquidado"},
            };

        public override void Down()
        {
            Delete.Table(TabelaDeBoletoSituacao);
        }

        public override void Up()
        {
            Create.Table(TabelaDeBoletoSituacao)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + TabelaDeBoletoSituacao + "_Id")
                .WithColumn("Descricao").AsString(100);

            // Each pair becomes one insert, so 4 yields a row with Id 4 and Descricao "Rejeitado".
            foreach (var item in _situacoes)
            {
                Insert.IntoTable(TabelaDeBoletoSituacao)
                    .Row(new { Id = item.Key, Descricao = item.Value });
            }
        }
    }
}
