/*
 * Adds the user-defined field BoeSavedByService to the ODPI table of SAP Business One through
 * UserFieldRepository, and Down deletes it. Both directions build the definition with the same
 * private method, whose settings match the OINV field added at version 20170310011501.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170310012601, "Criação do Campo de usuário([U_BoeSavedByService]) na tabela de adiantamentos para controle de Boletos salvos no disco pelo serviço")]
    public class _20170310012601_Criacao_Campo_Usuario_na_Tabela_ODPI_Para_Controle_De_Boletos_Salvos : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldBoeSavedByServiceToODPI());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldBoeSavedByServiceToODPI());
        }

        private UserField GetUserFieldBoeSavedByServiceToODPI()
        {
            Dictionary<string, string> validValues = new Dictionary<string, string>()
            {
                { "0", "Não" },
                { "1", "Sim" }
            };

            // Only SboTableName differs from the OINV definition. EditSize 2 fits the
            // single-character keys, and DefaultValue "0" is the key labelled "Não".
            UserField newUserField = new UserField
            {
                SboTableName = "ODPI",
                FieldName = "BoeSavedByService",
                FieldDescription = "Boleto salvo em disco",
                EditSize = 2,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            // The two pairs from the local dictionary are copied into a new ValidValues
            // dictionary, so the field ends up with exactly the keys "0" and "1".
            newUserField.ValidValues = new Dictionary<string, string>();
            foreach (var keyValuePair in validValues)
                newUserField.ValidValues.Add(keyValuePair.Key, keyValuePair.Value);

            return newUserField;
        }
    }
}
