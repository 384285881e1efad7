/*
 * Adds a nullable boolean column, PermitirRiscoSacado, to the boleto complement table. Its default
 * is false, written as a raw literal on HANA and as 0 on other databases. Down removes the column.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221213111445, "Criação do Campo [PermitirRiscoSacado] na Tabela BoletoComplemento")]
    public class _20221213111445_Criacao_Campo_Na_Tabela_BoletoComplemento : Migration
    {

        #region Campos
        private readonly string _nomeDaTabela    = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
        #endregion

        #region Métodos
        public override void Up()
        {
            // The connection type must be known before the column is built, since the default
            // literal depends on it.
            var tipoConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // With EhHana true the default is RawSql false. With EhHana false it is the number 0,
            // boxed to object so the two branches agree.
            var valorPadrao = tipoConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("PermitirRiscoSacado")
                  .OnTable(_nomeDaTabela)
                  .AsBoolean()
                  .WithDefaultValue(valorPadrao)
                  .Nullable();
        }

        public override void Down()
        {
            Delete.Column("PermitirRiscoSacado").FromTable(_nomeDaTabela);
        }

        #endregion
    }
    
}
