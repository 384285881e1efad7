
/*
 * Links a template to one company by id, carrying the company name.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public class TemplateEmailVinculoEmpresa
    {
        public int Codigo { get; set; }
        public int EmpresaId { get; set; }
        public string EmpresaNome { get; set; }
        public int TemplateId { get; set; }
    }
}
