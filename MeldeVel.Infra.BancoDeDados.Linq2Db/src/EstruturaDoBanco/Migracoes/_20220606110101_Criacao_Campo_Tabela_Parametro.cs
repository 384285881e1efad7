/*
 * Adds the nullable boolean column PermitirInformarContaPagamentoDocumento to Parametro. Its
 * default is false on HANA and 0 on other databases.
 */
using FluentMigrator;

using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 06/06/2022 - Criação do Campo [PermitirInformarContaPagamentoDocumento] na Tabela Parametro
    /// </summary>
    [Migration(version: 20220606110101, description: "Criação do Campo [PermitirInformarContaPagamentoDocumento] na Tabela Parametro")]
    public class _20220606110101_Criacao_Campo_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        public override void Up()
        {
            // Only the EhHana flag of this service is read.
            var conexaoComBancoDeDados = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // HANA needs the unquoted literal false, which RawSql.Insert passes through as
            // written; other engines receive 0.
            object padrao = (conexaoComBancoDeDados.EhHana) ? RawSql.Insert("false") : 0;

            // Nullable is placed before WithDefaultValue here; both only set options on the same
            // column expression.
            Create.Column("PermitirInformarContaPagamentoDocumento")
                  .OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(padrao);
        }

        public override void Down()
        {
        }
    }
}
