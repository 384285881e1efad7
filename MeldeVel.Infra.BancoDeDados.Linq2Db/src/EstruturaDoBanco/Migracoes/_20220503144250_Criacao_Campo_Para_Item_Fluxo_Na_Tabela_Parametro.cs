/*
 * Adds the nullable boolean column UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao
 * to Parametro, with a default literal chosen to suit the connected database. Down drops the
 * column again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 03/05/2022 - Criação do Campo [UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao] na Tabela Parametro
    /// </summary>
    [Migration(20220503144250, "Criação do Campo [UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao] na Tabela Parametro")]
    public class _20220503144250_Criacao_Campo_Para_Item_Fluxo_Na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // The connection-type service is resolved only to learn whether the target is HANA.
            var conexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // RawSql.Insert makes FluentMigrator emit the text false unquoted, which HANA boolean
            // columns need. Other databases get the number 0, so the default reads DEFAULT false
            // on HANA and DEFAULT 0 elsewhere.
            object padrao = (conexaoComBancoDeDados.EhHana) ? RawSql.Insert("false") : 0;

            Create.Column("UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao")
                .OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(padrao).Nullable();
        }

        public override void Down()
        {
            // Removes the column along with any values rows held in it.
            Delete.Column("UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao")
                .FromTable(_nomeDaTabela);
        }

    }
}
