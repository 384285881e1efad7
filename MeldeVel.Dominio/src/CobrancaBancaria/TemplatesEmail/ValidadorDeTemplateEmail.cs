/*
 * Validates a TemplateEmail with FluentValidation. The description, unique company links, at least
 * one selected status and a positive day count for recurring sends are rules outside any rule set.
 * The subject and message checks belong to the named rule sets SALVAR_TEMPLATE_WHATSAPP and
 * SALVAR_TEMPLATE_EMAIL and run only when a caller selects them.
 */
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail {

    public class ValidadorDeTemplateEmail : AbstractValidator<TemplateEmail> {
        private readonly ITodosOsTemplateEmailVinculoEmpresa _todosOsTemplateEmailVinculoEmpresa;

        public ValidadorDeTemplateEmail(ITodosOsTemplateEmailVinculoEmpresa todosOsTemplateEmailVinculoEmpresa)
        {
            this._todosOsTemplateEmailVinculoEmpresa = todosOsTemplateEmailVinculoEmpresa;
            RuleFor(c => c.Descricao)
                .NotEmpty()
                .WithMessage("Descrição do Template Obrigatória!");
            // The WhatsApp set checks only EmailAssuntoCustomizado; the e-mail set requires both
            // EmailAssuntoCustomizado and EmailMensagemCustomizada.
            RuleSet("SALVAR_TEMPLATE_WHATSAPP", ()=>{
                RuleFor(c => c.EmailAssuntoCustomizado)
                .NotEmpty()
                .WithMessage("Mensagem Customizada do Template Obrigatório!");
            });
            RuleSet("SALVAR_TEMPLATE_EMAIL", ()=>{
                RuleFor(c => c.EmailAssuntoCustomizado)
                .NotEmpty()
                .WithMessage("Assunto Email do Template Obrigatório!");
                RuleFor(c => c.EmailMensagemCustomizada)
                .NotEmpty()
                .WithMessage("Mensagem Email do Template Obrigatória!");
            });
            // These Must rules take the whole template because each needs more than one field or a
            // collection.
            RuleFor(c => c)
                .Must(ValidarEmpresaDuplicadaTemplate)
                .WithMessage("Existe template vínculado mais de um vez para a mesma empresa!");
            RuleFor(c => c)
                .Must(ValidarStatusBoleto)
                .WithMessage("É necessário vincular pelo menos um status ao template!");
            RuleFor(c => c)
               .Must(ValidarEnvioRecorrete)
               .WithMessage("Não e permitir salva um template onde numero de dias para envio seja negativo para envio recorrente");
        }

        /// <summary>
        /// Templates without EnvioRecorrente pass; recurring ones need NumeroDiasParaEnvio above
        /// zero, so 0 fails as well as -3.
        /// </summary>
        private bool ValidarEnvioRecorrete(TemplateEmail template) {
            if (!template.EnvioRecorrente)
                return true;

            return template.NumeroDiasParaEnvio > 0;
        }

        /// <summary>
        /// Passes only if at least one status has Selecionado set; an empty list fails.
        /// </summary>
        private bool ValidarStatusBoleto(TemplateEmail template)
        {
            return template.StatusBoletos.Exists(c => c.Selecionado);
        }

        /// <summary>
        /// Groups the company links by EmpresaId and fails if any group has more than one entry,
        /// e.g. links to companies 5, 7, 5 fail.
        /// </summary>
        private bool ValidarEmpresaDuplicadaTemplate(TemplateEmail templateEmail)
        {
            var duplicadoVinculoTemplate = (from t in templateEmail.TemplateEmailVinculoEmpresas
                                           group t by t.EmpresaId into g
                                           select new { EmpresaId = g.Key, NumTemplatesVinculado = g.Count()})
                                          .Any(a => a.NumTemplatesVinculado > 1);

            return !duplicadoVinculoTemplate;
        }
    }
}
