/*
 * Sets TipoDeComunicacao to '2' on the card consolidator row whose Codigo is '022'. The same
 * UPDATE text is run on SQL Server and on HANA.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221118163001, "ajuste no valor do campo de tipo de comunicação de web service SOAP para web service REST")]
    public class _20221118163001_Alteracao_do_Valor_do_Campo_TipoDeComunicacao_Da_Api_PagSeguro : Migration
    {
        #region Campos
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        #endregion
        
        #region Métodos

        public override void Up()
        {
            // The identifiers are in double quotes, which HANA accepts, as does SQL Server with
            // QUOTED_IDENTIFIER on. This lets one string serve both providers.
            var sql = "UPDATE \"" + _nomeDaTabela + "\" SET \"TipoDeComunicacao\" = '2' WHERE \"Codigo\" = '022'";
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                 .Execute
                 .Sql(sql);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                 .Execute
                 .Sql(sql);
        }

        public override void Down()
        {

        }

        #endregion
    }
}
