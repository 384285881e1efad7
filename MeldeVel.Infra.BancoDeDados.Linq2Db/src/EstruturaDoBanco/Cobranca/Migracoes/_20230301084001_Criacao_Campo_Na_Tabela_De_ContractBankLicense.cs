/*
 * Adds a nullable boolean GerarRegistroNotaFiscalNaRemessa column to the prefixed
 * ContractBankLicense table on Up, and removes it on Down.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

    /// <summary>
    /// Criando o campo para gerar a nota da remessa.
    /// </summary>
    [Migration(20230301084001, "Criação campo [GerarRegistroNotaFiscalNaRemessa] na tabela de [IV_IB_ContractBankLicense]")]
    public class _20230301084001_Criacao_Campo_Na_Tabela_De_ContractBankLicense : Migration
    {
        /// <summary>
        /// Nome da tabela.
        /// </summary>
        public readonly string _nomeDaTabela = PrefixoDaCobranca("ContractBankLicense");

        /// <inheritdoc/>
        public override void Up()
        {
            // Because the column is nullable and has no default, existing rows hold null rather
            // than false until a value is written.
            Alter.Table(_nomeDaTabela)
                .AddColumn("GerarRegistroNotaFiscalNaRemessa").AsBoolean().Nullable();
        }

        /// <inheritdoc/>
        public override void Down()
        {
            // Down drops only this column, so the table and its other data stay in place.
            Delete.Column("GerarRegistroNotaFiscalNaRemessa").FromTable(_nomeDaTabela);
        }
    }
}
