/*
 * Adds or removes the XmlServiceStatus field on the SBO table OINV. Up passes the definition from
 * the private builder to UserFieldRepository.Add, and Down passes a freshly built copy to Delete.
 * Both calls therefore describe the same table and field. The field is optional, alphanumeric, 20
 * wide, and defaults to "0".
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170221111701, "Criação do Campo de usuário([U_XmlServiceStatus]) na tabela de Nota Fiscal de Saída para controle do serviço no envio de xml por email")]
    public class _20170221111701_Criacao_de_Campo_de_Usuario_na_tabela_OINV_Para_Controle_de_Envio_Do_Xml_Pelo_Servico : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldXmlServiceStatusToOINV());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldXmlServiceStatusToOINV());
        }

        /// <summary>
        /// Builds the definition in two steps. First it creates the field with an empty ValidValues
        /// dictionary, then it copies in the four status codes.
        /// </summary>
        private UserField GetUserFieldXmlServiceStatusToOINV()
        {
            var organizacaoEntidaedeCampo = new UserField
            {
                SboTableName = "OINV",
                FieldName = "XmlServiceStatus",
                FieldDescription = "Situação do Xml",
                EditSize = 20,
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };

            // Maps each stored code to its label. For example, a stored "3" is shown as "Erro",
            // and the default "0" is shown as "Não definido".
            var validValues = new Dictionary<string, string>
            {
                { "0", "Não definido" },
                { "1", "Pendente" },
                { "2", "Enviado" },
                { "3", "Erro" }
            };

            // Adds each pair to the field's own dictionary. The field is created with ValidValues
            // empty, so the pairs reach the definition only through this loop.
            foreach (var registro in validValues)
                organizacaoEntidaedeCampo.ValidValues.Add(registro.Key, registro.Value);

            return organizacaoEntidaedeCampo;
        }

    }
}
