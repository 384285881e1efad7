/*
 * Creates the cobrança-prefixed approval-settings table and drops it in Down. Each row holds a
 * company, a validity date and a signature count. Codigo is an identity column under a primary-key
 * constraint named from the table.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190902162930, description: "Criação da tabela [AdministracaoAprovacaoCobranca]")]
    public class _20190902162930_Criacao_Da_Tabela_De_Administracao_Aprovacao_Cobranca : Migration
    {
        /// <summary>
        /// This field is public, but Up and Down both read it, so the table they act on is always
        /// the same one.
        /// </summary>
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoAprovacaoCobranca");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("EmpresaId").AsInt32().Nullable()
                .WithColumn("DataVigencia").AsDateTime().Nullable()
                .WithColumn("QuantidadeAssinaturas").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
