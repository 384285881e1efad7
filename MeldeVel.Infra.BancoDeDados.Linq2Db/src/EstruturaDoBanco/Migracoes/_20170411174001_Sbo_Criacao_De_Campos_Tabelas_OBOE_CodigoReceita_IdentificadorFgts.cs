/*
 * Adds two optional alphanumeric user-defined fields, CodigoDaReceita and IdentificadorFgts, to
 * the OBOE table of SAP Business One through UserFieldRepository.Add. Each definition is built by
 * its own private method. Down does nothing.
 */
using System;
using FluentMigrator;
using SAPbobsCOM;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Classe de Migração resposável por criar o campo definido pelo usuário SAP [IdentificadorFgts]
    /// e [CodigoDaReceita] na tabela [OBOE] ordem de pagamento.
    /// </summary>
    [Migration(20170411174001, "Criaçao do Campo [CodigoDaReceita, IdentificadorFgts] na Tabela OBOE")]
    public class _20170411174001_Sbo_Criacao_De_Campos_Tabelas_OBOE_CodigoReceita_IdentificadorFgts
        : MigrationSbo
    {
        /// <summary>
        /// Down is empty, so rolling back past version 20170411174001 leaves both OBOE fields
        /// defined.
        /// </summary>
        public override void Down()
        {
        }

        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldCodigoDaReceita());
            UserFieldRepository.Add(GetUserFieldIdentificadorFgts());
        }

        /// <summary>
        /// EditSize 10 matches the AsString(10) column CodigoDaReceita that version 20170411174601
        /// adds to PagamentosDaOrdemDePagamento.
        /// </summary>
        private UserField GetUserFieldCodigoDaReceita()
        {
            // No ValidValues are set, unlike the status fields in other migrations, so the field
            // is not limited to a fixed list of keys.
            UserField userFieldCodigoDaReceita = new UserField
            {
                SboTableName = "OBOE",
                FieldName = "CodigoDaReceita",
                FieldDescription = "Codigo da Receita",
                EditSize = 10,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            return userFieldCodigoDaReceita;
        }

        /// <summary>
        /// EditSize 16 matches the AsString(16) column IdentificadorFgts added at version
        /// 20170411174601.
        /// </summary>
        private UserField GetUserFieldIdentificadorFgts()
        {
            UserField userFieldIdentificadorFgts = new UserField
            {
                SboTableName = "OBOE",
                FieldName = "IdentificadorFgts",
                FieldDescription = "Identificador do Fgts",
                EditSize = 16,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                DefaultValue = "0"
            };

            return userFieldIdentificadorFgts;
        }
    }
}
