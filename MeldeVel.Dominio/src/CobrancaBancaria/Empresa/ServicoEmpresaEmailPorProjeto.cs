/*
 * Synchronises the stored e-mail-per-project entries of one company database with a caller's
 * chosen set, grouped by project. Salvar loads the stored entries for that database and flattens
 * the chosen dictionary. It then removes, inserts and updates entries inside one transaction,
 * matching them by Id. The read methods pass straight through to the repository.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    public class ServicoEmpresaEmailPorProjeto : IServicoEmpresaEmailPorProjeto
    {
        private readonly ITodasAsEmpresaEmailPorProjeto _todasAsEmpresaEmailPorProjeto;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IValidator<EmpresaEmailPorProjeto> _validadorDeEmpresaEmailPorProjeto;

        public ServicoEmpresaEmailPorProjeto(ITodasAsEmpresaEmailPorProjeto todasAsEmpresaEmailPorProjeto,
                                             IControleDeTransacao controleDeTransacao,
                                             IValidator<EmpresaEmailPorProjeto> validadorDeEmpresaEmailPorProjeto)
        {
            _todasAsEmpresaEmailPorProjeto = todasAsEmpresaEmailPorProjeto;
            _controleDeTransacao = controleDeTransacao;
            _validadorDeEmpresaEmailPorProjeto = validadorDeEmpresaEmailPorProjeto;
        }

        /// <summary>
        /// Wraps the single project in a list because the repository lookup takes several projects.
        /// </summary>
        public List<EmpresaEmailPorProjeto> ObterPor(string bancoDeDados, string projeto) => _todasAsEmpresaEmailPorProjeto.ObterPor(bancoDeDados, new List<string> { projeto });
       
        public List<EmpresaEmailPorProjeto> ObterTodos() => _todasAsEmpresaEmailPorProjeto.ObterTodos();

        public void Salvar(string bancoDeDados, Dictionary<string, List<EmpresaEmailPorProjeto>> emailsPorProjeto)
        {
            // All entries are loaded and then filtered here, so only rows whose
            // BancoDeDadosDaEmpresa equals bancoDeDados take part in removal and Id matching.
            var emailsPorProjetoDobanco = ObterTodos().Where(x => x.BancoDeDadosDaEmpresa == bancoDeDados).ToList();

            var emailsPorProjetoEscolhidos = new List<EmpresaEmailPorProjeto>();
            foreach (var project in emailsPorProjeto)
            {
                // Stamps each entry with its dictionary key, changing the caller's objects, so the
                // key wins over any Projeto they already carried.
                project.Value.ForEach(x => x.Projeto = project.Key);
                emailsPorProjetoEscolhidos.AddRange(project.Value);
            }
                
            // Complete is reached only after all three steps finish; an exception in any step
            // skips it.
            using (var transacao = _controleDeTransacao.Crie())
            {
                // Example: with stored Ids {1, 2} and chosen Ids {2, 5}, Id 1 is removed, Id 5 is
                // inserted and Id 2 is offered to the update step.
                SalvarRemover(emailsPorProjetoEscolhidos, emailsPorProjetoDobanco);
                SalvarIncluir(emailsPorProjetoEscolhidos, emailsPorProjetoDobanco);
                SalvarAtualizar(emailsPorProjetoEscolhidos, emailsPorProjetoDobanco);
                transacao.Complete();
            }
        }

        private void SalvarAtualizar(List<EmpresaEmailPorProjeto> emailsPorProjeto, List<EmpresaEmailPorProjeto> emailsPorProjetoDobanco)
        {
            // With nothing stored there is nothing to compare against, so no update is attempted.
            if (emailsPorProjetoDobanco == null || !emailsPorProjetoDobanco.Any())
                return;

            var emailsPorProjetoParaAtualizar = emailsPorProjeto.ObterDiferentesPor(emailsPorProjetoDobanco, (x, y) => x.Id == y.Id);

            if (emailsPorProjetoParaAtualizar == null || !emailsPorProjetoParaAtualizar.Any())
                return;

            _validadorDeEmpresaEmailPorProjeto.ValideParaAtualizar(emailsPorProjetoParaAtualizar);

            _todasAsEmpresaEmailPorProjeto.Atualizar(emailsPorProjetoParaAtualizar.ToArray());
        }

        private void SalvarIncluir(List<EmpresaEmailPorProjeto> emailsPorProjeto, List<EmpresaEmailPorProjeto> emailsPorProjetoDobanco)
        {
            if (emailsPorProjeto == null || !emailsPorProjeto.Any())
                return;

            // Chosen entries whose Id is absent from the stored list count as new, and they are
            // validated as a batch before insertion.
            var idsDosEmailsPorProjetoDoBanco = emailsPorProjetoDobanco.Select(x => x.Id);

            var emailsPorProjetoParaIncluir = emailsPorProjeto.Where(x => !idsDosEmailsPorProjetoDoBanco.Contains(x.Id)).ToList();

            if (!emailsPorProjetoParaIncluir.Any())
                return;

            _validadorDeEmpresaEmailPorProjeto.ValideParaIncluirLista(emailsPorProjetoParaIncluir);

            _todasAsEmpresaEmailPorProjeto.Incluir(emailsPorProjetoParaIncluir.ToArray());
        }

        private void SalvarRemover(List<EmpresaEmailPorProjeto> emailsPorProjeto, List<EmpresaEmailPorProjeto> emailsPorProjetoDobanco)
        {
            if (emailsPorProjetoDobanco == null || !emailsPorProjetoDobanco.Any())
                return;
            
            var idsDosEmailsPorProjeto = emailsPorProjeto.Select(x => x.Id);

            // Stored entries whose Id no longer appears in the chosen set are deleted without
            // validation, so an empty chosen dictionary removes every stored entry for this
            // database.
            var emailsPorProjetoParaRemover = emailsPorProjetoDobanco.Where(x => !idsDosEmailsPorProjeto.Contains(x.Id)).ToList();
            
            if (!emailsPorProjetoParaRemover.Any())
                return;
            
            _todasAsEmpresaEmailPorProjeto.Remover(emailsPorProjetoParaRemover.ToArray());
        }
    }
}
