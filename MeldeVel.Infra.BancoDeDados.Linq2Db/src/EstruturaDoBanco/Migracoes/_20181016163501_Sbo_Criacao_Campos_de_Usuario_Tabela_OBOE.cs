/*
 * Adds a user field named ItemDeFormulario to the SAP Business One table OBOE through
 * UserFieldRepository. Up adds the field and Down deletes it, and both describe it with the same
 * helper.
 */
using System;

using FluentMigrator;
using SAPbobsCOM;

using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181016163501L, "Criaçao do Campo [U_ItemDeFormulario] na Tabela OBOE")]
    public class _20181016163501_Sbo_Criacao_Campos_de_Usuario_Tabela_OBOE : MigrationSbo
    {
        public override void Down()
        {
            // A fresh description is built here, the same one Up uses, so the delete names the
            // same table and field.
            UserFieldRepository.Delete(GetUserFieldItemDeFormularioToOBOE());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldItemDeFormularioToOBOE());
        }

        /// <summary>
        /// This builds a numeric field with no subtype that is not mandatory.
        /// </summary>
        UserField GetUserFieldItemDeFormularioToOBOE()
        {
            // FieldName carries no prefix here. The migration attribute names the same field as
            // U_ItemDeFormulario.
            var userField = new UserField
            {
                SboTableName = "OBOE",
                FieldName = "ItemDeFormulario",
                FieldDescription = "Item de Formulário",
                Type = BoFieldTypes.db_Numeric,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO
            };

            return userField;
        }
    }
}
