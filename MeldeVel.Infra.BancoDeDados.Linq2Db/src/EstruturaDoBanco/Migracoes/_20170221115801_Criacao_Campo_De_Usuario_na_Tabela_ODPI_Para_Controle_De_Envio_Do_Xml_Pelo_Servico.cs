/*
 * Adds or removes the XmlServiceStatus field on the SBO table ODPI. The private builder produces
 * the definition, Up passes it to UserFieldRepository.Add, and Down passes a new copy to Delete.
 * As a result, both directions refer to the same table and field name.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170221115801, "Criação do Campo de usuário([U_XmlServiceStatus]) na tabela de Adiantamento para controle do serviço no envio de xml por email")]
    public class _20170221115801_Criacao_de_Campo_de_Usuario_na_tabela_ODPI_Para_Controle_de_Envio_Do_Xml_Pelo_Servico : MigrationSbo
    {
        /// <summary>
        /// Deletes by a rebuilt definition. Delete gets the same SboTableName "ODPI" and FieldName
        /// "XmlServiceStatus" that Add used.
        /// </summary>
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldXmlServiceStatusToODPI());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldXmlServiceStatusToODPI());
        }

        /// <summary>
        /// Builds the field in two stages: an initializer with an empty ValidValues dictionary,
        /// then a loop that copies in the codes.
        /// </summary>
        private UserField GetUserFieldXmlServiceStatusToODPI()
        {
            var organizacaoEntidaedeCampo = new UserField
            {
                SboTableName = "ODPI",
                FieldName = "XmlServiceStatus",
                FieldDescription = "Situação do Xml",
                EditSize = 20,
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };

            // Four codes. Stored "2" is shown as "Enviado", and unset rows use the default "0",
            // "Não definido".
            var validValues = new Dictionary<string, string>
            {
                { "0", "Não definido" },
                { "1", "Pendente" },
                { "2", "Enviado" },
                { "3", "Erro" }
            };

            // Fills ValidValues one pair at a time. The keys are distinct, so every Add succeeds.
            foreach (var registro in validValues)
                organizacaoEntidaedeCampo.ValidValues.Add(registro.Key, registro.Value);

            return organizacaoEntidaedeCampo;
        }

    }
}
