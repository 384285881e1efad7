/*
 * Adds the optional alphanumeric user-defined field IV_BP_PayerID, up to fifty characters, to the
 * SAP Business One business partner table OCRD. Down deletes it, and both methods take the field
 * from ObterCampoDtTransacaoCartao.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using FluentMigrator;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240304110859, "Criação do Campo [U_IV_BP_PayerID] de usuário na tabela OCRD do SAP")]
    public class _20240304110859_Sbo_Criacao_Campo_Usuario_Tablea_OCRD_Parceiro_SAP : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoDtTransacaoCartao());
        }

        private UserField ObterCampoDtTransacaoCartao()
        {
            // SAP prefixes the FieldName with U_, giving the U_IV_BP_PayerID named in the
            // attribute. EditSize 50 caps its length.
            return new UserField
            {
                FieldName = "IV_BP_PayerID",
                SboTableName = "OCRD",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 50,
                FieldDescription = "Identificador Extrato",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoDtTransacaoCartao());
        }
    }
}
