/*
 * Carries partner search criteria, including paging values and two string lists that the
 * constructor initializes so callers can add identifiers without a null check.
 */
namespace MeldeVel.Dominio.Parceiros.Filtros
{
    using System.Collections.Generic;

    public class FiltroParceiro
    {
        public FiltroParceiro()
        {
            IdentificadoresExtrato = new List<string>();
            CnpjsCpfsSemFormato = new List<string>();
        }

        public TipoDeParceiro Tipo { get; set; }

        public string Codigo { get; set; }

        public string Email { get; set; }

        public string Telefone { get; set; }

        public string Celular { get; set; }

        public string CnpjCpf { get; set; }

        public int LimitarLinha { get; set; }

        public int PularLinhas { get; set; }

        public bool PessoaJurica { get; set; }

        public List<string> IdentificadoresExtrato { get; set; }

        public List<string> CnpjsCpfsSemFormato { get; set; }
    }

    public class FIltroParceiroContato
    {
        public string ParceiroCodigo { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
        public string Celular { get; set; }
    }
}
