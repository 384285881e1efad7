/*
 * Adds the user-defined field BoeSavedByService to the OINV table of SAP Business One through
 * UserFieldRepository, and Down deletes it. Both directions build the definition with the same
 * private method, so they name the same table and field.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170310011501, "Criação do Campo de usuário([U_BoeSavedByService]) na tabela de Nota Fiscal de Saida para controle de Boletos salvos no disco pelo serviço")]
    public class _20170310011501_Criacao_Campo_Usuario_na_Tabela_OINV_Para_Controle_De_Boletos_Salvos : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldBoeSavedByServiceToOINV());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldBoeSavedByServiceToOINV());
        }

        private UserField GetUserFieldBoeSavedByServiceToOINV()
        {
            Dictionary<string, string> validValues = new Dictionary<string, string>()
            {
                { "0", "Não" },
                { "1", "Sim" }
            };

            // EditSize 2 holds the one-character keys "0" and "1". DefaultValue "0" is the key
            // labelled "Não".
            UserField newUserField = new UserField
            {
                SboTableName = "OINV",
                FieldName = "BoeSavedByService",
                FieldDescription = "Boleto salvo em disco",
                EditSize = 2,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            // ValidValues gets a new dictionary filled from the local one, so the field carries
            // exactly two pairs: "0"/"Não" and "1"/"Sim".
            newUserField.ValidValues = new Dictionary<string, string>();
            foreach (var keyValuePair in validValues)
                newUserField.ValidValues.Add(keyValuePair.Key, keyValuePair.Value);

            return newUserField;
        }
    }
}
