/*
 * Holds one contact person of a partner, linked by ParceiroCodigo, with name parts, phone and
 * email details, and whether the contact may receive payments.
 */
namespace MeldeVel.Dominio.Parceiros
{
    public class ParceiroContato
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public string PrimeiroNome { get; set; }
        public string SegundoNome { get; set; }
        public string SobrenomeNome { get; set; }
        /// <summary>
        /// Null middle or last names become empty in the concatenation. For example, Ana with no
        /// other parts gives "Ana  " with two trailing spaces.
        /// </summary>
        public string NomeDoContato => (PrimeiroNome ?? "") + " " + SegundoNome + " " + SobrenomeNome;
        public string CnpjCpfAutorizado { get; set; }
        public string Email { get; set; }
        public bool BeneficiarioPagamento { get; set; }
        public string Telefone1 { get; set; }
        public string Telefone2 { get; set; }
        public string Celular { get; set; }
    }
}
