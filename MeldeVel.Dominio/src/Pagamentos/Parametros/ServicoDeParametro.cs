/*
 * Reads and writes the single payment parameter record, keeping the email password encrypted in
 * storage and decrypted on the objects handed out. Obter creates a default record on first use.
 * Salvar validates, then either inserts or updates inside one transaction, logs each changed
 * property with the company database, and runs field-creation steps according to three flags.
 * Encryption is applied to the objects only around the repository call and is undone in a finally
 * block, so callers keep seeing plain text.
 */
using FluentValidation;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Linq;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Parametros
{
    public class ServicoDeParametro : IServicoDeParametro
    {
        private readonly ITodosOsParametros _todosOsParametros;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IServicoLogCadastro _servicoLogCadastro;
        private readonly ITodosOsParametrosCriacaoDeCampoDeUsuario _todosOsParametrosCriacaoDeCampoDeUsuario;
        private readonly ICriarCampoItemDeFluxoSbo _criarCampoItemDeFluxoSbo;
        private readonly IValidator<Parametro> _validatorParamentro;

        public ServicoDeParametro(ITodosOsParametros todosOsParametros, IEmpresaLogada empresaLogada, IControleDeTransacao controleDeTransacao, IServicoLogCadastro servicoLogCadastro, ITodosOsParametrosCriacaoDeCampoDeUsuario todosOsParametrosCriacaoDeCampoDeUsuario, ICriarCampoItemDeFluxoSbo criarCampoItemDeFluxoSbo, IValidator<Parametro> validatorParamentro)
        {
            _todosOsParametros = todosOsParametros;
            _empresaLogada = empresaLogada;
            _controleDeTransacao = controleDeTransacao;
            _servicoLogCadastro = servicoLogCadastro;
            _todosOsParametrosCriacaoDeCampoDeUsuario = todosOsParametrosCriacaoDeCampoDeUsuario;
            _criarCampoItemDeFluxoSbo = criarCampoItemDeFluxoSbo;
            _validatorParamentro = validatorParamentro;
        }

        /// <summary>
        /// Returns the stored record with its password decrypted. When none exists, it saves a
        /// default through the full Salvar path, which validates and creates the record, then reads
        /// it again.
        /// </summary>
        public Parametro Obter()
        {
            Parametro paramentro = _todosOsParametros.Obter();
            if (paramentro != null) {
                DescriptografarSenhaEmailSeNecessario(paramentro);
                return paramentro;
            }

            Parametro parametroPadrao = new Parametro()
            {
                SugerirObservacaoDoumentoNaPrevisao = false
            };

            // The new record is read back after Salvar, so a fresh read is returned instead of
            // parametroPadrao.
            Salvar(parametroPadrao);
            paramentro = _todosOsParametros.Obter();
            return paramentro;
        }

        public void Salvar(Parametro parametro)
        {
            // Validation uses the SALVAR rule set and throws before any read or write when it
            // fails.
            _validatorParamentro.ValidateAndThrow(parametro, "SALVAR");

            // The stored record decides between insert and update. Its password is decrypted so
            // the property comparison in SalvarAtualizacao matches plain text against plain text.
            var parametroDoBanco = _todosOsParametros.Obter();
            DescriptografarSenhaEmailSeNecessario(parametroDoBanco);

            // Everything below runs in one transaction, which is completed only when every step
            // before Complete finishes without throwing.
            using (IControleDeTransacao controle = _controleDeTransacao.Crie())
            {
                if (parametro.TemplateBaixaManualObservacaoDiario != null && parametro.TemplateBaixaManualObservacaoDiario.Length >= 450)
                    parametro.TemplateBaixaManualObservacaoDiario = parametro.TemplateBaixaManualObservacaoDiario.Substring(0, 449);

                // Exactly one of these two does work: SalvarInclusao when nothing is stored yet,
                // SalvarAtualizacao when a record exists and differs.
                SalvarInclusao(parametro, parametroDoBanco);

                SalvarAtualizacao(parametro, parametroDoBanco);

                if (parametro.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto)
                {
                    _todosOsParametrosCriacaoDeCampoDeUsuario.CriarCamposDeUsuario(parametro);
                }

                if (parametro.UsarItemDeFluxoDoDocumentoDeEntradaComoItemDeFormularioPadrao)
                {
                    _criarCampoItemDeFluxoSbo.CriarCampoComConusltaItemDeFluxoSbo();
                }

                if (parametro.PermitirInformarContaPagamentoDocumento)
                {
                    _todosOsParametrosCriacaoDeCampoDeUsuario.CriarCamposDeUsuario(parametro);
                }

                controle.Complete();
            }
        }

        /// <summary>
        /// Skips a null record or an empty password, so Obter and Salvar can call it before knowing
        /// whether a record exists.
        /// </summary>
        private void DescriptografarSenhaEmailSeNecessario(Parametro parametroDoBanco)
        {
            if (string.IsNullOrEmpty(parametroDoBanco?.EmailSenha)) return;
            parametroDoBanco.EmailSenha = CryptoHelper.DecryptStringAndNotError(parametroDoBanco.EmailSenha);
        }

        /// <summary>
        /// Overwrites each object's password in place; callers save and restore the plain text
        /// themselves.
        /// </summary>
        private void CriptografarSenhaEmailSeNecessario(List<Parametro> parametros)
        {
            foreach (Parametro item in parametros)
            {
                item.EmailSenha = CryptoHelper.EncryptString(item.EmailSenha);
            }
        }

        private void SalvarAtualizacao(Parametro parametro, Parametro parametroDoBanco) {
            // An identical record, compared across all public properties, causes no write and no
            // log.
            if (parametroDoBanco == null || parametro.PublicInstancePropertiesEqual(parametroDoBanco)) return;

            // Both objects are encrypted so the password comparison behind the log is made on
            // encrypted values; the caller's password is restored afterwards.
            var senhaOriginal = parametro.EmailSenha;
            CriptografarSenhaEmailSeNecessario(new List<Parametro>(){parametro, parametroDoBanco});
            try
            {
                _todosOsParametros.Atualizar(parametro);
                // Each entry is tagged with the record Id, and its field name is prefixed by its
                // class. For example, Classe X and Campo PortaSmtp become the text X => PortaSmtp.
                var listaParaLog = parametro.PropriedadePublicaDiferente(parametroDoBanco);
                listaParaLog.ForEach(f => {
                    f.Objeto = parametro.Id.ToString();
                    f.Campo = f.Classe + " => " + f.Campo;
                });
                SalvarLogSeNecessario(listaParaLog);
            }
            finally
            {
                // Restores the plain-text password even when Atualizar or the logging throws.
                parametro.EmailSenha = senhaOriginal;
            }
        }

        /// <summary>
        /// Inserts only when no record is stored, encrypting the password just for the Incluir
        /// call.
        /// </summary>
        private void SalvarInclusao(Parametro parametro, Parametro parametroDoBanco) {
            if (parametroDoBanco != null) return;
            var senhaOriginal = parametro.EmailSenha;
            CriptografarSenhaEmailSeNecessario(new List<Parametro>(){parametro});
            try
            {
                _todosOsParametros.Incluir(parametro);
            }
            finally
            {
                parametro.EmailSenha = senhaOriginal;
            }
        }

        private void SalvarLogSeNecessario(List<Infra.Tipos.LogsCadastro.LogCadastro> listaParaLog) {
            // An empty change list writes nothing; otherwise each entry gets the logged company
            // database as Ambiente.
            if (!listaParaLog.Any()) return;
            listaParaLog.ForEach(f => f.Ambiente = _empresaLogada.CompanyDb);
            _servicoLogCadastro.Incluir(listaParaLog);
        }

        /// <summary>
        /// Deletes through the repository without the transaction or logging that Salvar uses.
        /// </summary>
        public void Remover(Parametro parametro)
        {
            _todosOsParametros.Remover(parametro);
        }
    }
}
