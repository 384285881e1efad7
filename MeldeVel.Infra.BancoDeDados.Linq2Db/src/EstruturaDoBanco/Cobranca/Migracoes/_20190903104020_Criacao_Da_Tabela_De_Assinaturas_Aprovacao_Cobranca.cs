/*
 * Creates the cobrança-prefixed table that records approval signatures: the user, a signature
 * count, the signing time and a document reference. Down drops the table along with its rows.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190903104020, description: "Criação da tabela de [AssinaturasAprovacaoCobranca]")]
    public class _20190903104020_Criacao_Da_Tabela_De_Assinaturas_Aprovacao_Cobranca : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AssinaturasAprovacaoCobranca");

        public override void Up()
        {
            // DocumentoId is stored here as non-Unicode text of up to 250 characters rather than
            // as an integer. Matching it against the integer DocumentoId columns therefore needs a
            // conversion.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("Usuario").AsAnsiString(150).Nullable()
                .WithColumn("QuantidadeAssinaturas").AsInt32().Nullable()
                .WithColumn("DataAssinatura").AsDateTime().Nullable()
                .WithColumn("DocumentoId").AsAnsiString(250).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
