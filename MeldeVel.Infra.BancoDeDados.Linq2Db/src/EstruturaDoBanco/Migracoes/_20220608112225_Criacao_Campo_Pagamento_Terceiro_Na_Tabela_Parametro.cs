/*
 * Adds the nullable boolean column PermitirInformarPagamentoTerceiroDocumento to Parametro. Its
 * default literal is picked by database type: false on HANA, 0 elsewhere.
 */
using FluentMigrator;

using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 08/06/2022 - Criação do Campo [PermitirInformarPagamentoTerceiroDocumento] na Tabela Parametro
    /// </summary>
    [Migration(version: 20220608112225, "Criação do Campo [PermitirInformarPagamentoTerceiroDocumento] na Tabela Parametro")]
    public class _20220608112225_Criacao_Campo_Pagamento_Terceiro_Na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // The service is resolved just to check EhHana.
            var conexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // RawSql.Insert("false") is written into the DDL without quotes, as HANA booleans
            // require. Every other engine gets the integer 0 as the default.
            object padrao = (conexaoComBancoDeDados.EhHana) ? RawSql.Insert("false") : 0;

            // The column accepts null, and the default supplies a value for inserts that omit it.
            Create.Column("PermitirInformarPagamentoTerceiroDocumento")
                .OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(padrao);
        }

        public override void Down()
        {

        }
    }
}
