/*
 * Renames AdministracaoDeCreditoHistorico to ArquivosAdministracaoDeCreditoHistorico, and Down
 * restores the old name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230616154601, "Renomeando Tabela de AdministracaoDeCreditoHistorico para ArquivosAdministracaoDeCreditoHistorico")]
    public class _20230616154601_Alteracao_Nome_Da_Tabela_AdministracaoDeCreditoHistorico : Migration
    {
        private readonly string _antigoNomeDaTabela = "AdministracaoDeCreditoHistorico".PrefixoDaCobranca();
        private readonly string _novoNomeDaTabela = "ArquivosAdministracaoDeCreditoHistorico".PrefixoDaCobranca();

        public override void Up()
        {
            // Up needs the old name to exist. The recorded version number stops it from running a
            // second time against the same database.
            Rename.Table(_antigoNomeDaTabela).To(_novoNomeDaTabela);
        }

        public override void Down()
        {
            // Rollback runs Down methods in descending version order. The table therefore has its
            // old name back before any earlier migration that uses that name is undone.
            Rename.Table(_novoNomeDaTabela).To(_antigoNomeDaTabela);
        }
    }
}
