/*
 * Removes thirty user-defined fields from the OBOE table through the SAPbobsCOM-based MigrationSbo
 * base class. Up builds the field definitions in ObterCamposParaRemocao, turns the list into an
 * array and passes the whole batch to RemoveUserField in a single call. Each entry names the table
 * and the field. It also repeats the full field description: type, size, subtype, mandatory flag,
 * default and valid values. Every entry targets SboTableName "OBOE", so the batch touches no other
 * table.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The version number fixes this migration's place in FluentMigrator's ordering and must stay
    /// unique among all migrations. The description text is only a label recorded with the applied
    /// version and has no effect on what runs.
    /// </summary>
    [Migration(20210218112201, "Remoção dos campos de usuário da Tabela OBOE")]
    public class _20210218112201_Sbo_Remocao_Campo_Usuario_Tabela_OBOE : MigrationSbo
    {
        /// <summary>
        /// Runs when the runner applies this version. The list is built fresh on each call, so
        /// nothing is kept between runs.
        /// </summary>
        public override void Up()
        {
            var camposUsuarios = ObterCamposParaRemocao();
            // ToArray converts the list into the array form RemoveUserField is called with. All
            // thirty definitions go out in that one call rather than one call per field.
            RemoveUserField(camposUsuarios.ToArray());
        }

        /// <summary>
        /// Returns a new list on each call. Entries come in two styles. Most of the early ones give
        /// only FieldName, table, Type, EditSize and description. Later ones add SubType, Mandatory
        /// = tNO, DefaultValue and, for TipoDePagamento and BoletoMultaJuros, ValidValues. For
        /// example, BoletoMultaJuros is a one-character db_Alpha field whose valid values map "1"
        /// to Sim and "0" to Não, with default "0". TipoDePagamento, DtReferenciaDarf and
        /// ItemDeFormulario set no EditSize, so that property keeps whatever UserField gives it by
        /// default.
        /// </summary>
        private List<UserField> ObterCamposParaRemocao()
        {
            // Float fields use SubType to tell money from percentages. st_Price is used for values
            // such as ValorDoBoleto and VlrMultaDarf, and st_Percentage for PrcDescAntecip1 and
            // PrcDescAntecip2. Numeric codes are db_Numeric, mostly with EditSize 11, and dates
            // are db_Date.
            var lista = new List<UserField>
            {
                new UserField {FieldName = "TipoMeioPagamento", SboTableName = "OBOE", Type = BoFieldTypes.db_Numeric, EditSize = 11, FieldDescription = "Meio de pagamento"},
                new UserField {FieldName = "TipoTransf", SboTableName = "OBOE", Type = BoFieldTypes.db_Numeric, EditSize = 11, FieldDescription = "Tipo Transf"},
                new UserField {FieldName = "CodigoBanco", SboTableName = "OBOE", Type = BoFieldTypes.db_Alpha, EditSize = 8, FieldDescription = "Código do banco"},
                new UserField {FieldName = "TipoBoleto", SboTableName = "OBOE", Type = BoFieldTypes.db_Numeric, EditSize = 11, FieldDescription = "Tipo boleto"},
                new UserField {FieldName = "NumeroDoDocumento", SboTableName = "OBOE", Type = BoFieldTypes.db_Alpha, EditSize = 100, FieldDescription = "Número documento"},
                new UserField {FieldName = "Vencimento", SboTableName = "OBOE", Type = BoFieldTypes.db_Date, EditSize = 12, FieldDescription = "Vencimento"},
                new UserField {FieldName = "ValorDoBoleto", SboTableName = "OBOE", Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Price, EditSize = 18, FieldDescription = "Valor do boleto"},
                new UserField {FieldName = "VlDescAntecip1", SboTableName = "OBOE", Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Price, EditSize = 18, FieldDescription = "Valor desconto antecipacao 1"},
                new UserField {FieldName = "PrcDescAntecip1", SboTableName = "OBOE", Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Percentage, EditSize = 18, FieldDescription = "% Desconto Antecipacao 1"},
                new UserField {FieldName = "VlDescAntecip2", SboTableName = "OBOE", Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Price, EditSize = 18, FieldDescription = "Valor Desconto Antecipacao 2"},
                new UserField {FieldName = "PrcDescAntecip2", SboTableName = "OBOE", Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Percentage, EditSize = 18, FieldDescription = "% Desconto Antecipacao 2"},
                new UserField {FieldName = "CodigoContaDoForn", SboTableName = "OBOE", Type = BoFieldTypes.db_Numeric, EditSize = 11, FieldDescription = "Cód Fornecedor da conta"},
                new UserField {FieldName = "NumeroDaConta", SboTableName = "OBOE", Type = BoFieldTypes.db_Alpha, EditSize = 30, FieldDescription = "Nº da conta"},
                new UserField {FieldName = "NumeroDaAgencia", SboTableName = "OBOE", Type = BoFieldTypes.db_Alpha, EditSize = 30, FieldDescription = "Nº da agência"},
                new UserField {FieldName = "Finalidade", SboTableName = "OBOE", Type = BoFieldTypes.db_Alpha, EditSize = 30, FieldDescription = "Finalidade"},
                new UserField {FieldName = "VlDaTransferencia", SboTableName = "OBOE", Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Price, EditSize = 18, FieldDescription = "Valor da transferência"},
                new UserField {FieldName = "FormaPagtoBanco", SboTableName = "OBOE", Type = BoFieldTypes.db_Numeric, EditSize = 11, FieldDescription = "Forma de Pagamento No Banco"},
                new UserField {FieldName = "SegmentoDoBoleto", SboTableName = "OBOE", Type = BoFieldTypes.db_Numeric, EditSize = 11, FieldDescription = "Segmento do Boleto"},
                new UserField {SboTableName = "OBOE", FieldName = "CodigoDaReceita", FieldDescription = "Codigo da Receita", EditSize = 10, Type = BoFieldTypes.db_Alpha, SubType = BoFldSubTypes.st_None, Mandatory = BoYesNoEnum.tNO, DefaultValue = "0"},
                new UserField {SboTableName = "OBOE", FieldName = "IdentificadorFgts", FieldDescription = "Identificador do Fgts", EditSize = 16, Type = BoFieldTypes.db_Alpha, SubType = BoFldSubTypes.st_None, Mandatory = BoYesNoEnum.tNO, DefaultValue = "0"},
                new UserField {SboTableName = "OBOE", FieldName = "TipoDePagamento", FieldDescription = "Tipo de Pagamento Banco",  Type = BoFieldTypes.db_Numeric, SubType = BoFldSubTypes.st_None, Mandatory = BoYesNoEnum.tNO, DefaultValue = "1", ValidValues = new Dictionary<string, string>{}},
                new UserField {SboTableName = "OBOE", FieldName = "VlrPrincipDarf", FieldDescription = "Valor Principal Darf",  EditSize = 18, Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Price, Mandatory = BoYesNoEnum.tNO},
                new UserField {SboTableName = "OBOE", FieldName = "VlrMultaDarf", FieldDescription = "Valor de Multa Darf", EditSize = 18,  Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Price, Mandatory = BoYesNoEnum.tNO},
                new UserField {SboTableName = "OBOE", FieldName = "VlrJuroDarf", FieldDescription = "Valor de Juros /Encargos Darf", EditSize = 18,  Type = BoFieldTypes.db_Float, SubType = BoFldSubTypes.st_Price, Mandatory = BoYesNoEnum.tNO},
                new UserField {SboTableName = "OBOE", FieldName = "DtReferenciaDarf", FieldDescription = "Data Referência Darf", Type = BoFieldTypes.db_Date, SubType = BoFldSubTypes.st_None, Mandatory = BoYesNoEnum.tNO},
                new UserField {SboTableName = "OBOE", FieldName = "ItemDeFormulario", FieldDescription = "Item de Formulário", Type = BoFieldTypes.db_Numeric, SubType = BoFldSubTypes.st_None, Mandatory = BoYesNoEnum.tNO},
                new UserField {FieldName = "BeneficPag", SboTableName = "OBOE", Type = BoFieldTypes.db_Numeric, EditSize = 11, FieldDescription = "Beneficiário de Pagamento", Mandatory = BoYesNoEnum.tNO, DefaultValue = "0"},
                new UserField {SboTableName = "OBOE", FieldName = "CnpjContribuinte", FieldDescription = "CNPJ do Contribuinte", EditSize = 20, Type = BoFieldTypes.db_Alpha, SubType = BoFldSubTypes.st_None, Mandatory = BoYesNoEnum.tNO, DefaultValue = "0"},
                new UserField {SboTableName = "OBOE", FieldName = "BoletoMultaJuros", FieldDescription = "Boleto com Multa/Juros", Mandatory = BoYesNoEnum.tNO, EditSize = 1, SubType = BoFldSubTypes.st_None, Type = BoFieldTypes.db_Alpha, ValidValues = new Dictionary<string, string> { { "1", "Sim" }, { "0", "Não" }}, DefaultValue = "0"},
                new UserField {FieldName = "DataDaTransf", SboTableName = "OBOE", Type = BoFieldTypes.db_Date, EditSize = 18, FieldDescription = "Data da transferência"},
            };
            return lista;
        }

        public override void Down()
        {
        }
    }
}
