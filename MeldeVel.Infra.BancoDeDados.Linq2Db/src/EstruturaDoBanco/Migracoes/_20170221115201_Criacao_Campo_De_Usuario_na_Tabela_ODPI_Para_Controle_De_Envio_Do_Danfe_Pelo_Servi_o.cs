/*
 * Adds or removes the DanfeServiceStatus field on the SBO table ODPI. Up and Down each call the
 * private builder and hand the result to UserFieldRepository, Add for Up and Delete for Down.
 * Sharing the builder keeps the table and field name identical in both directions.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170221115201, "Criacao de Campo de usuário[U_DanfeServiceStatus] na tabela de Adiantamento para controle do Serviço no envio de Danfe por email")]
    public class _20170221115201_Criacao_Campo_De_Usuario_na_Tabela_ODPI_Para_Controle_De_Envio_Do_Danfe_Pelo_Serviço : MigrationSbo
    {
        public override void Down()
        {
            // Down asks the repository to delete a definition rebuilt here, not one stored by Up,
            // so no state is shared between the two calls.
            UserFieldRepository.Delete(GetUserFieldDanfeServiceStatusToODPI());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldDanfeServiceStatusToODPI());
        }

        /// <summary>
        /// Creates an optional db_Alpha field, 20 wide, with the default "0" and an empty
        /// ValidValues dictionary that the loop fills afterwards.
        /// </summary>
        private UserField GetUserFieldDanfeServiceStatusToODPI()
        {
            var organizacaoEntidaedeCampo = new UserField
            {
                SboTableName = "ODPI",
                FieldName = "DanfeServiceStatus",
                FieldDescription = "Situação do Danfe",
                EditSize = 20,
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };

            // Status codes and labels. Each key is a one-character string, and "0" matches
            // DefaultValue.
            var validValues = new Dictionary<string, string>
            {
                { "0", "Não definido" },
                { "1", "Pendente" },
                { "2", "Enviado" },
                { "3", "Erro" }
            };

            // Copies every code and label pair into ValidValues. Each builder call starts from a
            // new empty dictionary, so calling the builder twice never duplicates the entries.
            foreach (var registro in validValues)
                organizacaoEntidaedeCampo.ValidValues.Add(registro.Key, registro.Value);

            return organizacaoEntidaedeCampo;
        }
    }
}
