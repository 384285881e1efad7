/*
 * Business partner returned by the licensing/parceiro routes, with names, tax identifiers, phones
 * and comments as plain strings. Contacts and addresses are nested lists. The relations list holds
 * further Parceiro objects of the same shape. Each list stays null unless the response fills it.
 */
using System.Collections.Generic;

namespace LicenseControlLib.ApiRequests.Models
{
    public class Parceiro
    {
        public int id { get; set; }
        public string nome { get; set; }
        public string razao_social { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string tipo_pessoa { get; set; }
        public string email { get; set; }
        public string telefone1 { get; set; }
        public string telefone2 { get; set; }
        public string telefone_cel { get; set; }
        public string comentarios { get; set; }
        public string tipo_parceiro { get; set; }
        public string inscricao_estadual { get; set; }
        public string uf_inscricao_estadual { get; set; }
        public List<Contato> contatos { get; set; }
        public List<Endereco> endereco { get; set; }
        public List<Parceiro> relations { get; set; }
    }
}
