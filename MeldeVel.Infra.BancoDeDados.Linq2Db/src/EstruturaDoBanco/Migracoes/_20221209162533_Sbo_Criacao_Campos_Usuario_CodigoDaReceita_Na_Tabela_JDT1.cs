/*
 * Registers a user-defined field, CodigoDaReceita, on the JDT1 table. It goes through the
 * MigrationSbo base and its UserFieldRepository rather than FluentMigrator's schema builders. Up
 * adds the field and Down deletes it. Both get their definition from the same helper, which builds
 * a fresh object on each call.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using FluentMigrator;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221209162533, "Criaçao do Campo CodigoDaReceita na Tabela JDT1")]
    public class _20221209162533_Sbo_Criacao_Campos_Usuario_CodigoDaReceita_Na_Tabela_JDT1 : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldCodigoDaReceitaToJDT1());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldCodigoDaReceitaToJDT1());
        }

        private UserField GetUserFieldCodigoDaReceitaToJDT1()
        {
            // The field is alphanumeric with no subtype and is not mandatory. Its edit size is 60.
            var campo = new UserField
            {
                SboTableName = "JDT1", 
                FieldName = "CodigoDaReceita", 
                FieldDescription = "Código da Receita",
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 60,
            };

            return campo;
        }


    }
}
