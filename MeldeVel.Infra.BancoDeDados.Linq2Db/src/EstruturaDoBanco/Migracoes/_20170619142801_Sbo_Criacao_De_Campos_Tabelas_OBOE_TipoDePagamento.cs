/*
 * Registers a numeric user field, TipoDePagamento, on the SAP Business One OBOE table through the
 * inherited UserFieldRepository. Its four valid values repeat the codes and labels seeded into
 * TipoDePagamentoBanco, and its default comes from _tipoDePagamentoFornecedor.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170619142801, "Criaçao do Campo [TipoDePagamento] na Tabela OBOE")]
    public class _20170619142801_Sbo_Criacao_De_Campos_Tabelas_OBOE_TipoDePagamento : MigrationSbo
    {
        #region Campos
        /// <summary>
        /// This value becomes the string "1" for DefaultValue, which matches the first valid-value
        /// key below.
        /// </summary>
        private int _tipoDePagamentoFornecedor = 1;
        #endregion

        #region Métodos Públicos
        public override void Down()
        {
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldTipoDePagamento());
        }
        #endregion

        #region Métodos Privados
        private UserField GetUserFieldTipoDePagamento()
        {
            // The keys here are literal strings, not derived from an enum. They must stay in step
            // with codes 1 to 4 of TipoDePagamentoBanco.
            var validValues = new Dictionary<string, string>()
            {
                { "1" , "Fornecedor"},
                { "2" , "Salário"},
                { "3" , "Benefício"},
                { "4" , "Tributo"}
            };

            // The field is numeric and sets no EditSize, unlike the two-character alpha fields
            // registered on OINV and ODPI.
            var userField = new UserField()
            {
                SboTableName = "OBOE",
                FieldName = "TipoDePagamento",
                FieldDescription = "Tipo de Pagamento Banco",
                Type = BoFieldTypes.db_Numeric,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = _tipoDePagamentoFornecedor.ToString(),
                ValidValues = new Dictionary<string, string>()
            };

            foreach (var validValue in validValues)
                userField.ValidValues.Add(validValue.Key, validValue.Value);

            return userField;
        }
        #endregion
    }
}
