/*
 * On Up, registers a numeric user field ParcelamentoCartao on table INV6 through
 * UserFieldRepository, and on Down removes it. Both paths take their definition from
 * GetUserFieldParcelamentoCartao, so they always name the same table and field.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 19/09/2022 - Criação do Campo [ParcelamentoCartao] na Tabela INV6
    /// </summary>
    [Migration(version: 20220919082636, description: "Criação do Campo [ParcelamentoCartao] na Tabela INV6")]
    public class _20220919082636_Sbo_Criacao_de_Campo_ParcelamentoCartao_na_Tabela_INV6 : MigrationSbo
    {
        public override void Down()
        {
            UserFieldRepository.Delete(GetUserFieldParcelamentoCartao());
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldParcelamentoCartao());
        }

        /// <summary>
        /// Builds a new definition on each call: a non-mandatory numeric field with no subtype, an
        /// edit size of 11 and a default of 1. DefaultValue is a string, so the number is given as
        /// the text "1".
        /// </summary>
        private UserField GetUserFieldParcelamentoCartao()
        {
            var result = new UserField
            {
                SboTableName = "INV6",
                FieldName = "ParcelamentoCartao",
                FieldDescription = "Nº de Parcelas no Cartão",
                EditSize = 11,
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "1"
            };

            return result;
        }
    }
}
