/*
 * Changes the description of the existing user field IB_NumeroFaturaDDA on table OJDT through the
 * SBO migration base, restating its other settings as defined here.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using static SAPbobsCOM.BoFieldTypes;
using static SAPbobsCOM.BoFldSubTypes;
using static SAPbobsCOM.BoYesNoEnum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230616101122, "Atualização Descricao do Campo [IB_NumeroFaturaDDA] de [Nº da Fatura DDA] para [Nº da Fatura] na Tabela OJDT")]
    public class _20230616101122_Sbo_Atualizacao_Campo_Usuario_Tabela_OJDT : MigrationSbo
    {
        public override void Down()
        {
           
        }

        public override void Up()
        {
            // The whole definition is passed, not just the description, so size, type, subtype and
            // mandatory flag are repeated with the values the field is meant to keep.
            UpdateUserField(ObterCampoUsuarioNumeroFaturaDdaOJDT());
        }
  
        private UserField ObterCampoUsuarioNumeroFaturaDdaOJDT() 
        {
            // FieldName must match the existing field on OJDT for the update to find it.
            UserField userField = new()
            {
                SboTableName = "OJDT",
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
