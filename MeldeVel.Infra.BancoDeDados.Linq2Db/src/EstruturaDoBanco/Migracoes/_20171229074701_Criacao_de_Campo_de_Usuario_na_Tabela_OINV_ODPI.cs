/*
 * Adds a user-defined numeric field NrImpressaoNfe, with default "0", to the SAP Business One
 * tables OINV and ODPI through the UserFieldRepository inherited from SBO.MigrationSbo, and
 * removes both in Down. The two builder methods differ only in the table name, and each call
 * returns a new definition, so Up and Down work on matching fields.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using SAPbobsCOM;
using UserField = MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO.UserField;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20171229074701, "Criação do Campo de usuário([U_NrImpressaoNfe]) na tabela de Nota Fiscal de Saída")]
    public class _20171229074701_Criacao_de_Campo_de_Usuario_na_Tabela_OINV_ODPI : SBO.MigrationSbo
    {
        public override void Up()
        {
            // OINV is added before ODPI, and Down deletes them in the same order.
            UserFieldRepository.Add(GetUserFieldBoeServiceStatusToOINV());
            UserFieldRepository.Add(GetUserFieldBoeServiceStatusToODPI());
        }

        private UserField GetUserFieldBoeServiceStatusToOINV()
        {
            var userField = new UserField()
            {
                SboTableName = "OINV",
                FieldName = "NrImpressaoNfe",
                FieldDescription = "Nº Impressão NFE/NFSe",
                EditSize = 11,
                Type = BoFieldTypes.db_Numeric,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            return userField;
        }
        private UserField GetUserFieldBoeServiceStatusToODPI()
        {
            var userField = new UserField()
            {
                SboTableName = "ODPI",
                FieldName = "NrImpressaoNfe",
                FieldDescription = "Nº Impressão NFE/NFSe",
                EditSize = 11,
                Type = BoFieldTypes.db_Numeric,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            return userField;
        }

        public override void Down()
        {
            // Deletion rebuilds the definitions instead of reusing the ones from Up, so any change
            // to a builder affects both directions.
            UserFieldRepository.Delete(GetUserFieldBoeServiceStatusToOINV());
            UserFieldRepository.Delete(GetUserFieldBoeServiceStatusToODPI());
        }
    }
}
