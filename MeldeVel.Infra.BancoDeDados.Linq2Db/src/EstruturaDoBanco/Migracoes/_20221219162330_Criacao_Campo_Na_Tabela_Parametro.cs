/*
 * Adds a nullable boolean column, NaoUtilizarFuncionalidadeBoletosSap, to the prefixed Parametro
 * table on Up and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221219162330, "Criação do campo [NaoUtilizarFuncionalidadeBoletosSap] Tabela [Parametro] Modulo De Pagamentos")]
    public class _20221219162330_Criacao_Campo_Na_Tabela_Parametro : Migration
    {
        readonly private string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // No default is set, so existing Parametro rows hold null for this flag rather than
            // true or false.
            Create.Column("NaoUtilizarFuncionalidadeBoletosSap").OnTable(_nomeDaTabelaParametro).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("NaoUtilizarFuncionalidadeBoletosSap").FromTable(_nomeDaTabelaParametro);
        }
    }
}
