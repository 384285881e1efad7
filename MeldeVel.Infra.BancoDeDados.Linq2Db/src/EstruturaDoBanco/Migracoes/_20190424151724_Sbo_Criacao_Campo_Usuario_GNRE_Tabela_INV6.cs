/*
 * Registers the SAP Business One user field GNRE on table INV6 as a one-character yes/no choice,
 * and removes it on rollback.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190424151724, "Criaçao do Campo [GNRE] na Tabela INV6")]
    public class _20190424151724_Sbo_Criacao_Campo_Usuario_GNRE_Tabela_INV6 : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoUsuarioGnreParaINV6());
        }

        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoUsuarioGnreParaINV6());
        }

        /// <summary>
        /// Returns a new definition per call so Up and Down hand the repository the same field.
        /// </summary>
        private UserField ObterCampoUsuarioGnreParaINV6()
        {
            // Valid values map code "1" to "Sim" and "0" to "Não"; EditSize 1 fits these
            // single-character codes and the default "0".
            var campo = new UserField
            {
                SboTableName = "INV6",
                FieldName = "GNRE",
                FieldDescription = "GNRE",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 1,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
                ValidValues = new Dictionary<string, string> {{"1", "Sim"},{"0","Não"}},
                DefaultValue = "0"
            };
            return campo;
        }
    }
}
