/*
 * Replaces the INV6 user field GNRE with IB_GNRE: Up deletes the old field and adds the new one
 * with the same yes/no choices, and Down deletes IB_GNRE.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190426093512, "Criaçao do Campo [IB_GNRE] na Tabela INV6")]
    public class _20190426093512_Sbo_Criacao_Campo_Usuario_IB_GNRE_Tabela_INV6 : MigrationSbo
    {
        public override void Up()
        {
            // Must run before the Add; the definition it passes matches the GNRE field created in
            // _20190424151724_Sbo_Criacao_Campo_Usuario_GNRE_Tabela_INV6.
            UserFieldRepository.Delete(ObterCampoUsuarioGnreParaINV6());
            UserFieldRepository.Add(ObterCampoUsuarioIbGnreParaINV6());
        }

        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoUsuarioIbGnreParaINV6());
        }

        /// <summary>
        /// Same shape as the GNRE definition except for the field name, so only the name
        /// distinguishes the two.
        /// </summary>
        private UserField ObterCampoUsuarioIbGnreParaINV6()
        {
            var campo = new UserField
            {
                SboTableName = "INV6",
                FieldName = "IB_GNRE",
                FieldDescription = "GNRE",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 1,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
                ValidValues = new Dictionary<string, string> { { "1", "Sim" }, { "0", "Não" } },
                DefaultValue = "0"
            };
            return campo;
        }
        /// <summary>
        /// Rebuilt per call with the same table, name, type, size and valid values as that earlier
        /// field, so Delete receives an identical description.
        /// </summary>
        private UserField ObterCampoUsuarioGnreParaINV6()
        {
            var campo = new UserField
            {
                SboTableName = "INV6",
                FieldName = "GNRE",
                FieldDescription = "GNRE",
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 1,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
                ValidValues = new Dictionary<string, string> { { "1", "Sim" }, { "0", "Não" } },
                DefaultValue = "0"
            };
            return campo;
        }
    }
}
