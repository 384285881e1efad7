/*
 * Adds the flag ConsiderarDescontoCondicaoPagamento to the Parametro table and drops it again in
 * Down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210315172530, "Criação do Campo [ConsiderarDescontoCondicaoPagamento] na tabela Parametro")]
    public class _20210315172530_Criacao_de_Campo_na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("Parametro");

        public override void Up()
        {
            var tipoDeConexaoComBanco = DefaultKernelBaseForDb.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);
            // HANA takes the unquoted keyword false; other engines take the integer 0.
            var valorBooleanoFalso = tipoDeConexaoComBanco.EhHana ? RawSql.Insert("false") : (object)0;

            // Because the column is nullable and has a default, inserts that omit it get false,
            // while an explicit NULL is still accepted.
            Create.Column("ConsiderarDescontoCondicaoPagamento").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(valorBooleanoFalso);
        }

        public override void Down()
        {
            Delete.Column("ConsiderarDescontoCondicaoPagamento").FromTable(_nomeDaTabela);
        }
    }
}
