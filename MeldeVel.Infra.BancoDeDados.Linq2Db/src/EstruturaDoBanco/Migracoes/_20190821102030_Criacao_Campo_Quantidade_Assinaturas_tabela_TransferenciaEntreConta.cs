/*
 * Adds a nullable integer column QuantidadeAssinaturas to the prefixed TransferenciaEntreConta
 * table, skipping it when already present; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190821102030, "Criacao campo [QuantidadeAssinaturas] Tabela TransferenciaEntreConta")]
    public class _20190821102030_Criacao_Campo_Quantidade_Assinaturas_tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaEntreConta");

        public override void Up()
        {
            // The schema is checked when Up runs, so a database that already has the column passes
            // without error and keeps its existing definition.
            if (!Schema.Table(_nomeDaTabela).Column("QuantidadeAssinaturas").Exists())
                Alter
                    .Table(_nomeDaTabela)
                    .AddColumn("QuantidadeAssinaturas")
                    .AsInt32()
                    .Nullable();
        }

        public override void Down()
        {
            // Down has no existence check, so it expects the column to be present.
            Delete.Column("QuantidadeAssinaturas").FromTable(_nomeDaTabela);
        }
    }
}
