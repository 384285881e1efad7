/*
 * Adds a nullable DataArquivoRetorno date-time column to the prefixed CustodiaDeChequeRetorno
 * table on Up, and removes it on Down.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using System;

using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221222154833, "Criação de campos [DataArquivoRetorno] na tabela CustodiaDeCheque")]
    public class _20221222154833_Criacao__De_Campos_Na_Tabela_De_CustodiaDeChequeRetorno : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("CustodiaDeChequeRetorno");

        public override void Up()
        {
            // Because the column is nullable, existing rows take it without a value and need no
            // default.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DataArquivoRetorno").AsDateTime().Nullable();
        }

        public override void Down()
        {
            Delete.Column("DataArquivoRetorno").FromTable(_nomeDaTabela);
        }
    }
}
