/*
 * Up passes one UserField description to AddUserField from the MigrationSbo base, for field
 * IV_Desconto on table PCH6.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(202311301136012, "Criação de Campo de Usuário [IV_Desconto] no SAP")]
    public class _20231130113601_Sbo_Criacao_Campo_Usuario_IV_Desconto : MigrationSbo
    {
        public override void Up()
        {
            AddUserField(ObterCampoDesconto());
        }

        public override void Down()
        { }

        private UserField ObterCampoDesconto()
        {
            // EditSize 18 with the SAPbobsCOM type db_Float and subtype st_Price describes a
            // price-style decimal field; every setting lives in this object, so changing the field
            // means changing it here.
            return new UserField()
            {
                SboTableName = "PCH6",
                FieldName = "IV_Desconto",
                FieldDescription = "Valor Desconto",
                EditSize = 18,
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price
            };
        }
    }
}
