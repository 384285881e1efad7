/*
 * Repository contract for TemplateEmailStatusBoleto records. Records are added in batches and are
 * removed or listed per template id or per list of template ids.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public interface ITodosOsTempleteEmailStatusBoleto
    {
        void Adicionar(List<TemplateEmailStatusBoleto> templateEmailStatusBoletos);
        void RemoverPor(int templateId);
        List<TemplateEmailStatusBoleto> ObterTodosPor(int templateId);
        List<TemplateEmailStatusBoleto> ObterTodosPor(List<int> templateIds);
        TemplateEmailStatusBoleto ObterPor(int id);
    }
}
