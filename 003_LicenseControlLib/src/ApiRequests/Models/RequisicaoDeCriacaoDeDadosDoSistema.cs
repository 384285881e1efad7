/*
 * Registers system data for an installation: SAP system and install ids, hardware key, user,
 * product, database and versions, plus a list of detail entries. SystemDatasRepository sends it
 * through Post as a JSON body with the snake-case serializer strategy. InSnakeCase is not used for
 * it and throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using LicenseControlLib.ApiRequests.Interfaces;
using LicenseControlLib.ApiRequests.Serializers;

namespace LicenseControlLib.ApiRequests.Models
{
    public class RequisicaoDeCriacaoDeDadosDoSistema : IRequisicaoDaLicenca
    {
        public string SystemId { get; set; }
        public string InstallId { get; set; }
        public string HardwareKey { get; set; }
        public string Usuario { get; set; }
        public string Produto { get; set; }
        public string Banco { get; set; }
        public string VersaoDoBanco { get; set; }
        public string VersaoDoAddon { get; set; }
        public string VersaoDoSap { get; set; }
        public List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> Detalhes { get; set; }

        public object InSnakeCase()
        {
            throw new NotSupportedException();
        }
    }
}
