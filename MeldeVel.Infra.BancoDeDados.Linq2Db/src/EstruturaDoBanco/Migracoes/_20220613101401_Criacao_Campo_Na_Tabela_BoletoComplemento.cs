/*
 * Adds two nullable columns to BoletoComplemento, an integer DonoTitular and a 100-character
 * Unicode string DonoTitularNome, and Down removes both.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    /// <summary>
    /// 13/06/2022 - Criação dos Campos [DonoTitular,DonoTitularNome] na Tabela BoletoComplemento
    /// </summary>
    [Migration(version: 20220613101401, "Criação dos Campos [DonoTitular,DonoTitularNome] na Tabela BoletoComplemento")]
    public class _20220613101401_Criacao_Campo_Na_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");

        public override void Up()
        {
            // Both columns are nullable with no default, so rows already stored get null in each.
            Create.Column("DonoTitular").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("DonoTitularNome").OnTable(_nomeDaTabela).AsString(100).Nullable();
        }

        public override void Down()
        {
            // Each drop is its own expression; neither column depends on the other, so their order
            // does not matter.
            Delete.Column("DonoTitular").FromTable(_nomeDaTabela);
            Delete.Column("DonoTitularNome").FromTable(_nomeDaTabela);
        }
    }
}
