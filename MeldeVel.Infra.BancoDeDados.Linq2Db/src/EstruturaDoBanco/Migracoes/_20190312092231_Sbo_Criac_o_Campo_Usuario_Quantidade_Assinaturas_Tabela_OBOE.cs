/*
 * Adds the SAP Business One user field Assinaturas to table OBOE through the UserFieldRepository
 * inherited from MigrationSbo, and removes it on rollback; both directions build their definition
 * from the same private method.
 */
using System;
using FluentMigrator;


using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190312092231, "Criação campo de usuário [QuantidadeAssinatiras] tabela [OBOE]")]
    public class _20190312092231_Sbo_Criacão_Campo_Usuario_Quantidade_Assinaturas_Tabela_OBOE : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoQuantidadeAssinatiras());
        }
        /// <summary>
        /// Builds a new definition on each call, so Up and Down pass identical definitions to the
        /// repository.
        /// </summary>
        private UserField ObterCampoQuantidadeAssinatiras()
        {
            var campo = new UserField
            {
                FieldName = "Assinaturas",
                SboTableName = "OBOE",
                FieldDescription = "Qtd. Assinaturas",
                Type = BoFieldTypes.db_Numeric,
                EditSize = 11,
                Mandatory = BoYesNoEnum.tNO,
                SubType = BoFldSubTypes.st_None,
                DefaultValue = "0"
            };
            return campo;
        }

        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoQuantidadeAssinatiras());
        }

    }
}
