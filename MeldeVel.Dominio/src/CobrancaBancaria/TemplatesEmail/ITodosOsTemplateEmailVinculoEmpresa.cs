/*
 * Repository contract for the links between email templates and companies. It offers batch add and
 * update, and removal by a link, by a list of codes or by template id. Reads go by company, by
 * template, or by both.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public interface ITodosOsTemplateEmailVinculoEmpresa
    {
        void Adicionar(List<TemplateEmailVinculoEmpresa> templateEmailVinculoEmpresa);
        void Atualizar(List<TemplateEmailVinculoEmpresa> templateEmailVinculoEmpresa);
        void RemoverPor(TemplateEmailVinculoEmpresa templateEmailVinculoEmpresa);
        void RemoverPor(List<int> codigos);
        void RemoverPor(int templateid);
        List<TemplateEmailVinculoEmpresa> ObterPor(int empresaId);
        /// <summary>
        /// Looks up by company and template together and returns one record rather than a list.
        /// </summary>
        TemplateEmailVinculoEmpresa ObterPor(int empresaId, int templateId);
        List<TemplateEmailVinculoEmpresa> ObterTodosPor(int templateId);
        List<TemplateEmailVinculoEmpresa> ObterTodosPor(List<int> empresaIds);
        List<TemplateEmailVinculoEmpresa> ObterTodos();
    }
}
