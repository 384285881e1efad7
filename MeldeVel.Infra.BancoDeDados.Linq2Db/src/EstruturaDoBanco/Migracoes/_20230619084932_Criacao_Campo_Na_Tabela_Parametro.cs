/*
 * Adds the nullable boolean column ConsiderarValorMoedaDocumento to the prefixed Parametro table,
 * and drops it again on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230619084932, "Criação do campo [ConsiderarValorMoedaDocumento] Tabela [Parametro] Modulo De Pagamentos")]
    public class _20230619084932_Criacao_Campo_Na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        public override void Up()
        {
            // Nullable, so existing Parametro rows get NULL instead of needing a default value.
            Create.Column("ConsiderarValorMoedaDocumento")
                  .OnTable(_nomeDaTabelaParametro)
                  .AsBoolean()
                  .Nullable()
                  ;
        }

        public override void Down()
        {
            // Dropping the column discards any values stored in it.
            Delete.Column("ConsiderarValorMoedaDocumento")
                  .FromTable(_nomeDaTabelaParametro)
                  ;
        }
    }
}
