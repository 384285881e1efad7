/*
 * Adds the nullable integer column CodigoContaAPagar to ExtratoProcessamentoLinha, and drops it on
 * Down.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 07/10/2022 - Criação do Campo [CodigoContaAPagar] na Tabela ExtratoProcessamentoLinha
    /// </summary>
    [Migration(20221007083509, "Criação do Campo [CodigoContaAPagar] na Tabela ExtratoProcessamentoLinha")]
    public class _20221007083509_Criacao_de_Campo_na_Tabela_ExtratoProcessamentoLinha : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");

        public override void Up()
        {
            // Nullable with no default, so lines already processed hold null in this column.
            Create.Column("CodigoContaAPagar")
              .OnTable(_nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            // Dropping the column discards any codes stored in it.
            Delete.Column("CodigoContaAPagar")
                  .FromTable(_nomeDaTabela);
        }
    }
}
