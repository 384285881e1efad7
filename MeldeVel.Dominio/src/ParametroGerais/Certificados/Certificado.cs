/*
 * Manages stored certificates: the entity maps the certificate table, the service reads, saves and
 * removes certificates together with their attached file, and the validator checks them through
 * named rule sets. Saving forces branch 0 when multi-branch is disabled, and listing reads branch
 * 0 in that case, so both sides stay consistent. Reads fill the non-column file and branch-label
 * properties only on request. Removal is refused while any collection, payment or bank-statement
 * contract still refers to the certificate's code. Password checks and the private-key check are
 * shared by the save and password-only rule sets.
 */
using FluentValidation;
using FluentValidation.Validators;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Sbo;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace MeldeVel.Dominio.ParametroGerais.Certificados
{
    [Table("IV_IB_Certificado")]
    public class Certificado
    {
        [Column(IsPrimaryKey = true)]
        public int Codigo { get; set; }

        [Column]
        public string Descricao { get; set; }

        [Column]
        public string SerieCertificado { get; set; }

        [Column]
        public DateTime DataDeExpiracao { get; set; }

        /// <summary>
        /// Persisted as a column; the confirmation below is not stored and exists only to be
        /// compared against this value.
        /// </summary>
        [Column]
        public string SenhaCertificado { get; set; }

        [NotColumn]
        public string ConfirmacaoSenhaCertificado { get; set; }

        [Column]
        public int FilialCodigo { get; set; }

        [Column]
        public int ArquivoId { get; set; }

        [Column]
        public string NomeDoArquivo { get; set; }

        /// <summary>
        /// Not mapped; ObterPor loads it from ArquivoId, and Salvar inserts it as a new file to get
        /// the id it stores.
        /// </summary>
        [NotColumn]
        public ArquivoCobranca Arquivo { get; set; }

        [Column]
        public DateTime DataCriacao { get; set; }

        [Column]
        public string UsuarioCriacao { get; set; }

        [Column]
        public DateTime DataAlteracao { get; set; }

        [Column]
        public string UsuarioAlteracao { get; set; }

        /// <summary>
        /// Display label set by PreencherCombos, such as "3 - Company" for branch code 3, or empty
        /// when no branch matches.
        /// </summary>
        [NotColumn]
        public string Filial { get; set; }

        /// <summary>
        /// Plain string equality, so two nulls also count as confirmed.
        /// </summary>
        public bool SenhaConfirmada() => SenhaCertificado == ConfirmacaoSenhaCertificado;
    }

    public class ServicoCertificado : IServicoCertificado
    {
        private readonly ITodosOsCertificado _todosOsCertificado;
        private readonly ITodosOsDeArquivosCobranca _todosOsArquivosCobranca;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IValidator<Certificado> _validadorDeCertificado;
        private readonly IServicoDeConfiguracoesDoSap _servicoDeConfiguracoesDoSap;
        private readonly ITodasAsFiliais _todasAsFiliais;

        public ServicoCertificado(ITodosOsCertificado todosOsCertificado, ITodosOsDeArquivosCobranca todosOsArquivosCobranca, IUsuarioConectado usuarioConectado, IValidator<Certificado> validadorDeCertificado, IServicoDeConfiguracoesDoSap servicoDeConfiguracoesDoSap, ITodasAsFiliais todasAsFiliais)
        {
            this._todosOsCertificado = todosOsCertificado;
            this._todosOsArquivosCobranca = todosOsArquivosCobranca;
            this._usuarioConectado = usuarioConectado;
            this._validadorDeCertificado = validadorDeCertificado;
            this._servicoDeConfiguracoesDoSap = servicoDeConfiguracoesDoSap;
            this._todasAsFiliais = todasAsFiliais;
        }

        public Certificado ObterPor(int codigo)
        {
            var certificado = this._todosOsCertificado.ObterPor(codigo);
            if (certificado != null)
            {
                certificado.Arquivo = this._todosOsArquivosCobranca.ObterPor(certificado.ArquivoId);
            }
            return certificado;
        }

        /// <summary>
        /// Branch labels are filled only when preencherCombos is true.
        /// </summary>
        public List<Certificado> ObterTodos(bool preencherCombos = false)
        {
            var certificados = this._todosOsCertificado.ObterTodos();
            PreencherCombos(certificados, preencherCombos);

            return certificados;
        }

        /// <summary>
        /// Loads the branch list once and matches each certificate against it in memory instead of
        /// querying per certificate. An empty list or a false flag returns before any branch
        /// lookup.
        /// </summary>
        public void PreencherCombos(List<Certificado> certificados, bool preencherCombos)
        {
            if (!certificados.Any() || !preencherCombos)
                return;

            var listaDeFiliais = this._todasAsFiliais.ObterTodas();
            certificados.ForEach(c =>
           {
               var filial = listaDeFiliais.FirstOrDefault(f => f.Codigo == c.FilialCodigo);
               c.Filial = filial != null ? $"{filial.Codigo} - {filial.NomeDaEmpresa}" : string.Empty;
           });
        }

        /// <summary>
        /// With multi-branch disabled the requested branch is ignored and code 0 is queried,
        /// matching the 0 that Salvar stores in that mode.
        /// </summary>
        public List<Certificado> ObterTodosPor(int codigoFilial, bool preencherCombos = false)
        {
            var certificados = _servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado() ?
                this._todosOsCertificado.ObterTodosPor(codigoFilial) :
                this._todosOsCertificado.ObterTodosPor(0);

            PreencherCombos(certificados, preencherCombos);

            return certificados;
        }

        public object CarregarX509Certificado(Certificado certificado)
        {
            return this._todosOsCertificado.CarregarX509Certificado(certificado);
        }

        /// <summary>
        /// Validation runs first, so a refused removal leaves the stored certificates untouched.
        /// </summary>
        public void RemoverPor(List<Certificado> certificados)
        {
            this._validadorDeCertificado.ValidParaRemover(certificados);
            this._todosOsCertificado.Remover(certificados);
        }

        /// <summary>
        /// Saves as an insert when no certificate with this Codigo exists, otherwise as an update.
        /// Either way the attached file is written again and its new id replaces ArquivoId before
        /// the certificate row is written.
        /// </summary>
        public void Salvar(Certificado certificado)
        {
            if (certificado == null)
                return;

            // Must happen before validation so the stored branch is 0 whenever multi-branch is
            // off.
            if (!_servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado())
                certificado.FilialCodigo = 0;

            this._validadorDeCertificado.ValideParaIncluir(certificado);

            var cert = _todosOsCertificado.ObterPor(certificado.Codigo);

            if (cert == null)
            {
                certificado.UsuarioCriacao = this._usuarioConectado.UserName;
                certificado.DataCriacao = DateTime.Now;

                certificado.UsuarioAlteracao = this._usuarioConectado.UserName;
                certificado.DataAlteracao = DateTime.Now;

                // The file is inserted first because its returned id is stored on the certificate
                // row.
                certificado.ArquivoId = _todosOsArquivosCobranca.Incluir(certificado.Arquivo);
                this._todosOsCertificado.Incluir(certificado);
            }
            else
            {
                // Uses the ArquivoId carried by the incoming object, then inserts Arquivo as a new
                // file; only alteration audit fields change on update.
                _todosOsArquivosCobranca.Remover(certificado.ArquivoId);

                certificado.ArquivoId = _todosOsArquivosCobranca.Incluir(certificado.Arquivo);
                certificado.UsuarioAlteracao = this._usuarioConectado.UserName;
                certificado.DataAlteracao = DateTime.Now;
                this._todosOsCertificado.Atualizar(certificado);
            }
        }
    }

    public class ValidadorDeCertificado : AbstractValidator<Certificado>
    {
        private const string ErrorMessageConfirmacaoSenha = "A confirmação não confere com a senha digitada.";

        private readonly ITodosOsContratos _todosOsContratos;
        private readonly ITodosOsContratoBancario _todosOsContratoBancario;
        private readonly ITodosOsExtratoConfiguracao _todosOsExtratoConfiguracao;
        private readonly ITodosOsCertificado _todosOsCertificado;

        public ValidadorDeCertificado(ITodosOsContratos todosOsContratos
            , ITodosOsContratoBancario todosOsContratoBancario
            , IServicoDeConfiguracoesDoSap servicoDeConfiguracoesDoSap
            , ITodosOsExtratoConfiguracao todosOsExtratoConfiguracao
            , ITodosOsCertificado todosOsCertificado)
        {
            this._todosOsContratos = todosOsContratos;
            this._todosOsContratoBancario = todosOsContratoBancario;
            this._todosOsExtratoConfiguracao = todosOsExtratoConfiguracao;
            this._todosOsCertificado = todosOsCertificado;

            // The multi-branch setting is read once, when the validator is built, so whether the
            // branch rule exists depends on the setting at construction time.
            RuleSet("SALVAR", () =>
            {
                RuleFor(x => x.NomeDoArquivo).NotEmpty().WithMessage("Nome do Arquivo não informado!");
                RuleFor(x => x.Descricao).NotEmpty().WithMessage("Certificado Não informado!");
                if (servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado())
                {
                    RuleFor(x => x.FilialCodigo).NotEmpty().WithMessage("Filial Não informada!");
                }
                ValidarSenhaEConfirmacao();
            });

            RuleSet("Remover", () =>
            {
                // The three-argument Must overload gives access to the validation context, letting
                // the check replace the error message with the list of linked contracts.
                RuleFor(x => x.Codigo).Must(ValidaSeNaoExisteContratosViculados);
            });

            RuleSet(RulesSetNames.VALIDARSENHA, ValidarSenhaEConfirmacao);
        }

        /// <summary>
        /// Codes of 0 or less pass at once. Otherwise a cheap existence check runs across the three
        /// repositories, short-circuiting on the first hit, and the full contract lists are loaded
        /// only when some link exists, to build the error message.
        /// </summary>
        private bool ValidaSeNaoExisteContratosViculados(Certificado certificado, int codigo, PropertyValidatorContext contexto)
        {
            if (certificado.Codigo <= 0)
                return true;

            var existeRelacionamento = _todosOsContratoBancario.ExistemContratosComCertificado(certificado.Codigo) ||
                _todosOsContratos.ExistemContratosComCertificado(certificado.Codigo) ||
                _todosOsExtratoConfiguracao.ExistemContratosComCertificado(certificado.Codigo);

            if (!existeRelacionamento)
                return true;

            var contratosCobranca = _todosOsContratoBancario.ObterTodosPor(certificado.Codigo);
            var contratosPagamento = _todosOsContratos.ObterTodosPor(certificado.Codigo);
            var contratosExtratoBancario = _todosOsExtratoConfiguracao.ObterTodosPor(certificado.Codigo);

            return RetornoSeNaoExisteContratosViculados(
                contratosCobranca,
                contratosPagamento,
                contratosExtratoBancario,
                $"Remoção de certificado [{codigo}]",
                contexto);
        }

        /// <summary>
        /// Always returns false; its job is to set the message. Example: code 12 with collection
        /// contracts 4 and 7 and no others gives "Remoção de certificado [12] não permitido pois
        /// este certificado está vinculado ao(s) Contrato de cobrança [4,7]". Statement
        /// configurations are listed by BancoCodigo.
        /// </summary>
        private bool RetornoSeNaoExisteContratosViculados(List<ContratoBancario> contratosCobranca, List<ContratoBancarioDePagamento> contratosPagamento, List<ExtratoConfiguracao> contratosExtratoBancario, string operacao, PropertyValidatorContext contexto)
        {
            var contratosCobrancaVinculados = contratosCobranca.Any() ? "Contrato de cobrança [" + string.Join(",", (contratosCobranca.Select(c => c.Codigo))) + "]" : string.Empty;
            var contratosPagamentoVinculados = contratosPagamento.Any() ? " - Contrato de pagamento [" + string.Join(",", (contratosPagamento.Select(c => c.Codigo))) + "]" : string.Empty;
            var contratosExtratoBancarioVinculados = contratosExtratoBancario.Any() ? " - Contrato de Extrato Bancário [" + string.Join(",", (contratosExtratoBancario.Select(c => c.BancoCodigo))) + "]" : string.Empty;

            var messageErro = operacao + " não permitido pois este certificado está vinculado ao(s) " +
                contratosCobrancaVinculados + contratosPagamentoVinculados + contratosExtratoBancarioVinculados;

            contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new FluentValidation.Resources.StaticStringSource(messageErro);
            return false;
        }

        /// <summary>
        /// Shared by the save rule set and the password-only rule set, so both apply the same three
        /// checks.
        /// </summary>
        private void ValidarSenhaEConfirmacao()
        {
            RuleFor(x => x.SenhaCertificado).NotEmpty().WithMessage("Senha não informada!");
            RuleFor(x => x.SenhaCertificado)
                 .Must(AsSenhasSaoIguais)
                 .WithMessage(ErrorMessageConfirmacaoSenha);

            RuleFor(x => x)
                .Must(EhCertificadoValidado)
                .WithMessage("Certificado não suportado pelo sistema!");
        }

        /// <summary>
        /// A certificate that fails to load (null) passes here; a loaded one passes only if it
        /// includes a private key.
        /// </summary>
        private bool EhCertificadoValidado(Certificado certificado)
        {
            var cert = (X509Certificate2)this._todosOsCertificado.CarregarX509CertificadoEmMemoria(certificado);
            return cert?.HasPrivateKey ?? true;
        }

        private bool AsSenhasSaoIguais(Certificado certificado, string senhaCertificado)
        {
            return certificado.SenhaConfirmada();
        }
    }
}
