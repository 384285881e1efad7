/*
 * Adds or removes the DanfeServiceStatus field on the SBO table OINV. Down and Up call the one
 * private builder, so UserFieldRepository.Delete gets exactly the table and field name that Add
 * got. Changing the name in the builder keeps both directions in step. The field is optional
 * alphanumeric text with the default "0" and the codes "0" to "3".
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170221103301, "Criacao de Campo de usuário[U_DanfeServiceStatus] na tabela de nota fiscal de saida para controle do Serviço no envio de Danfe por email")]
    public class _20170221103301_Criacao_Campo_De_Usuario_na_Tabela_OINV_Para_Controle_De_Envio_Do_Danfe_Pelo_Serviço : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldDanfeServiceStatusToOINV());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldDanfeServiceStatusToOINV());
        }

        /// <summary>
        /// Creates the UserField with an empty ValidValues dictionary and then fills it from the
        /// local map. DefaultValue "0" matches the first code in that map.
        /// </summary>
        private UserField GetUserFieldDanfeServiceStatusToOINV()
        {
            var organizacaoEntidaedeCampo = new UserField
            {
                SboTableName = "OINV",
                FieldName = "DanfeServiceStatus",
                FieldDescription = "Situação do Danfe",
                EditSize = 20,
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };

            // Codes are strings because the field type is db_Alpha. Each code is one character,
            // well inside EditSize 20.
            var validValues = new Dictionary<string, string>
            {
                { "0", "Não definido" },
                { "1", "Pendente" },
                { "2", "Enviado" },
                { "3", "Erro" }
            };

            // Copies each code and label pair into the field. If the map were empty, the field
            // would carry no allowed values.
            foreach (var registro in validValues)
                organizacaoEntidaedeCampo.ValidValues.Add(registro.Key, registro.Value);

            return organizacaoEntidaedeCampo;
        }

    }
}
