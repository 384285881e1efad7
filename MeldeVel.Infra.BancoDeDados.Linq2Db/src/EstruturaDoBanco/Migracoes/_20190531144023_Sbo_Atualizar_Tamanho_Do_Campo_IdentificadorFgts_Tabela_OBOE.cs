/*
 * Widens the SAP Business One user field IdentificadorFgts on table OBOE to an edit size of 30 by
 * passing an updated UserField descriptor to UserFieldRepository.Update.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190531144023, "Atualização do tamanho Campo [IdentificadorFgts] de 16 para 30  Tabela OBOE")]
    public class _20190531144023_Sbo_Atualizar_Tamanho_Do_Campo_IdentificadorFgts_Tabela_OBOE : MigrationSbo
    {

        public override void Down()
        {

        }

        public override void Up()
        {
            UserFieldRepository.Update(GetUserFieldIdentificadorFgts(30));
        }

        /// <summary>
        /// Builds the full field definition, with the given size as EditSize; Up passes 30. The
        /// other properties describe an optional alphanumeric field defaulting to "0", and they
        /// travel in the same descriptor as the new size.
        /// </summary>
        private UserField GetUserFieldIdentificadorFgts(int tamanho)
        {
            var userFieldIdentificadorFgts = new UserField()
            {
                SboTableName = "OBOE",
                FieldName = "IdentificadorFgts",
                FieldDescription = "Identificador do Fgts",
                EditSize = tamanho,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };
            return userFieldIdentificadorFgts;
        }
    }
}
