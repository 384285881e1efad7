/*
 * Creates the cobrança-prefixed approval-line table, one row per user with a value limit and an
 * AdmAprovacaoCobrancaId, and drops it in Down. Codigo is the identity key, and its constraint
 * name is built from the table name.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190902163440, description: "Criação da tabela de [AdministracaoAprovacaoCobrancaLinha]")]
    public class _20190902163440_Criacao_Da_Tabela_De_Administracao_Aprovacao_Cobranca_Linha : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoAprovacaoCobrancaLinha");

        public override void Up()
        {
            // AdmAprovacaoCobrancaId is a plain nullable integer with no foreign key, so the
            // database accepts lines whose referenced row does not exist.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("Usuario").AsAnsiString(150).Nullable()
                .WithColumn("ValorLimite").AsDecimal().Nullable()
                .WithColumn("AdmAprovacaoCobrancaId").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
