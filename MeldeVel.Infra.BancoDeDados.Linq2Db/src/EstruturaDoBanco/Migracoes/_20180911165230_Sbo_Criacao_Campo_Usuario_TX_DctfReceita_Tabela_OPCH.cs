/*
 * Adds the Business One user-defined field TX_DctfReceita to the OPCH table through
 * UserFieldRepository and removes it in Down. Up and Down get their field description from the
 * same private builder, so both refer to the same table and field name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180911165230L, "Criaçao do Campo [TX_DctfReceita] na Tabela OPCH")]
    public class _20180911165230_Sbo_Criacao_Campo_Usuario_TX_DctfReceita_Tabela_OPCH : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(this.GetUserFieldTXDctfReceitaToOPCH());
        }

        public override void Up()
        {
            UserFieldRepository.Add(this.GetUserFieldTXDctfReceitaToOPCH());
        }

        /// <summary>
        /// Builds a new description on each call. It is an optional alphanumeric field with no
        /// subtype, limited to 7 characters by EditSize.
        /// </summary>
        private UserField GetUserFieldTXDctfReceitaToOPCH()
        {
            UserField userField = new UserField
            {
                SboTableName = "OPCH",
                FieldName = "TX_DctfReceita",
                FieldDescription = "Código da Receita",
                EditSize = 7,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO
            };
            return userField;
        }
    }
}
