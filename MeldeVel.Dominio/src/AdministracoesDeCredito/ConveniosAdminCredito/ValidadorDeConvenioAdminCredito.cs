/*
 * Validates a ConvenioAdminCredito with FluentValidation, grouping rules into four named rule sets
 * so callers pick which checks run: saving, removal, lookup and partner registration. Removal
 * rules query the remittance and return repositories, and the lookup rule asks the user-field
 * repository whether a column exists for the logged-in company, so validating those sets calls
 * those dependencies. The saving rules only inspect the object's own fields, layouts and branches.
 */
using FluentValidation;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Linq;


namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    public class ValidadorDeConvenioAdminCredito : AbstractValidator<ConvenioAdminCredito>
    {
        private readonly ITodasAsAdminCreditoRemessa _todasAsAdminCreditoRemessa;
        private readonly ITodasAsAdminCreditoRetorno _todosAsAdminCreditoRetorno;
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        private readonly IEmpresaLogada _empresaLogada;
        private const string TabelaNomeOcrd = "OCRD";
        private const string ColunaScoreExiste = "U_Score";
        public ValidadorDeConvenioAdminCredito(ITodasAsAdminCreditoRemessa todasAsAdminCreditoRemessa, ITodasAsAdminCreditoRetorno todosAsAdminCreditoRetorno, ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap, IEmpresaLogada empresaLogada)
        {
            _todasAsAdminCreditoRemessa = todasAsAdminCreditoRemessa;
            _todosAsAdminCreditoRetorno = todosAsAdminCreditoRetorno;
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
            _empresaLogada = empresaLogada;

            // Rules inside a RuleSet run only when that set's name is requested at validation
            // time; because every rule here sits in a named set, a plain Validate call with no
            // rule set runs none of them.
            RuleSet("SALVAR", () =>
            {
                RuleFor(c => c.EntidadeId)
                    .NotEmpty()
                        .WithMessage("O campo [Instituição] não pode ficar em branco");

                RuleFor(c => c.Convenio)
                    .NotEmpty()
                        .WithMessage("O campo [N° do Convênio] não pode ficar em branco.");

                RuleFor(c => c.Descricao)
                    .NotEmpty()
                        .WithMessage("O campo [Descrição] não pode ficar em branco.");

                RuleFor(x => x)
                    .Must(TemDiretorioRemessa)
                        .WithMessage("O campo [Directório de Remessa] não pode ficar em branco.");

                RuleFor(x => x)
                    .Must(TemNomeDoArquivoDeRemessa)
                        .WithMessage("O campo [Nome Arquivo Remessa] não pode ficar em branco.");

                RuleFor(x => x)
                    .Must(ExisteLayoutOuApiConfiguradoParaConvenio)
                        .WithMessage("Layout ou API não Configurado Para Instituição Selecionada");

                // Passes only when at least one entry of FiliaisDoConvenio has FilialPadrao set;
                // two default branches also pass.
                RuleFor(c => c.FiliaisDoConvenio.Where(c => c.FilialPadrao).ToList())
                    .NotEmpty()
                        .WithMessage("Nenhuma Empresa Definida Como Padrão");
            });

            // Both predicates return true when the repository reports no linked records, so
            // removal passes only when the convenio's Codigo has neither remittances nor returns
            // attached.
            RuleSet("Remover", () =>
            {
                RuleFor(c => c.Codigo)
                    .Must(ExisteRemessasVinculadasAoConvenio)
                        .WithMessage("Existem remessas relacionadas ao Convênio.");

                RuleFor(c => c.Codigo)
                .Must(ExisteRetornosVinculadosAoConvenio)
                    .WithMessage("Existem retornos relacionados ao Convênio.");
            });

            RuleSet("Consultar", () =>
            {
                // Fails unless the user-field repository confirms the U_Score column on the OCRD
                // table for the current company; the convenio itself is not read.
                RuleFor(x => x).Must(ValidaCampoDeUsuario)
                .WithMessage("Campos de Usuários não existem na tabela");

            });

            RuleSet("CadastrarParceiro", () =>
            {
                // NotEmpty rejects null and the type's default value, which matches the message's
                // zero-or-null wording.
                RuleFor(x => x.SerieDoCliente)
                  .NotEmpty()
                  .WithMessage("Serie do Cliente cadastrada no convênio não pode ser zero ou nula!");
            });

        }

        /// <summary>
        /// True when there are no layouts; otherwise true only if no active layout has a null or
        /// empty file name. Inactive layouts are ignored: one active layout named "" plus one
        /// inactive layout named "a" fails.
        /// </summary>
        private bool TemNomeDoArquivoDeRemessa(ConvenioAdminCredito convenio)
            => convenio.LayoutsDoConvenio.IsEmpty()
                || convenio.LayoutsDoConvenio.Where(x => x.Ativo)
                    .Any(c => string.IsNullOrEmpty(c.NomeDoArquivoDeRemessa)).Equals(false);

        /// <summary>
        /// Same shape as the file-name check, applied to DiretorioParaRemessa.
        /// </summary>
        private bool TemDiretorioRemessa(ConvenioAdminCredito convenio)
            => convenio.LayoutsDoConvenio.IsEmpty()
                || convenio.LayoutsDoConvenio.Where(x => x.Ativo)
                    .Any(c => string.IsNullOrEmpty(c.DiretorioParaRemessa)).Equals(false);

        /// <summary>
        /// Fails only for a Serasa convenio that has the online API off and no active layout; every
        /// other entity passes even with nothing configured.
        /// </summary>
        private bool ExisteLayoutOuApiConfiguradoParaConvenio(ConvenioAdminCredito convenio)
        {
            var temLayout = !convenio.LayoutsDoConvenio.IsEmpty() && convenio.LayoutsDoConvenio.Where(x => x.Ativo).Any();

            if (convenio.HabilitaOnlineApi || temLayout || convenio.EntidadeEnum != Enums.EntidadeAdminEnum.Serasa) return true;
            return false;
        }

        private bool ExisteRemessasVinculadasAoConvenio(int convenioId)
        {
            return _todasAsAdminCreditoRemessa.ExisteRemessasVinculadasAoConvenio(convenioId) ? false : true;

        }

        private bool ExisteRetornosVinculadosAoConvenio(int convenioId)
        {
            return _todosAsAdminCreditoRetorno.ExisteRetornosVinculadosAoConvenio(convenioId) ? false : true;
        }

        private bool ValidaCampoDeUsuario(ConvenioAdminCredito convenio)
            => _todosOsCamposDeUsuariosDoSap.ExisteCampo(_empresaLogada, TabelaNomeOcrd,
                 ColunaScoreExiste);
    }
}
