/*
 * Adds the boolean column EstornarTarifaNoAjusteDebito to ConsolidadorDeCartao by the same steps
 * as migration 20220822091501 on that table. The default is false or 0 depending on the database,
 * and Down drops the column.
 */
using FluentMigrator;

using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 10/10/2022 - Criação do Campo [EstornarTarifaNoAjusteDebito] na tabela ConsolidadorDeCartao
    /// </summary>
    [Migration(20221010103401, "Criação do Campo [EstornarTarifaNoAjusteDebito] na tabela ConsolidadorDeCartao")]
    public class _20221010103401_Criacao_Campo_Na_Tabela_ConsolidadorDeCartao : Migration
    {
        private readonly string _nomeDaTabelaConsilidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        public override void Up()
        {
            var conexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // HANA receives the literal false unquoted through RawSql.Insert; other engines
            // receive 0.
            object padrao = (conexaoComBancoDeDados.EhHana) ? RawSql.Insert("false") : 0;

            // Nullable() is absent, so the column is created NOT NULL, and existing consolidator
            // rows take the default when it is added.
            Create.Column("EstornarTarifaNoAjusteDebito")
                  .OnTable(_nomeDaTabelaConsilidadorDeCartao).AsBoolean().WithDefaultValue(padrao);
        }

        public override void Down()
        {
            Delete.Column("EstornarTarifaNoAjusteDebito").FromTable(_nomeDaTabelaConsilidadorDeCartao);
        }

    }
}
