/*
 * Registers a single-character user field named BoletoMultaJuros on the SBO table OBOE through the
 * MigrationSbo base. Up passes the field description to UserFieldRepository.Add, and Down passes
 * an identical description to UserFieldRepository.Delete. Both directions therefore rest on the
 * one definition built by GetUserFieldPagaBoletoMultaJuros.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [FluentMigrator.MigrationAttribute(20200401170251, "Criaçao do Campo [U_BoletoMultaJuros] na Tabela OBOE")]
    public class _20200401170251_Sbo_Criacao_Campos_de_Usuario_Tabela_OBOE : MigrationSbo
    {

        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldPagaBoletoMultaJuros());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldPagaBoletoMultaJuros());
        }

        /// <summary>
        /// Builds a new UserField on each call, so Up and Down always describe the same field and
        /// any change here affects both. EditSize 1 matches the one-character keys "1" and "0" in
        /// ValidValues, and DefaultValue "0" is one of those keys.
        /// </summary>
        UserField GetUserFieldPagaBoletoMultaJuros()
        {
            var retorno = new UserField
                          {
                              SboTableName = "OBOE",
                              FieldName = "BoletoMultaJuros",
                              FieldDescription = "Boleto com Multa/Juros",
                              Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                              EditSize = 1,
                              SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                              Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                              ValidValues = new Dictionary<string, string>()
                                            {
                                                { "1", "Sim" },
                                                { "0", "Não" },
                                            },
                              DefaultValue = "0"
                          };

            return retorno;


        }



    }

}
