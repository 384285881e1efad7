/*
 * Adds a nullable integer GrupoParceiro column to the Pagamento table, and Down drops it.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231017103800, "Criação de Coluna GrupoParceiro na Tabela de Pagamento")]
    public class _20231017103800_Criacao_Campo_Tabela_De_Pagamento : Migration
    {
        /// <summary>
        /// This field holds the table name derived from Pagamento and is used by both Up and Down.
        /// </summary>
        private readonly string _nomeDaTabelaParametro = PrefixoDeTabela(nameof(Pagamento));

        public override void Up()
        {
            Create.Column("GrupoParceiro").OnTable(_nomeDaTabelaParametro).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("GrupoParceiro").FromTable(_nomeDaTabelaParametro);
        }
    }
}
