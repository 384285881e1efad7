/*
 * One detail entry of a system-data creation request. It carries company identification (CNPJ,
 * names, city, state), a user count and an add-on usage flag. A list of these travels inside
 * RequisicaoDeCriacaoDeDadosDoSistema.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema
    {
        public string TipoDeDado { get; set; }
        public string Cnpj { get; set; }
        public string Municipio { get; set; }
        public string Estado { get; set; }
        public string NomeFantasia { get; set; }
        public string RazaoSocial { get; set; }
        public string CompanyName { get; set; }
        public string BranchName { get; set; }
        public int ContagemDeUsuarios { get; set; }
        public bool UsadoPeloAddon { get; set; }
    }
}
