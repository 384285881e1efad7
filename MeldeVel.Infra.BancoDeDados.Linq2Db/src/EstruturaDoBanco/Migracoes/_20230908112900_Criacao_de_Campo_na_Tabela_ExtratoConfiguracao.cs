/*
 * Adds the nullable boolean column NaoImportarLoteDeExtratoDeFilialNaoCadastrada to the prefixed
 * ExtratoConfiguracao table and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230908112900, "Criacao de Campo [NaoImportarLoteDeExtratoDeFilialNaoCadastrada] na Tabela ExtratoConfiguracao")]
    public class _20230908112900_Criacao_de_Campo_na_Tabela_ExtratoConfiguracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");
        public override void Up()
        {
            // Nullable with no default, so existing configurations hold NULL rather than true or
            // false until it is set.
            Create.Column("NaoImportarLoteDeExtratoDeFilialNaoCadastrada")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Column("NaoImportarLoteDeExtratoDeFilialNaoCadastrada")
                  .FromTable(_nomeDaTabela)
                  ;
        }
    }
}
