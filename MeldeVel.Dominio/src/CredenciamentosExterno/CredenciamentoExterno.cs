/*
 * Links a company, by EmpresaId, to an external partner's id, the partner's code and name, and an
 * external item.
 */
namespace MeldeVel.Dominio.CredenciamentosExterno
{
    public class CredenciamentoExterno
    {
        public int Codigo { get; set; }

        public string IdExterno { get; set; }

        public string CodigoParceiro { get; set; }

        public string NomeParceiro { get; set; }

        public string ItemExterno { get; set; }

        public int EmpresaId { get; set; }
    }
}
