/*
 * Service contract for email templates and their links to companies. It covers saving and removing
 * templates, saving or removing a single company link, and reads by id, id list, filter object,
 * company, link or active state.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    public interface IServicoDeTemplateEmail
    {
        void Salvar(TemplateEmail templateEmail);
        void SalvarTemplateEmailVinculoEmpresa(TemplateEmailVinculoEmpresa templateEmailVinculoEmpresa);
        void Remover(TemplateEmail templateEmail);
        void RemoverTemplateVinculoEmprasaPor(int templateId, int empresaId);
        List<TemplateEmail> ObterTodos();
        List<TemplateEmail> ObterTodosVinculoEmpresa();
        /// <summary>
        /// When tipo is omitted, TituloBancario, value 0, is passed.
        /// </summary>
        List<TemplateEmail> ObterTodosVinculoEmpresa(List<int> filiaisIds, TemplateEmailTipoEnum tipo = TemplateEmailTipoEnum.TituloBancario);
        List<TemplateEmail> ObterPor(List<int> templateIds);
        List<TemplateEmail> ObterTodosAtivos();
        List<TemplateEmail> ObterPor(Filtros.FiltroTemplateEmail filtrotemplateEmail);
        TemplateEmail ObterPor(int templeteId);
        List<TemplateEmailVinculoEmpresa> ObterTemplateEmailVinculoEmpresas(int templateId);
        List<TemplateEmail> ObterTemplateEmailPor(int empresaId);
    }
}
