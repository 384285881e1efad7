/*
 * On HANA only, replaces the Conteudo column of the Arquivo table with a column of the same name
 * typed as BLOB. Other databases run nothing.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 29/04/2022 - Alteração do Tipo do campo [Conteudo] na Tabela Arquivo
    /// </summary>
    [Migration(20220429141901, "Alteração do Tipo do campo [Conteudo] na Tabela Arquivo")]
    public class _20220429141901_Alteracao_Tamanho_Campo_Tabela_Arquivo : Migration
    {
        /// <summary>
        /// The table name comes from PrefixoDaCobranca, a different helper from the PrefixoDeTabela
        /// used by the other migrations here.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("Arquivo");

        public override void Up()
        {
            // The drop comes before the add, so every value held in Conteudo is discarded and the
            // new column starts empty.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Delete.Column("Conteudo")
                .FromTable(_nomeDaTabela);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Alter
                .Table(_nomeDaTabela)
                .AddColumn("Conteudo").AsCustom("BLOB");
        }

        public override void Down() {}
    }
}
