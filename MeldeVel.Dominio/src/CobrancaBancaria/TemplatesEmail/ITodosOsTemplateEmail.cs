/*
 * Repository contract for TemplateEmail records, covering adding, updating, deleting by id and
 * several reads.
 */
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public interface ITodosOsTemplateEmail
    {
        int Adicionar(TemplateEmail templateEmail);
        void Atualizar(TemplateEmail templateEmail);
        void DeletarPor(int tampleteId);
        List<TemplateEmail> ObterTodos();
        /// <summary>
        /// Takes an array of IFiltroTemplateEmail, each supplying its own predicate expression. The
        /// implementation decides how they are combined.
        /// </summary>
        List<TemplateEmail> ObterPor(IFiltroTemplateEmail[] filtrotemplateEmails);
        List<TemplateEmail> ObterPor(List<int> templatesIds);
        TemplateEmail ObterPor(int id);
    }
}
