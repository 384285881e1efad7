using System;
using System.Collections.Generic;
using System.Linq;
using LicenseControlLib.ApiRequests.Interfaces;
using Newtonsoft.Json;

namespace LicenseControlLib.ApiRequests.Models
{
    /// <summary>
    /// One CNPJ as last answered by the licence server, kept in the licence row's CnpjDataCheck.
    /// </summary>
    public class CNPJVerificado
    {
        public string Cnpj { get; set; }
        public bool Valido { get; set; }
        public DateTime DataDaVerificacao { get; set; }
    }

    public class RequisicaoDoCnpjValido : IComIdDaLicenca, IRequisicaoDaLicenca
    {
        public string HashLicenseId { get; set; }
        public string CNPJ { get; set; }

        public object InSnakeCase()
        {
            return new { hash_license_id = HashLicenseId, cnpj = CNPJ };
        }
    }

    /// <summary>
    /// The stored answers of the CNPJ check. An answer counts for three days, as the licence's own
    /// re-check does; after that the server is asked again.
    /// </summary>
    public static class ServicoVerificacaoDeCnpj
    {
        public const int DiasDeValidadeDaVerificacao = 3;

        public static List<CNPJVerificado> ObterListaParaString(string cnpjDataCheck)
        {
            if (string.IsNullOrWhiteSpace(cnpjDataCheck))
                return new List<CNPJVerificado>();

            try
            {
                return JsonConvert.DeserializeObject<List<CNPJVerificado>>(cnpjDataCheck) ?? new List<CNPJVerificado>();
            }
            catch (JsonException)
            {
                return new List<CNPJVerificado>();
            }
        }

        public static string ObterStringParaLista(List<CNPJVerificado> lista)
        {
            return JsonConvert.SerializeObject(lista ?? new List<CNPJVerificado>());
        }

        /// <summary>
        /// The stored answer for the CNPJ while it is fresh, else null.
        /// </summary>
        public static bool? CNPJValidoLocalmente(List<CNPJVerificado> lista, string cnpj)
        {
            var verificado = lista.FirstOrDefault(x => x.Cnpj == cnpj);

            if (verificado == null || DateTime.Now >= verificado.DataDaVerificacao.AddDays(DiasDeValidadeDaVerificacao))
                return null;

            return verificado.Valido;
        }

        public static void AtualizarListaComCNPJ(List<CNPJVerificado> lista, string cnpj, bool valido)
        {
            lista.RemoveAll(x => x.Cnpj == cnpj);
            lista.Add(new CNPJVerificado { Cnpj = cnpj, Valido = valido, DataDaVerificacao = DateTime.Now });
        }
    }
}
