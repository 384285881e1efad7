/*
 * Adds a user-defined field to the SAP Business One table RCT3 through the UserFieldRepository
 * inherited from MigrationSbo. Up adds the field and Down deletes it. Both take it from
 * ObterCampoDtTransacaoCartao, so they always name the same table and field.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using FluentMigrator;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240117142811, "Criação do Campo [U_IV_IB_NrComprovanteCartao] de usuário na tabela ORCT do SAP")]
    public class _20240117142801_Sbo_Criacao_Campo_Usuario_Tablea_RCT3_SAP : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoDtTransacaoCartao());
        }

        private UserField ObterCampoDtTransacaoCartao()
        {
            return new UserField
            {
                FieldName = "IV_IB_NrComprovanteCartao",
                SboTableName = "RCT3",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 50,
                FieldDescription = "Número do Comprovante BankPlus",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoDtTransacaoCartao());
        }
    }
}
