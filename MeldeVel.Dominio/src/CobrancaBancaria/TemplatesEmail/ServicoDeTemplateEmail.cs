/*
 * Manages bank-collection message templates, sent by email or WhatsApp: it loads a template with
 * its company links and boleto-status selections, queries templates by filter, company or branch,
 * and saves or removes them. Salvar first validates and writes change-log entries by comparing the
 * incoming template with the stored one, then opens a transaction to insert or update the
 * template, sync its company links and replace its status rows. The log step calls ObterPor(int),
 * which can insert default status rows before Salvar's transaction is opened. The three injected
 * filter objects are kept as fields and reconfigured on each filtered query.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail.Filtros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.LogsCadastro;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail
{
    /// <summary>
    /// Thin domain service that combines the template, link and status repositories with
    /// validation, transactions and field-level change logging.
    /// </summary>
    public class ServicoDeTemplateEmail : IServicoDeTemplateEmail
    {
        private readonly ITodosOsTemplateEmail _todosOsTemplateEmail;
        /// <summary>
        /// Shared instance: MontarFiltroTemplete assigns only the date bound that is set, so a
        /// bound not assigned in a call keeps the value an earlier call on this instance gave it.
        /// </summary>
        private readonly IFiltroTemplateEmailPorDataCadastro _filtroTemplateEmailPorDataCadastro;
        /// <summary>
        /// Shared instance whose TemplateIds are overwritten whenever a filtered query supplies
        /// ids.
        /// </summary>
        private readonly IFiltroTempleteEmailPorIds _filtroTempleteEmailPorIds;
        /// <summary>
        /// Run with a named rule set chosen from the send type in Salvar.
        /// </summary>
        private readonly IValidator<TemplateEmail> _validatorTemplateEmail;
        private readonly ITodosOsTemplateEmailVinculoEmpresa _todosOsTemplateEmailVinculoEmpresa;
        private readonly IFiltroTempleteEmailPorInativo _filtroTempleteEmailPorInativo;
        /// <summary>
        /// Creates the transaction scopes that group the repository writes in Remover and Salvar.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosOsTempleteEmailStatusBoleto _todosOsTempleteEmailStatusBoleto;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Supplies the database name stamped as Ambiente on every log entry written here.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly IServicoLogCadastro _servicoLogCadastro;

        /// <summary>
        /// All collaborators are injected and stored unchanged.
        /// </summary>
        public ServicoDeTemplateEmail(
            ITodosOsTemplateEmail todosOsTemplateEmail,
            IFiltroTemplateEmailPorDataCadastro filtroTemplateEmailPorDataCadastro,
            IFiltroTempleteEmailPorIds filtroTempleteEmailPorIds,
            IValidator<TemplateEmail> validatorTemplateEmail,
            ITodosOsTemplateEmailVinculoEmpresa todosOsTemplateEmailVinculoEmpresa,
            IFiltroTempleteEmailPorInativo filtroTempleteEmailPorInativo,
            IControleDeTransacao controleDeTransacao,
            ITodosOsTempleteEmailStatusBoleto todosOsTempleteEmailStatusBoleto,
            ITodosOsEnumeradores todosOsEnumeradores,
            IEmpresaLocalLogada empresaLocalLogada,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            IBancoDeDadosAddon bancoDeDadosAddon,
            IServicoLogCadastro servicoLogCadastro)
        {
            _todosOsTemplateEmail = todosOsTemplateEmail;
            _filtroTemplateEmailPorDataCadastro = filtroTemplateEmailPorDataCadastro;
            _filtroTempleteEmailPorIds = filtroTempleteEmailPorIds;
            _validatorTemplateEmail = validatorTemplateEmail;
            _todosOsTemplateEmailVinculoEmpresa = todosOsTemplateEmailVinculoEmpresa;
            _filtroTempleteEmailPorInativo = filtroTempleteEmailPorInativo;
            _controleDeTransacao = controleDeTransacao;
            _todosOsTempleteEmailStatusBoleto = todosOsTempleteEmailStatusBoleto;
            _todosOsEnumeradores = todosOsEnumeradores;
            _empresaLocalLogada = empresaLocalLogada;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _servicoLogCadastro = servicoLogCadastro;
        }

        /// <summary>
        /// Never returns null: an unknown id yields an empty TemplateEmail, which still gets the
        /// links and status list stored for that id.
        /// </summary>
        public TemplateEmail ObterPor(int templateId)
        {
            var templateEmail = _todosOsTemplateEmail.ObterPor(templateId);
            if(templateEmail == null) templateEmail = new TemplateEmail();
            templateEmail.TemplateEmailVinculoEmpresas = _todosOsTemplateEmailVinculoEmpresa.ObterTodosPor(templateId);
            templateEmail.StatusBoletos = ObterStatusBoletos(templateId);
            return templateEmail;
        }

        /// <summary>
        /// Builds one entry per boleto status, skipping keys 5 and 0, and marks as selected those
        /// stored for the template. When nothing is stored, EmAberto and Vencido are preselected
        /// and, for an existing template (id &gt; 0), also written, so a read can insert rows.
        /// Example: templateId 0 returns the full list with only the two defaults selected and
        /// writes nothing.
        /// </summary>
        private List<TemplateEmailStatusBoleto> ObterStatusBoletos(int templateId)
        {
            var statusBoletos = new List<TemplateEmailStatusBoleto>();
            var templateStatusBoleto = _todosOsTempleteEmailStatusBoleto.ObterTodosPor(templateId);
            // Keys 5 and 0 never appear in the list, so they can never be selected or saved
            // through it.
            var statusParaIguinorar = new List<int>() { 5, 0 };
            var todosStatus = ObterTodosOsStatusDeBoletoDeCobranca().Where(c => !statusParaIguinorar.Contains(c.Key));
            var statusPadraoIds = ObterStatusBoletosPadrao().Select(c => (int)c);

            foreach(var s in todosStatus)
            {
                statusBoletos.Add(new TemplateEmailStatusBoleto()
                {
                    Selecionado = false,
                    StatusId = s.Key,
                    StatusDesc = s.Value,
                    TemplateId = templateId
                });
            }
            // An empty stored set means the template was never configured, not that the user
            // cleared every status.
            if(!templateStatusBoleto.Any())
            {
                statusBoletos.Where(c => statusPadraoIds.Contains(c.StatusId)).ToList().ForEach(c => c.Selecionado = true);
                // Only the selected defaults are stored, matching how
                // SalvarTemplateEmailVinculoEmprasa keeps only selected rows.
                if(templateId > 0) _todosOsTempleteEmailStatusBoleto.Adicionar(statusBoletos.Where(c => c.Selecionado).ToList());
            }
            else statusBoletos.Where(c => templateStatusBoleto.Select(x => x.StatusId).Contains(c.StatusId)).ToList().ForEach(x => x.Selecionado = true);
            return statusBoletos;
        }

        /// <summary>
        /// Default selection used when a template has no stored statuses.
        /// </summary>
        private List<StatusDeBoletoEnum> ObterStatusBoletosPadrao()
        {
            return new List<StatusDeBoletoEnum>() { StatusDeBoletoEnum.EmAberto, StatusDeBoletoEnum.Vencido };
        }

        /// <summary>
        /// Turns every StatusDeBoletoEnum value into its numeric key and description, the source
        /// list for the status checkboxes.
        /// </summary>
        private List<KeyValuePair<int, string>> ObterTodosOsStatusDeBoletoDeCobranca()
        {
            var keys = _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>().Select(c => new KeyValuePair<int, string>((int)c.ID, c.Description));
            return keys.ToList();
        }
        /// <summary>
        /// Runs the filtered query with whatever filters MontarFiltroTemplete produced; an empty
        /// array is passed when no criterion is set.
        /// </summary>
        public List<TemplateEmail> ObterPor(FiltroTemplateEmail filtrotemplateEmail)
        {
            var filtros = MontarFiltroTemplete(filtrotemplateEmail);
            return _todosOsTemplateEmail.ObterPor(filtros);
        }
        /// <summary>
        /// Adds a filter only for criteria that are set, so unset criteria do not narrow the query.
        /// </summary>
        private IFiltroTemplateEmail[] MontarFiltroTemplete(FiltroTemplateEmail filtrotemplateEmail)
        {
            var filtros = new List<IFiltroTemplateEmail>();

            // The inactive filter is added only when Inativo is true; false adds no filter rather
            // than restricting to active templates.
            if (filtrotemplateEmail.Inativo)
            {
                _filtroTempleteEmailPorInativo.Inativo = filtrotemplateEmail.Inativo;
                filtros.Add(_filtroTempleteEmailPorInativo);
            }

            // DateTime.MinValue counts as "not informed" for both bounds.
            if (filtrotemplateEmail.DataCadastroDe != DateTime.MinValue)
                _filtroTemplateEmailPorDataCadastro.DataDeInicio = filtrotemplateEmail.DataCadastroDe;

            if (filtrotemplateEmail.DataCadastroAte != DateTime.MinValue)
                _filtroTemplateEmailPorDataCadastro.DataDeTermino = filtrotemplateEmail.DataCadastroAte;

            // One date filter covers both bounds. Example: only DataCadastroAte set gives a filter
            // with DataDeTermino and DataDeInicio left as this instance already had it.
            if (filtrotemplateEmail.DataCadastroDe != DateTime.MinValue
                || filtrotemplateEmail.DataCadastroAte != DateTime.MinValue)
                filtros.Add(_filtroTemplateEmailPorDataCadastro);

            // An empty id list adds no filter, so every template stays eligible.
            if (filtrotemplateEmail.TemplateIds.Any())
            {
                _filtroTempleteEmailPorIds.TemplateIds = filtrotemplateEmail.TemplateIds;
                filtros.Add(_filtroTempleteEmailPorIds);
            }

            return filtros.ToArray();
        }

        public List<TemplateEmail> ObterTodos()
        {
            return _todosOsTemplateEmail.ObterTodos();
        }

        /// <summary>
        /// Deletes the template, its company links and its status rows together; if any step
        /// throws, Complete is skipped and the scope is disposed without being completed. No change
        /// log is written here.
        /// </summary>
        public void Remover(TemplateEmail templateEmail)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todosOsTemplateEmail.DeletarPor(templateEmail.Codigo);
                _todosOsTemplateEmailVinculoEmpresa.RemoverPor(templateEmail.Codigo);
                _todosOsTempleteEmailStatusBoleto.RemoverPor(templateEmail.Codigo);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Validation and change logging happen before the transaction; the writes happen inside
        /// it.
        /// </summary>
        public void Salvar(TemplateEmail templateEmail)
        {
            // WhatsApp templates are validated with their own rule set; every other send type uses
            // the email rule set.
            var transacaoName = templateEmail.TipoDeEnvioEnum == TemplateTipoEnvioEnum.WhatsApp ?
                                "SALVAR_TEMPLATE_WHATSAPP" : "SALVAR_TEMPLATE_EMAIL";
            // A failed validation throws here, before any log or database write.
            _validatorTemplateEmail.ValidateAndThrow(templateEmail, transacaoName);
            // Must run before the writes below, because it diffs against the stored template;
            // after saving, the diff would find nothing.
            PreencherLogTemplate(templateEmail);

            using(var transacao = _controleDeTransacao.Crie())
            {
                // Codigo 0 marks a new template; the generated id is written back so the links and
                // statuses saved next point to it.
                if(templateEmail.Codigo == 0)
                    templateEmail.Codigo = _todosOsTemplateEmail.Adicionar(templateEmail);
                else
                    _todosOsTemplateEmail.Atualizar(templateEmail);

                SalvarTemplateEmailVinculoEmprasa(templateEmail);

                transacao.Complete();
            }
        }
        /// <summary>
        /// Syncs links by Codigo: form entries unknown to the database are inserted, known ones
        /// updated, and stored ones missing from the form removed. Example: form codes {0, 7},
        /// stored {7, 9} gives insert {0}, update {7}, remove {9}. Each change also gets a log
        /// entry keyed by company.
        /// </summary>
        private void SalvarTemplateEmailVinculoEmprasa(TemplateEmail templateEmail)
        {
            var templateEmailVinculoEmpresaFormulario = templateEmail.TemplateEmailVinculoEmpresas;
            var templateEmailVinculoEmpresaCodigos = templateEmailVinculoEmpresaFormulario.Select(c => c.Codigo);

            var templateEmailVinculoEmpresaBanco = _todosOsTemplateEmailVinculoEmpresa.ObterTodosPor(templateEmail.Codigo);
            var templateEmailVinculoEmpresaBancoCodigos = templateEmailVinculoEmpresaBanco.Select(c => c.Codigo);

            var templateEmailVinculoEmpresaNovos = templateEmailVinculoEmpresaFormulario.Where(c => !templateEmailVinculoEmpresaBancoCodigos.Contains(c.Codigo)).ToList();
            var templateEmailVinculoEmpresaEditar = templateEmailVinculoEmpresaFormulario.Where(c => templateEmailVinculoEmpresaBancoCodigos.Contains(c.Codigo)).ToList();
            var templateEmailVinculoEmpresaRemover = templateEmailVinculoEmpresaBanco.Where(c => !templateEmailVinculoEmpresaCodigos.Contains(c.Codigo)).ToList();

            if (templateEmailVinculoEmpresaNovos.Any())
            {
                // New links receive the template id here, which for a new template was generated
                // moments earlier in Salvar.
                templateEmailVinculoEmpresaNovos.ForEach(c => c.TemplateId = templateEmail.Codigo);
                _todosOsTemplateEmailVinculoEmpresa.Adicionar(templateEmailVinculoEmpresaNovos);
                templateEmailVinculoEmpresaNovos.ForEach(t => PreencherLogTemplateVinculoEmpresa(templateEmail, t.EmpresaId));
            }

            if (templateEmailVinculoEmpresaEditar.Any())
            {
                _todosOsTemplateEmailVinculoEmpresa.Atualizar(templateEmailVinculoEmpresaEditar);
                templateEmailVinculoEmpresaEditar.ForEach(t => PreencherLogTemplateVinculoEmpresa(templateEmail, t.EmpresaId));
            }

            if (templateEmailVinculoEmpresaRemover.Any())
            {
                // Removal is by link Codigo, not by company/template pair.
                _todosOsTemplateEmailVinculoEmpresa.RemoverPor(templateEmailVinculoEmpresaRemover.Select(c => c.Codigo).ToList());
                templateEmailVinculoEmpresaRemover.ForEach(t => PreencherLogTemplateVinculoEmpresa(templateEmail, t.EmpresaId, true));
            }

            // Status rows are replaced wholesale: all stored rows for the template are deleted and
            // only selected entries reinserted.
            templateEmail.StatusBoletos.ForEach(c => c.TemplateId = templateEmail.Codigo);
            _todosOsTempleteEmailStatusBoleto.RemoverPor(templateEmail.Codigo);
            _todosOsTempleteEmailStatusBoleto.Adicionar(templateEmail.StatusBoletos.Where(c => c.Selecionado).ToList());
        }
        public List<TemplateEmailVinculoEmpresa> ObterTemplateEmailVinculoEmpresas(int templateId)
        {
            return _todosOsTemplateEmailVinculoEmpresa.ObterTodosPor(templateId);
        }
        /// <summary>
        /// Loads the templates linked to one company, deduplicating template ids, and attaches to
        /// each only that company's links, not all of its links.
        /// </summary>
        public List<TemplateEmail> ObterTemplateEmailPor(int empresaId)
        {
            var templateViculoEmpresa = _todosOsTemplateEmailVinculoEmpresa.ObterPor(empresaId);
            var templates = ObterPor(templateViculoEmpresa.GroupBy(c => c.TemplateId).Select(c => c.Key).ToList());
            templates.ForEach(c => c.TemplateEmailVinculoEmpresas = templateViculoEmpresa.Where(x => x.TemplateId == c.Codigo).ToList());
            return templates;
        }
        /// <summary>
        /// Rejects a company/template pair that already exists by throwing a plain Exception;
        /// otherwise inserts the link outside any transaction and logs it.
        /// </summary>
        public void SalvarTemplateEmailVinculoEmpresa(TemplateEmailVinculoEmpresa templateEmailVinculoEmpresa)
        {
            var templateBanco = _todosOsTemplateEmailVinculoEmpresa.ObterPor(templateEmailVinculoEmpresa.EmpresaId,
                templateEmailVinculoEmpresa.TemplateId);
            if (templateBanco != null)
                throw new Exception($"Template [{templateEmailVinculoEmpresa.TemplateId}] já vínculado a empresa" +
                    $" [{templateEmailVinculoEmpresa.EmpresaId}]-[{templateEmailVinculoEmpresa.EmpresaNome}]");

            _todosOsTemplateEmailVinculoEmpresa.Adicionar(new List<TemplateEmailVinculoEmpresa>() { templateEmailVinculoEmpresa });
            // The template for the log is looked up among active linked templates only; if it is
            // inactive, the lookup yields null and no log is written.
            var empresa = ObterTodosVinculoEmpresa().FirstOrDefault(t => t.Codigo == templateEmailVinculoEmpresa.TemplateId);
            PreencherLogTemplateVinculoEmpresa(empresa, templateEmailVinculoEmpresa.EmpresaId);
        }

        /// <summary>
        /// Compares the template with a default instance, so every public property holding a
        /// non-default value becomes a log entry under class EmpresaLocal with the company id as
        /// object.
        /// </summary>
        private void PreencherLogTemplateVinculoEmpresa(TemplateEmail templateEmail, int codigoEmpresa, bool ehRemover = false)
        {
            if (templateEmail == null) return;
            var camposAlterados = templateEmail.PropriedadePublicaDiferente(new TemplateEmail());

            camposAlterados.ForEach(f =>
            {
                f.Classe = "EmpresaLocal";
                f.Objeto = codigoEmpresa.ToString();
                f.Campo = f.Classe + " => TemplateEmail - " + f.Campo;
                // ValorAntigo is read from ValorNovo before the next line clears it, so a removal
                // logs the value as old and an empty string as new.
                f.ValorAntigo = ehRemover ? f.ValorNovo : "";
                f.ValorNovo = ehRemover ? "" : f.ValorNovo;
            });
            SalvarLogSeNecessario(camposAlterados);
        }
        /// <summary>
        /// Logs field changes against the stored template, then link additions and removals, then
        /// status selection changes, all before anything is saved.
        /// </summary>
        private void PreencherLogTemplate(TemplateEmail templateEmail)
        {
            if (templateEmail == null) return;
            // ObterPor(int) may write default status rows for an existing template that has none,
            // and does so before Salvar opens its transaction.
            var templateDoBanco = ObterPor(templateEmail.Codigo) ?? new TemplateEmail();
            var camposAlterados = templateEmail.PropriedadePublicaDiferente(templateDoBanco);

            camposAlterados.ForEach(f =>
            {
                f.Classe = "TemplateEmail";
                f.Objeto = templateEmail.Codigo.ToString();
                f.Campo = f.Classe + " => TemplateEmail - " + f.Campo;
                f.ValorAntigo = f.ValorAntigo;
                f.ValorNovo = f.ValorNovo;
            });
            SalvarLogSeNecessario(camposAlterados);

            // Links whose Codigo is not stored are logged as additions; the same Codigo rule
            // decides inserts in SalvarTemplateEmailVinculoEmprasa.
            var templateEmailVinculoEmpresaBancoCodigos = templateDoBanco.TemplateEmailVinculoEmpresas.Select(x => x.Codigo);
            var templateEmailVinculoEmpresaNaoSalvas = templateEmail.TemplateEmailVinculoEmpresas.Where(c => !templateEmailVinculoEmpresaBancoCodigos.Contains(c.Codigo)).ToList();
            if (templateEmailVinculoEmpresaNaoSalvas.Any())
                GerarLogParaEmpresasDaTemplate(templateEmailVinculoEmpresaNaoSalvas, templateEmail);

            var templateEmailVinculoEmpresaCodigos = templateEmail.TemplateEmailVinculoEmpresas.Select(x => x.Codigo);
            // Stored links absent from the form are logged as removals, old value filled and new
            // value empty.
            var templateEmailVinculoEmpresaRemover = templateDoBanco.TemplateEmailVinculoEmpresas.Where(c => !templateEmailVinculoEmpresaCodigos.Contains(c.Codigo)).ToList();
            if (templateEmailVinculoEmpresaRemover.Any())
                GerarLogParaEmpresasDaTemplate(templateEmailVinculoEmpresaRemover, templateEmail, true);

            GerarLogParaStatusBoleto(templateEmail, templateDoBanco);
        }

        /// <summary>
        /// Each incoming status is matched to the stored one by StatusId; the status description is
        /// put into Campo so entries for different statuses can be told apart.
        /// </summary>
        private void GerarLogParaStatusBoleto(TemplateEmail templateEmail, TemplateEmail templateDoBanco)
        {
            templateEmail.StatusBoletos.ForEach(status =>
            {
                var templateDoBancoStatus = templateDoBanco.StatusBoletos.FirstOrDefault(x => x.StatusId == status.StatusId);
                var camposAlterados = status.PropriedadePublicaDiferente(templateDoBancoStatus);
                if (!camposAlterados.Any()) return;

                camposAlterados.ForEach(f =>
                {
                    f.Classe = "TemplateEmail";
                    f.Objeto = templateEmail.Codigo.ToString();
                    f.Campo = f.Classe + " => TemplateEmail - " + status.StatusDesc + " - " + f.Campo;
                    f.ValorAntigo = f.ValorAntigo;
                    f.ValorNovo = f.ValorNovo;
                });
                SalvarLogSeNecessario(camposAlterados);
            });
        }

        /// <summary>
        /// Each link is compared with a default instance, so its non-default properties are logged
        /// as wholly added, or wholly removed when ehRemover is set.
        /// </summary>
        private void GerarLogParaEmpresasDaTemplate(List<TemplateEmailVinculoEmpresa> templateEmailVinculoEmpresas,
            TemplateEmail templateEmail, bool ehRemover = false)
        {
            templateEmailVinculoEmpresas.ForEach(templateEmpresa =>
            {
                var camposAlterados = templateEmpresa.PropriedadePublicaDiferente(new TemplateEmailVinculoEmpresa());
                if (!camposAlterados.Any()) return;

                camposAlterados.ForEach(f =>
                {
                    f.Classe = "TemplateEmail";
                    f.Objeto = templateEmail.Codigo.ToString();
                    f.Campo = f.Classe + " => TemplateEmail - " + f.Campo;
                    f.ValorAntigo = ehRemover ? f.ValorNovo : string.Empty;
                    f.ValorNovo = ehRemover ? string.Empty : f.ValorNovo;
                });
                SalvarLogSeNecessario(camposAlterados);
            });
        }

        /// <summary>
        /// Empty lists are skipped; otherwise every entry is stamped with the current database name
        /// before being written in one call.
        /// </summary>
        private void SalvarLogSeNecessario(List<LogCadastro> listaParaLog)
        {
            if (!listaParaLog.Any()) return;
            listaParaLog.ForEach(f => f.Ambiente = _bancoDeDadosAddon.BancoDeDados);
            _servicoLogCadastro.Incluir(listaParaLog);
        }

        /// <summary>
        /// The template is looked up before the link is deleted; if it is inactive or has no links,
        /// the lookup returns null and the removal is not logged.
        /// </summary>
        public void RemoverTemplateVinculoEmprasaPor(int templateId, int empresaId)
        {
            var empresa = ObterTodosVinculoEmpresa().FirstOrDefault(t => t.Codigo == templateId);
            // Deletes by company/template pair; the link Codigo is not needed.
            _todosOsTemplateEmailVinculoEmpresa.RemoverPor(new TemplateEmailVinculoEmpresa() { EmpresaId = empresaId, TemplateId = templateId });
            PreencherLogTemplateVinculoEmpresa(empresa, empresaId, true);
        }

        public List<TemplateEmail> ObterPor(List<int> templateIds)
        {
            return _todosOsTemplateEmail.ObterPor(templateIds);
        }

        /// <summary>
        /// Returns only active templates that have at least one company link, each with all of its
        /// links attached.
        /// </summary>
        public List<TemplateEmail> ObterTodosVinculoEmpresa()
        {
            var templateEmailVinculoEmpresa = _todosOsTemplateEmailVinculoEmpresa.ObterTodos();
            var templates = _todosOsTemplateEmail.ObterPor(templateEmailVinculoEmpresa
                .GroupBy(c => c.TemplateId).Select(c => c.Key).ToList()).Where(c => !c.Inativo);
            var templatesValidos = templates.ToList();
            templatesValidos.ForEach(c => c.TemplateEmailVinculoEmpresas = templateEmailVinculoEmpresa.Where(x => x.TemplateId == c.Codigo).ToList());

            return templatesValidos;
        }

        public List<TemplateEmail> ObterTodosAtivos()
        {
            return _todosOsTemplateEmail.ObterTodos().Where(c => !c.Inativo).ToList();
        }

        /// <summary>
        /// Limits templates to those linked to local companies of the given branches in the
        /// logged-in database, then keeps active ones of the requested type, which defaults to
        /// TituloBancario.
        /// </summary>
        public List<TemplateEmail> ObterTodosVinculoEmpresa(List<int> filiaisIds,
            TemplateEmailTipoEnum tipo = TemplateEmailTipoEnum.TituloBancario)
        {
            var filtroLocais = new FiltroEmpresaLocal()
            {
                CodigosDeFilial = filiaisIds,
                BancoDeDados = _empresaLocalLogada.BancoDeDados
            };

            // Only company codes are kept; they select the links in the next call.
            var empresaLocalCodigos = _servicoDeEmpresaLocal.ObterPor(filtroLocais).Select(c => c.Codigo).ToList();
            var templateEmailVinculoEmpresa = _todosOsTemplateEmailVinculoEmpresa.ObterTodosPor(empresaLocalCodigos);
            var templates = _todosOsTemplateEmail.ObterPor(templateEmailVinculoEmpresa
                .GroupBy(c => c.TemplateId).Select(c => c.Key).ToList())
                .Where(c => !c.Inativo && c.TipoEnum == tipo)
                .ToList();

            // Each template gets only the links belonging to the selected companies.
            templates.ForEach(c => c.TemplateEmailVinculoEmpresas = templateEmailVinculoEmpresa.Where(x => x.TemplateId == c.Codigo).ToList());

            return templates;
        }
    }
}
