/*
 * Defines an optional status field named BoeServiceStatus on the SBO table OINV as a migration
 * built on MigrationSbo. Up and Down both get the field definition from the same private builder
 * and pass it to UserFieldRepository: Up calls Add and Down calls Delete. Because of this, both
 * directions always name the same table and field.
 */
using System;
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170221092301, "Criação do Campo de usuário([U_BoeServiceStatus]) na tabela de Nota Fiscal de Saída para controle do serviço no envio de Boletos por email")]
    public class _20170221092301_Criacao_Campo_Usuario_na_Tabela_OINV_Para_Controle_Do_Envio_Do_Boleto_Pelo_Servico : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(GetUserFieldBoeServiceStatusToOINV());
        }

        /// <summary>
        /// Builds a new UserField on every call. It is a 20-wide alphanumeric field that is not
        /// mandatory, has the default "0", and allows the four codes listed below.
        /// </summary>
        private UserField GetUserFieldBoeServiceStatusToOINV()
        {
            var validValues = new Dictionary<string, string>
            {
                { "0", "Não definido" },
                { "1", "Pendente" },
                { "2", "Enviado" },
                { "3", "Erro" }
            };

            // ValidValues is set to an empty dictionary here so that the loop below has a
            // collection to fill.
            var organizacaoEntidaedeCampo = new UserField
            {
                SboTableName = "OINV",
                FieldName = "BoeServiceStatus",
                FieldDescription = "Situação do Boleto",
                EditSize = 20,
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0",
                ValidValues = new Dictionary<string, string>()
            };

            // The keys come from a dictionary, so they are distinct and each Add on ValidValues
            // succeeds.
            foreach (var registro in validValues)
                organizacaoEntidaedeCampo.ValidValues.Add(registro.Key,registro.Value);

            return organizacaoEntidaedeCampo;
        }

        public override void Down()
        {
            // Rebuilding the definition instead of keeping one from Up means Delete gets the same
            // table and field name even when the migration runs in a separate process.
            UserFieldRepository.Delete(GetUserFieldBoeServiceStatusToOINV());
        }
    }
}
