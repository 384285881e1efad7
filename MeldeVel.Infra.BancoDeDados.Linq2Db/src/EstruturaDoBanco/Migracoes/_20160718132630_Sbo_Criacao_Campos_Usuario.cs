/*
 * Defines user fields for SAP Business One through the MigrationSbo base. Up builds one UserField
 * descriptor per field with private factory methods and hands each one to AddUserField in a fixed
 * order: twenty-three fields for the OBOE table and seven for VPM2. Each descriptor carries a
 * field name, a target table, a SAPbobsCOM field type, an optional subtype, an edit size and a
 * label; one of them also sets allowed values, a mandatory flag and a default. The factories keep
 * no shared state and build a new object on each call, so CriarCamposParcela can ask for the same
 * VPM2 definitions again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending version order, so this number places the
    /// migration after the 20160714 ones and before 20160719170915.
    /// </summary>
    [Migration(20160718132630L, "Criação de Campos de Usuário no SAP")]
    public class _20160718132630_Sbo_Criacao_Campos_Usuario : MigrationSbo
    {
        /// <summary>
        /// The call order here, not the order of the factory methods below, decides the order in
        /// which the fields reach AddUserField. Each call builds a new descriptor. The first block
        /// targets OBOE and the second targets VPM2.
        /// </summary>
        public override void Up()
        {
            #region Boleto
            AddUserField(ObterCampoSituacaoDoBoleto());
            AddUserField(ObterCampoTipoMeioPagamento());
            AddUserField(ObterCampoTipoTransf());
            AddUserField(ObterCampoCodigoBanco());
            AddUserField(ObterCampoTipoBoleto());
            AddUserField(ObterCampoCodigoDeBarras());
            AddUserField(ObterCampoLinhaDigitavel());
            AddUserField(ObterCampoNumeroDoDocumento());
            AddUserField(ObterCampoVencimento());
            AddUserField(ObterCampoValorDoBoleto());
            AddUserField(ObterCampoObservacao());
            AddUserField(ObterCampoValorDescontoPorAntecipacao1());
            AddUserField(ObterCampoPorcentagemDescontoPorAntecipacao1());
            AddUserField(ObterCampoValorDescontoPorAntecipacao2());
            AddUserField(ObterCampoPorcentagemDescontoPorAntecipacao2());
            AddUserField(ObterCampoCodigoContaFornecedor());
            AddUserField(ObterCampoNumeroDaConta());
            AddUserField(ObterCampoNumeroDaAgencia());
            AddUserField(ObterCampoCodigoContrato());
            AddUserField(ObterCampoFinalidadeTransf());
            AddUserField(ObterCampoDataTransf());
            AddUserField(ObterCampoValorTrasnf());
            AddUserField(ObterCampoNossoNumeroBanco());
            #endregion

            #region Parcela
            AddUserField(ObterCampoTotalAPagar());
            AddUserField(ObterCampoValorDoDesconto());
            AddUserField(ObterCampoPorcentagemMulta());
            AddUserField(ObterCampoValorMulta());
            AddUserField(ObterCampoPorcentagemJurosMora());
            AddUserField(ObterCampoValorDoJurosMora());
            AddUserField(ObterCampoTotalDoPagamento());
            #endregion
        }

        public override void Down()
        {

        }

        #region Campos Parcela Boleto Bancario

        /// <summary>
        /// NossoNumeroBanco is an alphanumeric field of 15 characters, so a bank number with
        /// leading zeros keeps them instead of being read as a number.
        /// </summary>
        private UserField ObterCampoNossoNumeroBanco()
        {
            return new UserField
            {
                FieldName = "NossoNumeroBanco",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 15,
                FieldDescription = "Nosso Nº no Banco"
            };
        }

        #region Transfrência Bancária

        /// <summary>
        /// The agency number is stored as 30-character text rather than as a number, so values
        /// containing non-digit characters still fit.
        /// </summary>
        private UserField ObterCampoNumeroDaAgencia()
        {
            return new UserField
            {
                FieldName = "NumeroDaAgencia",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 30,
                FieldDescription = "Nº da agência"
            };
        }

        /// <summary>
        /// The stored field is named CodigoDoContrato, not after the method. It is numeric with
        /// edit size 11, the width every db_Numeric field in this class uses.
        /// </summary>
        private UserField ObterCampoCodigoContrato()
        {
            return new UserField
            {
                FieldName = "CodigoDoContrato",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Nº do contrato"
            };
        }

        /// <summary>
        /// The field name is just Finalidade, the same word as its label. It holds up to 30
        /// characters of text.
        /// </summary>
        private UserField ObterCampoFinalidadeTransf()
        {
            return new UserField
            {
                FieldName = "Finalidade",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 30,
                FieldDescription = "Finalidade"
            };
        }

        /// <summary>
        /// DataDaTransf is a db_Date field with edit size 18, while Vencimento, also db_Date, uses
        /// 12.
        /// </summary>
        private UserField ObterCampoDataTransf()
        {
            return new UserField
            {
                FieldName = "DataDaTransf",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Date,
                EditSize = 18,
                FieldDescription = "Data da transferência"
            };
        }

        /// <summary>
        /// db_Float with the st_Price subtype marks this as a money amount. Every float field in
        /// this class, whether price or percentage, uses edit size 18.
        /// </summary>
        private UserField ObterCampoValorTrasnf()
        {
            return new UserField
            {
                FieldName = "VlDaTransferencia",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Valor da transferência"
            };
        }

        /// <summary>
        /// The account number is 30-character text, matching the agency field, so both parts of the
        /// bank details can hold the same length.
        /// </summary>
        private UserField ObterCampoNumeroDaConta()
        {
            return new UserField
            {
                FieldName = "NumeroDaConta",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 30,
                FieldDescription = "Nº da conta"
            };
        }

        /// <summary>
        /// CodigoContaDoForn is numeric with width 11. It holds an integer code, not the account
        /// number itself, which is stored as text in NumeroDaConta.
        /// </summary>
        private UserField ObterCampoCodigoContaFornecedor()
        {
            return new UserField
            {
                FieldName = "CodigoContaDoForn",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Cód Fornecedor da conta"
            };
        }
        #endregion
        /// <summary>
        /// TipoBoleto is numeric and, unlike SituacaoDoBoleto, sets no allowed-value list, so the
        /// definition itself does not restrict which codes are stored.
        /// </summary>
        private UserField ObterCampoTipoBoleto()
        {
            return new UserField
            {
                FieldName = "TipoBoleto",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Tipo boleto"
            };
        }

        /// <summary>
        /// The second anticipation discount mirrors the first: a percentage field here
        /// (st_Percentage) and an amount field in VlDescAntecip2 (st_Price). The code keeps both
        /// values and derives neither from the other.
        /// </summary>
        private UserField ObterCampoPorcentagemDescontoPorAntecipacao2()
        {
            return new UserField
            {
                FieldName = "PrcDescAntecip2",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Percentage,
                EditSize = 18,
                FieldDescription = "% Desconto Antecipacao 2"
            };
        }

        /// <summary>
        /// The amount counterpart of PrcDescAntecip2, typed db_Float with st_Price.
        /// </summary>
        private UserField ObterCampoValorDescontoPorAntecipacao2()
        {
            return new UserField
            {
                FieldName = "VlDescAntecip2",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Valor Desconto Antecipacao 2"
            };
        }

        /// <summary>
        /// First-level percentage, paired with VlDescAntecip1. Up adds the amount first, then this
        /// percentage, then level 2 in the same amount-then-percentage order.
        /// </summary>
        private UserField ObterCampoPorcentagemDescontoPorAntecipacao1()
        {
            return new UserField
            {
                FieldName = "PrcDescAntecip1",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Percentage,
                EditSize = 18,
                FieldDescription = "% Desconto Antecipacao 1"
            };
        }

        /// <summary>
        /// Amount of the first anticipation discount. The label spells it in lowercase, unlike the
        /// level-2 labels.
        /// </summary>
        private UserField ObterCampoValorDescontoPorAntecipacao1()
        {
            return new UserField
            {
                FieldName = "VlDescAntecip1",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Valor desconto antecipacao 1"
            };
        }

        /// <summary>
        /// CodigoBanco is text of 8 characters rather than a number, so codes with leading zeros
        /// keep their exact form.
        /// </summary>
        private UserField ObterCampoCodigoBanco()
        {
            return new UserField
            {
                FieldName = "CodigoBanco",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 8,
                FieldDescription = "Código do banco"
            };
        }

        private UserField ObterCampoMesRef()
        {
            return new UserField
            {
                FieldName = "MesReferencia",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Mês Ref"
            };
        }

        /// <summary>
        /// Observacao is the only db_Memo field here, with edit size 500. That is larger than 254,
        /// the widest alphanumeric field in the class.
        /// </summary>
        private UserField ObterCampoObservacao()
        {
            return new UserField
            {
                FieldName = "Observacao",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Memo,
                EditSize = 500,
                FieldDescription = "Observação"
            };
        }

        /// <summary>
        /// ValorDoBoleto is a price-typed float with edit size 18, like the other money fields on
        /// OBOE.
        /// </summary>
        private UserField ObterCampoValorDoBoleto()
        {
            return new UserField
            {
                FieldName = "ValorDoBoleto",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Valor do boleto"
            };
        }

        /// <summary>
        /// Due date stored as db_Date with edit size 12.
        /// </summary>
        private UserField ObterCampoVencimento()
        {
            return new UserField
            {
                FieldName = "Vencimento",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Date,
                EditSize = 12,
                FieldDescription = "Vencimento"
            };
        }

        /// <summary>
        /// NumeroDoDocumento allows 100 characters of text, far wider than the 3-character
        /// PrefixoNrDocumento column on the contract table.
        /// </summary>
        private UserField ObterCampoNumeroDoDocumento()
        {
            return new UserField
            {
                FieldName = "NumeroDoDocumento",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 100,
                FieldDescription = "Número documento"
            };
        }

        /// <summary>
        /// The typeable payment line is kept as 254-character text, the same width as CodigoBarras,
        /// so the long digit sequences are stored as strings.
        /// </summary>
        private UserField ObterCampoLinhaDigitavel()
        {
            return new UserField
            {
                FieldName = "LinhaDigitavel",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 254,
                FieldDescription = "Linha digitável"
            };
        }

        /// <summary>
        /// CodigoBarras is text of 254 characters, which keeps every digit, including leading
        /// zeros, exactly as given.
        /// </summary>
        private UserField ObterCampoCodigoDeBarras()
        {
            return new UserField
            {
                FieldName = "CodigoBarras",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 254,
                FieldDescription = "Código de barras"
            };
        }

        /// <summary>
        /// TipoMeioPagamento is numeric with width 11 and has no allowed-value list.
        /// </summary>
        private UserField ObterCampoTipoMeioPagamento()
        {
            return new UserField
            {
                FieldName = "TipoMeioPagamento",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Meio de pagamento"
            };
        }

        /// <summary>
        /// This is the only descriptor with allowed values. The keys "1" to "5" are strings because
        /// the field is alphanumeric, and each maps to a label from Gerado to Liquidado. Because
        /// the field is mandatory with DefaultValue "1", a new OBOE record starts as Gerado unless
        /// another key is given. The default matches the first key in the dictionary.
        /// </summary>
        private UserField ObterCampoSituacaoDoBoleto()
        {
            return new UserField
            {
                FieldName = "SituacaoDoBoleto",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 11,
                FieldDescription = "Situação boleto",
                ValidValues = new Dictionary<string, string>
                {
                    { "1", "Gerado" },
                    { "2", "Remessa" },
                    { "3", "Agendado" },
                    { "4", "Rejeitado" },
                    { "5", "Liquidado" }
                },
                Mandatory = SAPbobsCOM.BoYesNoEnum.tYES,
                DefaultValue = "1"
            };
        }

        /// <summary>
        /// TipoTransf is numeric with width 11. Up adds it third, right after TipoMeioPagamento.
        /// </summary>
        private UserField ObterCampoTipoTransf()
        {
            return new UserField
            {
                FieldName = "TipoTransf",
                SboTableName = "OBOE",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Tipo Transf"
            };
        }

        #endregion

        #region Campos Parcela no SAP

        /// <summary>
        /// Passes the same seven VPM2 definitions to AddUserField, in the same order as the second
        /// block of Up. Running both therefore submits those definitions twice.
        /// </summary>
        public void CriarCamposParcela()
        {
            var camposParcela = new List<UserField>();

            #region Campos em Parcela

            AddUserField(ObterCampoTotalAPagar());
            AddUserField(ObterCampoValorDoDesconto());
            AddUserField(ObterCampoPorcentagemMulta());
            AddUserField(ObterCampoValorMulta());
            AddUserField(ObterCampoPorcentagemJurosMora());
            AddUserField(ObterCampoValorDoJurosMora());
            AddUserField(ObterCampoTotalDoPagamento());
            #endregion

            foreach (var item in camposParcela)
            {
            }
        }

        /// <summary>
        /// TotalAPagar is a price-typed float on VPM2, the table used by all seven installment
        /// fields.
        /// </summary>
        private UserField ObterCampoTotalAPagar()
        {
            return new UserField
            {
                FieldName = "TotalAPagar",
                SboTableName = "VPM2",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Total a Pagar"
            };
        }

        /// <summary>
        /// ValorDoDesconto is a price amount on the installment. No percentage field is paired with
        /// it in this class.
        /// </summary>
        private UserField ObterCampoValorDoDesconto()
        {
            return new UserField
            {
                FieldName = "ValorDoDesconto",
                SboTableName = "VPM2",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Valor do Desconto"
            };
        }

        /// <summary>
        /// PorcentMulta holds the fine as a percentage (st_Percentage). ValorMulta holds the money
        /// value, and nothing here computes one from the other.
        /// </summary>
        private UserField ObterCampoPorcentagemMulta()
        {
            return new UserField
            {
                FieldName = "PorcentMulta",
                SboTableName = "VPM2",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Percentage,
                EditSize = 18,
                FieldDescription = "Porcentagem de Multa"
            };
        }

        /// <summary>
        /// ValorMulta is the price-typed amount that pairs with PorcentMulta.
        /// </summary>
        private UserField ObterCampoValorMulta()
        {
            return new UserField
            {
                FieldName = "ValorMulta",
                SboTableName = "VPM2",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Valor da Multa"
            };
        }

        /// <summary>
        /// PrcJurosMora holds the late-interest rate as a percentage. Its amount counterpart is
        /// ValorDoJurosMora.
        /// </summary>
        private UserField ObterCampoPorcentagemJurosMora()
        {
            return new UserField
            {
                FieldName = "PrcJurosMora",
                SboTableName = "VPM2",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Percentage,
                EditSize = 18,
                FieldDescription = "Porcentagem de Mora"
            };
        }

        /// <summary>
        /// ValorDoJurosMora is the money value of late interest, stored as a price float of width
        /// 18.
        /// </summary>
        private UserField ObterCampoValorDoJurosMora()
        {
            return new UserField
            {
                FieldName = "ValorDoJurosMora",
                SboTableName = "VPM2",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Valor de Mora"
            };
        }

        /// <summary>
        /// TotalDoPagamento is the last field Up adds. It is typed like TotalAPagar, and both
        /// totals stay as separate stored fields.
        /// </summary>
        private UserField ObterCampoTotalDoPagamento()
        {
            return new UserField
            {
                FieldName = "TotalDoPagamento",
                SboTableName = "VPM2",
                Type = SAPbobsCOM.BoFieldTypes.db_Float,
                SubType = SAPbobsCOM.BoFldSubTypes.st_Price,
                EditSize = 18,
                FieldDescription = "Total do Pagamento"
            };
        }

        #endregion
    }
}
