/*
 * Registers a user field BoletoGeradoServ on the SBO tables OINV and ODPI through
 * UserFieldRepository, with "0" meaning Não, "1" meaning Sim and "0" as the default. The two
 * builder methods differ only in SboTableName, and Up adds the OINV field before the ODPI one.
 * Down is empty, so rolling back leaves both fields in place.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
        [Migration(20190111120430, "Criaçao do Campo [BoletoGeradoServ] nas Tabelas OINV e ODPI Indica que o boleto foi gerado pelo serviço")]
        public class _20190111120430_Sbo_Criacao_De_Campos_Tabelas_OINV_ODPI_Para_Indicar_Boleto_Gerado_pelo_servico : MigrationSbo
        {
            public override void Down()
            {
                //nao faz nada
            }

            public override void Up()
            {
                // Each builder call returns a new UserField, so the two registrations share no
                // object.
                UserFieldRepository.Add(GetUserFieldGenerateBoeByServToOINV());
                UserFieldRepository.Add(GetUserFielddGenerateBoeByServToODPI());
            }

            private UserField GetUserFieldGenerateBoeByServToOINV()
            {
                // The interpolated keys $"{0}" and $"{1}" yield the strings "0" and "1", which
                // match the DefaultValue "0" set below.
                var validValues = new Dictionary<string, string> { { $"{0}", "Não" }, { $"{1}", "Sim" } };
                // ValidValues starts as an empty dictionary, and the loop below copies each pair
                // of validValues into it; EditSize is 2 while each code is one character long.
                var usuarioCampo = new UserField()
                {
                    SboTableName = "OINV",
                    FieldName = "BoletoGeradoServ",
                    FieldDescription = "Boleto Gerado pelo Serviço",
                    EditSize = 2,
                    Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                    SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                    Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                    DefaultValue = "0",
                    ValidValues = new Dictionary<string, string>()
                };
                // adicionando valores válidos
                foreach (var values in validValues)
                    usuarioCampo.ValidValues.Add(values.Key, values.Value);
                //retorno
                return usuarioCampo;
            }

            /// <summary>
            /// Builds the same field as GetUserFieldGenerateBoeByServToOINV with SboTableName ODPI,
            /// so any change to one builder has to be made in the other to keep both tables' fields
            /// alike.
            /// </summary>
            private UserField GetUserFielddGenerateBoeByServToODPI()
            {
                var validValues = new Dictionary<string, string> { { $"{0}", "Não" }, { $"{1}", "Sim" } };
                var usuarioCampo = new UserField()
                {
                    SboTableName = "ODPI",
                    FieldName = "BoletoGeradoServ",
                    FieldDescription = "Boleto Gerado pelo Serviço",
                    EditSize = 2,
                    Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                    SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                    Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                    DefaultValue = "0",
                    ValidValues = new Dictionary<string, string>()
                };
                // adicionando valores válidos
                foreach (var values in validValues)
                    usuarioCampo.ValidValues.Add(values.Key, values.Value);
                //retorno
                return usuarioCampo;
            }

        }

    
}
