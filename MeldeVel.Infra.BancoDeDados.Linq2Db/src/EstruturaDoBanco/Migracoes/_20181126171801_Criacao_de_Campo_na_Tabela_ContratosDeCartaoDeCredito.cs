/*
 * Adds five nullable columns to ContratosDeCartaoDeCredito. Two are boolean and default to false,
 * using an engine-specific literal. The other three are an account text column and two integer
 * identifiers. Down drops all five columns in the same order that Up creates them.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181126171801L, "Criacao de Campo na Tabela ContratosDeCartaoDeCredito")]
    public class _20181126171801_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        public override void Up()
        {
            // The connection-type service is resolved once and used only to choose the false
            // literal.
            var _tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // The single default object is shared by both boolean columns. On HANA it is RawSql
            // false; on other engines it is 0.
            var _defaultValueForFalse = _tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("GerarComprovanteCartao")
                       .OnTable(_nomeDaTabela)
                       .AsBoolean()
                       .Nullable()
                       .WithDefaultValue(_defaultValueForFalse);

            // This column uses the same default value as GerarComprovanteCartao.
            Create.Column("UsarProjetoDoEquipamento")
                        .OnTable(_nomeDaTabela)
                        .AsBoolean()
                        .Nullable()
                        .WithDefaultValue(_defaultValueForFalse);

            // The account code is stored as text of up to 30 characters, with no default.
            Create.Column("ContaContabilCompensacao")
                       .OnTable(_nomeDaTabela)
                       .AsString(30)
                       .Nullable();

            // The two integer identifiers have no foreign keys or defaults set here.
            Create.Column("CartaoCreditoId")
                       .OnTable(_nomeDaTabela)
                       .AsInt32()
                       .Nullable();

            Create.Column("MetodoDePagamentoCartaoId")
                       .OnTable(_nomeDaTabela)
                       .AsInt32()
                       .Nullable();
        }

        /// <summary>
        /// Each column is deleted separately by name. A column name changed in Up must also be
        /// changed here.
        /// </summary>
        public override void Down()
        {
            Delete.Column("GerarComprovanteCartao").FromTable(_nomeDaTabela);
            Delete.Column("UsarProjetoDoEquipamento").FromTable(_nomeDaTabela);
            Delete.Column("ContaContabilCompensacao").FromTable(_nomeDaTabela);
            Delete.Column("CartaoCreditoId").FromTable(_nomeDaTabela);
            Delete.Column("MetodoDePagamentoCartaoId").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// The base name is ContratosDeCartaoDeCredito, in the plural, and it is run through
        /// PrefixoDeTabela.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

    }
}
