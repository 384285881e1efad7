/*
 * Up inserts one ProcessoDeMigracao row describing the B1Bank boleto migration process with origin
 * 2, and Down deletes the row matching all the same column values. The insert writes
 * ImportarCarteiraB1Bank, so that column must already exist. It is created by the migration
 * numbered 20210513121001, which FluentMigrator applies first because of its lower version.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210513133701, "Inclusão do Processo de Migração de boletos B1Bank na Tabela [ProcessoDeMigracao]")]
    public class _20210513133701_Inclusao_de_Registro_Na_Tabela_ProcessoMigracao_Para_B1Bank : Migration
    {
        private const int OrigemB1Bank = 2;
        private const string ProcessoNomeMigracaoDeBoleto = "Migração de Boletos de Cobrança do B1Bank";
        private const string ProcessoDescricaoMigracaoDeBoleto = "Faz a importação dos boletos de cobrança em aberto do B1Bank.";
        
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ProcessoDeMigracao");
        /// <summary>
        /// This value is written as 1 into BaixarBoletoSap. Down reuses the same field, so its
        /// delete filter matches the inserted row.
        /// </summary>
        private int defaultTrue = 1;
        public override void Up()
        {
            Insert.IntoTable(_nomeDaTabela).Row(new { Origem = OrigemB1Bank, 
                                                      Processo = ProcessoNomeMigracaoDeBoleto, 
                                                      Descricao = ProcessoDescricaoMigracaoDeBoleto, 
                                                      BaixarBoletoSap = defaultTrue, 
                                                      ImportarCarteiraB1Bank = -2});
        }

        public override void Down()
        {
            // The delete filters on every listed column. If any of those values was edited after
            // Up ran, no row matches and nothing is removed.
            Delete.FromTable(_nomeDaTabela).Row(new { Origem = OrigemB1Bank, 
                                                      Processo = ProcessoNomeMigracaoDeBoleto, 
                                                      Descricao = ProcessoDescricaoMigracaoDeBoleto, 
                                                      BaixarBoletoSap = defaultTrue, 
                                                      ImportarCarteiraB1Bank = -2});
            
        }
    }
}
