/*
 * Changes the description of the existing user field IB_NumeroFaturaDDA on table OINV through the
 * SBO migration base, restating its other settings as defined here.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using static SAPbobsCOM.BoFieldTypes;
using static SAPbobsCOM.BoFldSubTypes;
using static SAPbobsCOM.BoYesNoEnum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230616101701, "Atualização Descricao do Campo [IB_NumeroFaturaDDA] de [Nº da Fatura DDA] para [Nº da Fatura] na Tabela OINV")]
    public class _20230616101701_Sbo_Atualizacao_Campo_Usuario_Tabela_OINV : MigrationSbo
    {
        public override void Down()
        {
           
        }

        public override void Up()
        {
            // The full definition is sent rather than only the new description, so every other
            // property here must carry the value the field should keep.
            UpdateUserField(ObterCampoUsuarioNumeroFaturaDdaOINV());
        }
  
        private UserField ObterCampoUsuarioNumeroFaturaDdaOINV() 
        {
            // SboTableName and FieldName identify the field to update; the rest restates its
            // definition.
            UserField userField = new()
            {
                SboTableName = "OINV",
                FieldName = "IB_NumeroFaturaDDA",
                FieldDescription = "Nº da Fatura",
                EditSize = 30,
                Type = db_Alpha,
                SubType = st_None,
                Mandatory = tNO
            };

            return userField;
        }

    }
}
