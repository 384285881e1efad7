/*
 * Adds the nullable boolean column VinculadoRemConcilacao to the AdministracaoDeCreditoRetorno
 * table under version 20240220130601 and drops it on rollback. Up and Down both use the table name
 * computed once in the field.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240220130601, "Criação do campo [VinculadoRemConcilacao] na tabela AdministracaoDeCreditoRetorno")]
    public class _20240220130601_Criacao_De_Campo_Na_Tabela_De_AdministracaoDeCreditoRetorno : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRetorno");

        public override void Up()
        {
            // The column is nullable, so existing rows need no default and read NULL after the
            // migration.
            Create.Column("VinculadoRemConcilacao")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("VinculadoRemConcilacao").FromTable(_nomeDaTabela);
        }

    }
}
