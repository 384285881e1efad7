
/*
 * Links a template to one boleto status, with a flag saying whether it is selected.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public class TemplateEmailStatusBoleto
    {
        public int Codigo { get; set; }
        public bool Selecionado { get; set; }
        public int StatusId { get; set; }
        public string StatusDesc { get; set; }
        public int TemplateId { get; set; }

    }
}
