/*
 * Registers an alphanumeric user field named CodigoDeBarras on the SAP Business One table INV6
 * through UserFieldRepository. Down deletes the field, using the same description that the helper
 * gives Up.
 */
using System;

using FluentMigrator;
using SAPbobsCOM;

using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181017162201L, "Criaçao do Campo [CodigoDeBarras] na Tabela INV6")]
    public class _20181017162201_Sbo_Criacao_Campos_de_Usuario_Tabela_INV6 : MigrationSbo
    {
        public override void Down()
        {
            // The field description is built again here, so the values that Up and Down use cannot
            // drift apart.
            UserFieldRepository.Delete(GetUserFieldCodigoDeBarrasToINV6());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldCodigoDeBarrasToINV6());
        }

        /// <summary>
        /// The field is alphanumeric, with no subtype, not mandatory, and limited to 60 characters
        /// by EditSize.
        /// </summary>
        UserField GetUserFieldCodigoDeBarrasToINV6()
        {
            var userField = new UserField
            {
                SboTableName = "INV6",
                FieldName = "CodigoDeBarras",
                FieldDescription = "Código de Barras",
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 60
            };

            return userField;
        }

    }
}
