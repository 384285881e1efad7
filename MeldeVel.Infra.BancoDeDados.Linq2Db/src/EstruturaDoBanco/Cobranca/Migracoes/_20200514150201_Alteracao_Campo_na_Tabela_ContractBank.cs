/*
 * Resizes seven API-related columns on the ContractBank table whose name comes from
 * PrefixoDaCobranca. VersaoApi becomes 100 characters and the six key, URL and token columns
 * become 4000, all of them nullable. Down is empty, so rolling back keeps the new sizes.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes {
    /// <summary>
    /// Classe de migração de banco
    /// Realiza alteração do tipo de uma coluna existente em uma tabela
    /// </summary>
    [Migration(20200514150201, "Alteração do Tamanho do campo na tabela ContractBank")]
    public class _20200514150201_Alteracao_Campo_na_Tabela_ContractBank : Migration {
        /// <summary>
        /// Resolved through PrefixoDaCobranca when the instance is built, and shared by every Alter
        /// call in Up.
        /// </summary>
        readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContractBank");

        public override void Up() {
            // Each statement restates the type, the length and Nullable, because Alter.Column
            // replaces the column's whole definition.
            Alter.Column("VersaoApi").OnTable(_nomeDaTabela).AsString(100).Nullable();
            Alter.Column("ChaveAutenticacao1Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Alter.Column("ChaveAutenticacao2Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Alter.Column("ChaveAutenticacao3Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Alter.Column("UrlTokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Alter.Column("UrlRegistroBoletoApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Alter.Column("TokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        }

        /// <summary>
        /// Left empty, so reverting this version does not shrink the columns back.
        /// </summary>
        public override void Down() {
        }
    }
}
