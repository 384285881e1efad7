/*
 * Defines the BoeServiceStatus field on the SBO table ODPI with the same shape as the other status
 * fields: alphanumeric, 20 wide, optional, defaulting to "0". Up and Down share one builder and
 * differ only in calling UserFieldRepository.Add or Delete, so the pair always refers to the same
 * table and field name.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170221114701, "Criação do Campo de usuário([U_BoeServiceStatus]) na tabela de Adiantamento para controle do serviço no envio de boleto por email")]
    public class _20170221114701_Criacao_Campo_Usuario_na_Tabela_ODPI_Para_Controle_Do_Envio_Do_Boleto_Pelo_Servico : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldBoeServiceStatusToODPI());
        }

        /// <summary>
        /// Returns a new definition for table ODPI. The table name is the only way this definition
        /// differs from the OINV field with the same name.
        /// </summary>
        private UserField GetUserFieldBoeServiceStatusToODPI()
        {
            // The four codes "0" to "3" and their labels. DefaultValue below uses "0", the first
            // of them.
            var validValues = new Dictionary<string, string>
            {
                { "0", "Não definido" },
                { "1", "Pendente" },
                { "2", "Enviado" },
                { "3", "Erro" }
            };

            var organizacaoEntidaedeCampo = new UserField
            {
                SboTableName = "ODPI",
                FieldName = "BoeServiceStatus",
                FieldDescription = "Situação do Boleto",
                EditSize = 20,
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };

            // Fills the empty ValidValues dictionary that the initializer created. Since the
            // source keys are distinct, Dictionary.Add never meets a duplicate here.
            foreach (var registro in validValues)
                organizacaoEntidaedeCampo.ValidValues.Add(registro.Key, registro.Value);

            return organizacaoEntidaedeCampo;
        }

        public override void Down()
        {
            // Removal goes through the same builder as creation, so renaming the field in the
            // builder also changes what Delete targets.
            UserFieldRepository.Delete(GetUserFieldBoeServiceStatusToODPI());
        }
    }
}
