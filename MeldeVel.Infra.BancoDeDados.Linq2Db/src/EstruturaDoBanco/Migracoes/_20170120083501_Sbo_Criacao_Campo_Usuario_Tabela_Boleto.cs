/*
 * Adds one optional 100-character alphanumeric user field, AutenticacaoPag, to the SAP Business
 * One table OBOE. Its description shows it as U_AutenticacaoPag. Down deletes it using the same
 * factory, so the name and table always match what Up added.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170120083501, "Criação do Campo de usuário[U_AutenticacaoPag] na tabela de Boletos de pagamento")]
    public class _20170120083501_Sbo_Criacao_Campo_Usuario_Tabela_Boleto : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoAutenticacaoPagamento());
        }

        /// <summary>
        /// SubType is set to st_None explicitly, so the field carries no special alphanumeric
        /// subtype.
        /// </summary>
        private UserField ObterCampoAutenticacaoPagamento()
        {
            return new UserField
            {
                SboTableName = "OBOE",
                FieldName = "AutenticacaoPag",
                FieldDescription = "Autenticação do Pagamento",
                EditSize = 100,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO
            };
        }

        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoAutenticacaoPagamento());
        }
    }
}
