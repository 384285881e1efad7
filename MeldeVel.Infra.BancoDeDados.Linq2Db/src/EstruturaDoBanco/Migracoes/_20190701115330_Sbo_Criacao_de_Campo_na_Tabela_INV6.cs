/*
 * Adds two SAP Business One user fields to table INV6. IB_FormaPgto is a free-text field of up to
 * 50 characters, and IB_GerarBoleto is restricted to a yes/no list. Up builds each definition with
 * a private factory and passes it to the repository.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190701115330, "Criação dos Campos [U_IB_FormaPgto, U_IB_GerarBoleto] na Tabela INV6")]
    public class _20190701115330_Sbo_Criacao_de_Campo_na_Tabela_INV6 : MigrationSbo
    {
        public override void Up()
        {
            // The fields are added one after the other, so if the first call throws, the second
            // never runs.
            UserFieldRepository.Add(GetUserFieldFormaPgto());
            UserFieldRepository.Add(GetUserFieldGeraBoleto());
        }

        private UserField GetUserFieldFormaPgto()
        {
            var tabelaSbo = new UserField()
            {
                SboTableName = "INV6",
                FieldName = "IB_FormaPgto",
                FieldDescription = "Forma de Pagamento",
                EditSize = 50,
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO
            };

            return tabelaSbo;
        }

        private UserField GetUserFieldGeraBoleto()
        {
            var tabelaSbo = new UserField()
            {
                SboTableName = "INV6",
                FieldName = "IB_GerarBoleto",
                FieldDescription = "Gerar Boleto",
                EditSize = 1,
                SubType = BoFldSubTypes.st_None,
                Type = BoFieldTypes.db_Alpha,
                ValidValues = new Dictionary<string, string> { { "1", "Sim" }, { "0", "Não" } },
                DefaultValue = "1"
            };

            return tabelaSbo;
        }

        public override void Down()
        {
        }
    }
}
