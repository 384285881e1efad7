/*
 * Creates the numeric user field ParcelaLegado on table OCRH through the user field repository of
 * the SBO migration base, and deletes it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using static SAPbobsCOM.BoFieldTypes;
using static SAPbobsCOM.BoFldSubTypes;
using static SAPbobsCOM.BoYesNoEnum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230710144810, "Criaçao do Campo [U_ParcelaLegado] na Tabela OCRH")]
    public class _20230710144810_Sbo_Criacao_Campo_Usuario_U_ParcelaLegado_Tabela_OCRH : MigrationSbo
    {
        public override void Down()
        {
            // Down builds the definition with the same method as Up, so both sides always describe
            // the same field.
            UserFieldRepository.Delete(GetUserFieldUIBParcelaLegadoToOCRH());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldUIBParcelaLegadoToOCRH());
        }

        private UserField GetUserFieldUIBParcelaLegadoToOCRH()
        {
            // FieldName has no U_ prefix; SAP Business One adds that prefix to user fields, giving
            // U_ParcelaLegado. EditSize 11 sets the field's width.
            var userField = new UserField()
            {
                SboTableName = "OCRH",
                FieldName = "ParcelaLegado",
                FieldDescription = "Parcela Legado",
                EditSize = 11,
                Type = db_Numeric,
                SubType = st_None,
                Mandatory = tNO,
            };

            return userField;
        }
    }
}
