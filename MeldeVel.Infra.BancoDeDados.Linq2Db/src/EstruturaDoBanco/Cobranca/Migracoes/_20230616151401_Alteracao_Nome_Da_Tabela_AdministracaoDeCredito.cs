/*
 * Renames the AdministracaoDeCredito table to ArquivosAdministracaoDeCredito in Up and renames it
 * back in Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230616151401, "Renomeando Tabela de AdministracaoDeCredito para ArquivosAdministracaoDeCredito")]
    public class _20230616151401_Alteracao_Nome_Da_Tabela_AdministracaoDeCredito : Migration
    {
        /// <summary>
        /// Both names go through the same PrefixoDaCobranca call, so Up and Down mirror each other
        /// exactly. A rename keeps the table's columns and rows.
        /// </summary>
        private readonly string _antigoNomeDaTabela = "AdministracaoDeCredito".PrefixoDaCobranca();
        private readonly string _novoNomeDaTabela = "ArquivosAdministracaoDeCredito".PrefixoDaCobranca();

        public override void Up()
        {
            Rename.Table(_antigoNomeDaTabela).To(_novoNomeDaTabela);
        }

        public override void Down()
        {
            Rename.Table(_novoNomeDaTabela).To(_antigoNomeDaTabela);
        }
    }
}
