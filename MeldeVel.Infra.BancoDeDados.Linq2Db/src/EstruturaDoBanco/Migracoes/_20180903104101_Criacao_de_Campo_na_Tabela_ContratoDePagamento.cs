/*
 * Adds the nullable boolean column NaoBloquearBoletoVencido to the ContratoDePagamento table and
 * drops it in Down. The column's default is false, and the way that default is written into the
 * DDL depends on the connection type.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180903104101, "Criação do Campo [NaoBloquearBoletoVencido] na Tabela ContratoDePagamento")]
    public class _20180903104101_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // HANA gets false through RawSql, so the keyword goes into the SQL unquoted. Any other
            // connection gets the plain number 0, which FluentMigrator formats as an ordinary
            // value.
            var valorPadraoDoCampo = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("NaoBloquearBoletoVencido").OnTable(_nomeDaTabela).AsBoolean().Nullable().WithDefaultValue(valorPadraoDoCampo);
        }

        public override void Down()
        {
            Delete.Column("NaoBloquearBoletoVencido").FromTable(_nomeDaTabela);
        }
    }
}
