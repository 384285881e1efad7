/*
 * Adds sixteen user-defined fields to the SAP Business One table OCRH through the
 * UserFieldRepository inherited from MigrationSbo. Each field is described by a private factory
 * method that returns a new UserField. Up adds the fields and Down deletes them, both calling the
 * same factories in the same order, so each delete gets the same name, table and settings that the
 * matching add used. Every field is optional (tNO), and only Reconhecido has a default value and a
 * fixed list of valid values.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170118093001, "Criação de Campo de Usuario na Tabela de Comprovante de Cartao do SAP")]
    public class _20170118093001_Sbo_Criacao_Campo_Usuario_Tabela_Comprovante_Cartao : MigrationSbo
    {

        /// <summary>
        /// Each factory is called fresh here, so every Add gets its own UserField instance. Any new
        /// field needs a matching Delete line in Down.
        /// </summary>
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoReconhecido());
            UserFieldRepository.Add(ObterCampoDataDoReconhecimento());
            UserFieldRepository.Add(ObterCampoMotivoCancelamento());
            UserFieldRepository.Add(ObterCampoDataDoCancelamento());
            UserFieldRepository.Add(ObterCampoOrigemDoCancelamento());
            UserFieldRepository.Add(ObterCampoDataDoRvRo());
            UserFieldRepository.Add(ObterCampoNumeroRvRo());
            UserFieldRepository.Add(ObterCampoNumeroDocNsu());
            UserFieldRepository.Add(ObterCampoNumeroDoProcesso());
            UserFieldRepository.Add(ObterCampoDataDoProcesso());
            UserFieldRepository.Add(ObterCampoIdConciliacaoVenda());
            UserFieldRepository.Add(ObterCampoIdConciliacaoPagamento());
            UserFieldRepository.Add(ObterCampoBanco());
            UserFieldRepository.Add(ObterCampoAgencia());
            UserFieldRepository.Add(ObterCampoContaCorrente());
            UserFieldRepository.Add(ObterCampoDataDeVencimento());
        }

        /// <summary>
        /// Date fields in this migration all use EditSize 12 and the db_Date type.
        /// </summary>
        private UserField ObterCampoDataDeVencimento()
        {
            return new UserField
            {
                FieldName = "DataDeVencimento",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Date,
                EditSize = 12,
                FieldDescription = "Data de Vencimento",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Free-text alphanumeric field limited to 15 characters.
        /// </summary>
        private UserField ObterCampoContaCorrente()
        {
            return new UserField
            {
                FieldName = "ContaCorrente",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 15,
                FieldDescription = "Conta Corrente",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Alphanumeric field limited to 10 characters, the same size as Banco.
        /// </summary>
        private UserField ObterCampoAgencia()
        {
            return new UserField
            {
                FieldName = "Agencia",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 10,
                FieldDescription = "Agência",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Alphanumeric field of up to 10 characters.
        /// </summary>
        private UserField ObterCampoBanco()
        {
            return new UserField
            {
                FieldName = "Banco",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 10,
                FieldDescription = "Banco",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Numeric id field with EditSize 11. The stored name is shortened to ConciliacaoPagId and
        /// differs from the method name.
        /// </summary>
        private UserField ObterCampoIdConciliacaoPagamento()
        {
            return new UserField
            {
                FieldName = "ConciliacaoPagId",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Conciliação de Pagamento Id",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Numeric id field with EditSize 11, stored under the name ConciliacaoVendaId.
        /// </summary>
        private UserField ObterCampoIdConciliacaoVenda()
        {
            return new UserField
            {
                FieldName = "ConciliacaoVendaId",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Conciliação de Venda Id",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Date field. Its description labels it as the sales summary date.
        /// </summary>
        private UserField ObterCampoDataDoRvRo()
        {
            return new UserField
            {
                FieldName = "DataDoRvRo",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Date,
                EditSize = 12,
                FieldDescription = "Data do Resumo de Venda",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Alphanumeric field of 20 characters, stored as NumeroRvRo.
        /// </summary>
        private UserField ObterCampoNumeroRvRo()
        {
            return new UserField
            {
                FieldName = "NumeroRvRo",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 20,
                FieldDescription = "Nr.Resumo de Venda",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Optional date field with the standard EditSize of 12.
        /// </summary>
        private UserField ObterCampoDataDoProcesso()
        {
            return new UserField
            {
                FieldName = "DataDoProcesso",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Date,
                EditSize = 12,
                FieldDescription = "Data do Processo",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// The stored field name is NrProcessoCbk, not the method's wording. Renaming it would make
        /// Down try to delete a field that Up never created.
        /// </summary>
        private UserField ObterCampoNumeroDoProcesso()
        {
            return new UserField
            {
                FieldName = "NrProcessoCbk",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 20,
                FieldDescription = "Nr. Processo Chargeback",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Alphanumeric field of 20 characters for the document/NSU number.
        /// </summary>
        private UserField ObterCampoNumeroDocNsu()
        {
            return new UserField
            {
                FieldName = "NumeroDocNsu",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 20,
                FieldDescription = "Número Doc/Nsu",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Alphanumeric field allowing up to 100 characters.
        /// </summary>
        private UserField ObterCampoOrigemDoCancelamento()
        {
            return new UserField
            {
                FieldName = "OrigemCancelamento",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 100,
                FieldDescription = "Origem do Cancelamento",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Single-character flag. EditSize 1 fits the valid values "1" (Sim) and "0" (Não), and
        /// DefaultValue "0" marks a sale as not recognized until set.
        /// </summary>
        private UserField ObterCampoReconhecido()
        {
            return new UserField
            {
                FieldName = "Reconhecido",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 1,
                FieldDescription = "Venda Reconhecida",
                ValidValues = new System.Collections.Generic.Dictionary<string, string>
                {
                    {"1", "Sim"},
                    {"0", "Não"}
                },
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };
        }

        /// <summary>
        /// Date field stored as DataReconhecimento, paired with the Reconhecido flag.
        /// </summary>
        private UserField ObterCampoDataDoReconhecimento()
        {
            return new UserField
            {
                FieldName = "DataReconhecimento",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Date,
                EditSize = 12,
                FieldDescription = "Venda Reconhecida em",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Longest text field here, at 200 characters.
        /// </summary>
        private UserField ObterCampoMotivoCancelamento()
        {
            return new UserField
            {
                FieldName = "MotivoCancelamento",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Alpha,
                EditSize = 200,
                FieldDescription = "Motivo do Cancelamento",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Date field stored as DataCancelamento.
        /// </summary>
        private UserField ObterCampoDataDoCancelamento()
        {
            return new UserField
            {
                FieldName = "DataCancelamento",
                SboTableName = "OCRH",
                Type = BoFieldTypes.db_Date,
                EditSize = 12,
                FieldDescription = "Data do Cancelamento",
                Mandatory = BoYesNoEnum.tNO
            };
        }

        /// <summary>
        /// Deletes the same sixteen fields in the order Up added them. Each factory rebuilds the
        /// definition, so only the table and field name need to match what exists.
        /// </summary>
        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoReconhecido());
            UserFieldRepository.Delete(ObterCampoDataDoReconhecimento());
            UserFieldRepository.Delete(ObterCampoMotivoCancelamento());
            UserFieldRepository.Delete(ObterCampoDataDoCancelamento());
            UserFieldRepository.Delete(ObterCampoOrigemDoCancelamento());
            UserFieldRepository.Delete(ObterCampoDataDoRvRo());
            UserFieldRepository.Delete(ObterCampoNumeroRvRo());
            UserFieldRepository.Delete(ObterCampoNumeroDocNsu());
            UserFieldRepository.Delete(ObterCampoNumeroDoProcesso());
            UserFieldRepository.Delete(ObterCampoDataDoProcesso());
            UserFieldRepository.Delete(ObterCampoIdConciliacaoVenda());
            UserFieldRepository.Delete(ObterCampoIdConciliacaoPagamento());
            UserFieldRepository.Delete(ObterCampoBanco());
            UserFieldRepository.Delete(ObterCampoAgencia());
            UserFieldRepository.Delete(ObterCampoContaCorrente());
            UserFieldRepository.Delete(ObterCampoDataDeVencimento());
        }
    }
}
