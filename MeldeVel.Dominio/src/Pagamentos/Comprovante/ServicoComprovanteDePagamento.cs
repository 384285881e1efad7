/*
 * Builds payment receipts for boletos and client transfers and emails them; the emitting, printing
 * and receipt generation are passed straight to _todosOsComprovantes. Both sending paths follow
 * the same order. First they load the email parameters and validate them. Then they generate the
 * receipts and group them, collect the recipient addresses for each group, build the message in
 * ObterEmailParamentro and send it. A failure for one group is recorded and the loop moves on to
 * the next. The partner objects being processed are changed along the way: their Contatos list is
 * replaced, and in the transfer path their Observacoes also carry the error text.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Emails;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MeldeVel.Dominio.Pagamentos.Comprovante
{
    public class ServicoComprovanteDePagamento : IServicoComprovanteDePagamento
    {
        private readonly ITodosOsComprovantes _todosOsComprovantes;
        private readonly ITodosOsParametros _todosOsParametros;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly IValidator<Parametro> _validatorParamentoEmail;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodosOsEnvioDeEmail _todosOsEnvioDeEmail;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        private readonly IServicoDeParametro _servicoDeParametro;

        public ServicoComprovanteDePagamento(ITodosOsComprovantes todosOsComprovantes, ITodosOsParametros todosOsParametros, ITodosOsEnumeradores todosOsEnumeradores,
             ITodosOsParceiroContato todosOsParceiroContato, IValidator<Parametro> validatorParamentoEmail,
            ITodasAsTemplateDeString todasAsTemplateDeString, ITodosOsEnvioDeEmail todosOsEnvioDeEmail, IServicoDeParametro servicoDeParametro)
        {
            _validatorParamentoEmail = validatorParamentoEmail;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todosOsEnvioDeEmail = todosOsEnvioDeEmail;
            _todosOsParceiroContato = todosOsParceiroContato;
            _todosOsEnumeradores = todosOsEnumeradores;
            _todosOsParametros = todosOsParametros;
            _todosOsComprovantes = todosOsComprovantes;
            _servicoDeParametro = servicoDeParametro;
        }

        public void EmitirComprovante(List<Boleto> boletos)
        {
            _todosOsComprovantes.EmitirComprovante(boletos);
        }

        public void EmitirComprovante(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            _todosOsComprovantes.EmitirComprovante(transferenciaParaClientes);
        }

        /// <summary>
        /// Returns one ComprovanteExcecao for each receipt group whose email failed; an empty list
        /// means every group was sent. With usarEmailSolicitante set, partner and contact addresses
        /// are skipped and only the boleto's requester addresses are used.
        /// </summary>
        public List<ComprovanteExcecao> EnviarEmailComprovante(List<Boleto> boletos, Action<ProgressoEnvioComprovante> acaoProcesso = null, bool usarEmailSolicitante = false)
        {
            var parametrosEmail = _servicoDeParametro.Obter();

            // Throws before any receipt is generated or any email is sent, so an invalid parameter
            // set aborts the whole batch rather than failing group by group.
            _validatorParamentoEmail.ValidateAndThrow(parametrosEmail, "Validar envio de Email");

            var pagamentoComprovante = _todosOsComprovantes.GerarComprovantes(boletos);

            // Rows that share every key part are sent as one email. The key includes
            // ComprovantePagamento, so one partner can still receive several emails. Equality of
            // the key depends on how each part's type defines Equals.
            var pagamentoComprovanteGroup = pagamentoComprovante.GroupBy(c => new { c.Parceiro, CaminhoArquivo = c.CaminhoComprovante, c.Boleto, c.NomeEmpresa, c.TransferenciaParaCliente, c.ComprovantePagamento }).ToList();

            ProgressoEnvioComprovante progressoEnvioComprovante = new ProgressoEnvioComprovante
            {
                QuantidadeTotal = pagamentoComprovanteGroup.Count,
            };
            var boletoComprovanteErros = new List<ComprovanteExcecao>();

            // Contacts are fetched once for all CardCodes in the batch and filtered per partner
            // later, which avoids one lookup per group.
            var contatoFornecedor = _todosOsParceiroContato.ObterPor(boletos.Select(c => c.CardCode).ToList());

            foreach (var comprovanteAEnviar in pagamentoComprovanteGroup)
            {
                // A group always holds at least one row, so FirstOrDefault never yields null here;
                // that row supplies the subject, body and attachment.
                var boletoComprovante = comprovanteAEnviar.ToList().FirstOrDefault();
                var emailsParaEnviar = new List<string>();
                // The callback fires twice per group: once with the partner's name before sending,
                // and once after Progresso is incremented.
                progressoEnvioComprovante.Mensagem = ($"Enviando Email para o Parceiro [{comprovanteAEnviar.Key.Parceiro.RazaoSocial}]");
                acaoProcesso?.Invoke(progressoEnvioComprovante);
                // Address gathering sits inside the try, so a failure while reading contacts or
                // the partner is reported in the returned list like a send failure.
                try
                {
                    if (!usarEmailSolicitante)
                    {
                        if (parametrosEmail.EnviarComprovanteContatosFornecedor)
                            emailsParaEnviar.AddRange(ObterEmailsContatosFornecedor(comprovanteAEnviar.Key.Parceiro, contatoFornecedor, boletoComprovanteErros));


                        if (parametrosEmail.EnviarConprovanteFornecedor)
                            emailsParaEnviar.Add(ObterEmailFornecedor(comprovanteAEnviar.Key.Parceiro, boletoComprovanteErros));
                    }

                    // Requester addresses are added in every mode, so they are the only recipients
                    // when usarEmailSolicitante is true.
                    PreencherEmailSolicitante(comprovanteAEnviar.Key.Boleto, emailsParaEnviar);

                    if (!emailsParaEnviar.Any())
                    {
                        var erro = usarEmailSolicitante ? "E-mail do solicitante invalido ou não informado" : "Nenhum e-mail válido no parceiro e E-mail do solicitante invalido ou não informado";
                        // Thrown only to reach the catch below, which turns it into an error
                        // record carrying this message in LogProcesso.
                        throw new Exception(erro);
                    }

                    var parametroEmailEnvio = ObterEmailParamentro(parametrosEmail, boletoComprovante, emailsParaEnviar);

                    this._todosOsEnvioDeEmail.EnviarEmail(parametroEmailEnvio);
                }
                catch (Exception erroAoEnviarEmail)
                {
                    // The record is built from the group key, not from the first row. Email holds
                    // the partner's stored address whether or not it was used.
                    boletoComprovanteErros.Add(new ComprovanteExcecao
                    {
                        Codigo = comprovanteAEnviar.Key.Boleto.BoeKey,
                        Numero = comprovanteAEnviar.Key.Boleto.BoeNum,
                        ParceiroCodigo = comprovanteAEnviar.Key.Parceiro.Codigo,
                        ParceiroNome = comprovanteAEnviar.Key.Parceiro.RazaoSocial,
                        Vencimento = comprovanteAEnviar.Key.Boleto.DataVencimento,
                        ValorDocumento = comprovanteAEnviar.Key.Boleto.BoeSum,
                        Email = comprovanteAEnviar.Key.Parceiro.Email,
                        EmailSolicitante = comprovanteAEnviar.Key.Boleto.EmailSolicitante,
                        LogProcesso = erroAoEnviarEmail.Message,
                        pareceiro = new List<Parceiro> { comprovanteAEnviar.Key.Parceiro }
                    });
                }

                progressoEnvioComprovante.Progresso++;
                acaoProcesso?.Invoke(progressoEnvioComprovante);
            }


            return boletoComprovanteErros;
        }

        /// <summary>
        /// Returns the partners that had an invalid address or a failed send. The same Parceiro can
        /// appear more than once, for example once for bad contacts and again for a send error.
        /// There is no requester-email step here, and Observacoes explains each entry.
        /// </summary>
        public List<Parceiro> EnviarEmailComprovante(List<TransferenciaParaCliente> transferenciaParaCliente, Action<ProgressoEnvioComprovante> acaoProcesso = null)
        {
            var parametrosEmail = _servicoDeParametro.Obter();

            _validatorParamentoEmail.ValidateAndThrow(parametrosEmail, "Validar envio de Email");

            var pagamentoComprovante = _todosOsComprovantes.GerarComprovantes(transferenciaParaCliente);

            // The key leaves out ComprovantePagamento, unlike the boleto path, so the rows in a
            // group are told apart only by the listed parts.
            var pagamentoComprovanteGroup = pagamentoComprovante.GroupBy(c => new { c.Parceiro, CaminhoArquivo = c.CaminhoComprovante, c.Boleto, c.NomeEmpresa, c.TransferenciaParaCliente }).ToList();

            ProgressoEnvioComprovante progressoEnvioComprovante = new ProgressoEnvioComprovante();
            progressoEnvioComprovante.QuantidadeTotal = pagamentoComprovanteGroup.Count;

            var parceirosSemEMail = new List<Parceiro>();
            var contatosParceiro = this._todosOsParceiroContato.ObterPor(transferenciaParaCliente.Select(c => c.CodigoCliente).ToList());
            foreach (var comprovanteAEnviar in pagamentoComprovanteGroup)
            {
                var emailsParaEnviar = new List<string>();
                progressoEnvioComprovante.Mensagem = ($"Enviando Email para o Parceiro [{comprovanteAEnviar.Key.Parceiro.RazaoSocial}]");
                acaoProcesso?.Invoke(progressoEnvioComprovante);
                // Gathering happens outside the try, so an exception while reading contacts stops
                // the whole method instead of being recorded.
                if (parametrosEmail.EnviarComprovanteContatosFornecedor)
                    emailsParaEnviar.AddRange(ObterEmailsContatosFornecedorTransfCliente(comprovanteAEnviar.Key.Parceiro, contatosParceiro, parceirosSemEMail));


                // This may add null; ObterEmailParamentro drops nulls before building the
                // recipient list.
                if (parametrosEmail.EnviarConprovanteFornecedor)
                    emailsParaEnviar.Add(ObterEmailFornecedorTransfCliente(comprovanteAEnviar.Key.Parceiro, parceirosSemEMail));

                try
                {
                    var parametroEmailEnvio = ObterEmailParamentro(parametrosEmail, comprovanteAEnviar.ToList().FirstOrDefault(), emailsParaEnviar);
                    _todosOsEnvioDeEmail.EnviarEmail(parametroEmailEnvio);
                }
                catch (Exception erroAoEnviarEmail)
                {
                    // Appends to whatever the address checks already wrote. A partner with an
                    // invalid email that also fails to send ends up with both messages, joined by
                    // "; ".
                    comprovanteAEnviar.Key.Parceiro.Observacoes += $"; Erros ao enviar email motivo: {erroAoEnviarEmail.Message}";
                    parceirosSemEMail.Add(comprovanteAEnviar.Key.Parceiro);
                }

                progressoEnvioComprovante.Progresso++;
                acaoProcesso?.Invoke(progressoEnvioComprovante);
            }


            return parceirosSemEMail;
        }

        /// <summary>
        /// Null or empty input is always false. A non-empty string that fails the pattern is still
        /// accepted if it contains "_@".
        /// </summary>
        public bool EUmEmailValido(string email)
        {
            string expression = "^(?(\")(\".+?(?<!\\\\)\"@)|(([0-9a-z]((\\.(?!\\.))|[-!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))" + "(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9][\\-a-z0-9]{0,22}[a-z0-9]))$";

            // IgnoreCase lets the lowercase ranges in the pattern match uppercase letters too.
            var isValid = !string.IsNullOrEmpty(email) && Regex.IsMatch(email, expression, RegexOptions.IgnoreCase);
            if (!isValid && !string.IsNullOrEmpty(email) && email.Contains("_@"))
            {
                return true;
            }

            return isValid;
        }

        /// <summary>
        /// Sends each test receipt to the single EmailTeste address with the test subject. The
        /// parameters are not validated here, and an exception from any send stops the loop.
        /// </summary>
        public void EnviarEmailComprovanteTeste()
        {
            var comprovantes = _todosOsComprovantes.ObterComprovanteParaTeste();
            var paramentrosGerais = _servicoDeParametro.Obter();

            foreach (var comprovante in comprovantes)
            {
                var paramentroEmail = ObterEmailParamentro(paramentrosGerais, comprovante, new List<string> { paramentrosGerais.EmailTeste }, true);
                _todosOsEnvioDeEmail.EnviarEmail(paramentroEmail);
            }
        }

        private string ObterEmailFornecedorTransfCliente(Parceiro parceiro, List<Parceiro> parceirosSemEMail)
        {
            // An invalid address is reported and null is returned. Callers rely on the later null
            // filter, which drops null values, so no invalid address is sent.
            if (parceiro.Email is null || !EUmEmailValido(parceiro.Email))
            {
                // Overwrites Observacoes. Because the contacts check runs first in the transfer
                // loop, its message is replaced when both checks fail.
                parceiro.Observacoes = "O email cadastro para o parciero e inválido";
                parceirosSemEMail.Add(parceiro);
                return null;
            }
            return parceiro.Email;
        }

        private List<string> ObterEmailsContatosFornecedorTransfCliente(Parceiro parceiro, List<ParceiroContato> contatosParceiro, List<Parceiro> parceirosSemEmail)
        {
            // Replaces the partner's Contatos with the batch contacts whose ParceiroCodigo
            // matches. A partner with no contacts gets an empty list and contributes no addresses.
            parceiro.Contatos = contatosParceiro.Where(c => c.ParceiroCodigo == parceiro.Codigo).ToList();

            var contatosParceiroInvalidos = parceiro.Contatos.Where(c => c.Email is null || !EUmEmailValido(c.Email)).ToList();
            if (contatosParceiroInvalidos.Any())
            {
                // Lists every offending contact by Nome and overwrites any earlier Observacoes.
                parceiro.Observacoes = $"Os contatos [{string.Join(",", contatosParceiroInvalidos.Select(c => c.Nome))}] do parceiro comtém endereços de email inválidos";
                parceirosSemEmail.Add(parceiro);
            }

            // The valid contacts are still returned when some are invalid, so one bad contact does
            // not block the others.
            return parceiro.Contatos.Where(c => c.Email is not null && EUmEmailValido(c.Email)).Select(c => c.Email).ToList();
        }

        /// <summary>
        /// Returns the stored address unchecked, including null.
        /// </summary>
        private string ObterEmailFornecedor(Parceiro parceiro, List<ComprovanteExcecao> boletoSemEMail)
        {
            return parceiro.Email;
        }

        private List<string> ObterEmailsContatosFornecedor(Parceiro parceiro, List<ParceiroContato> contatosParceiro, List<ComprovanteExcecao> boletoSemEMail)
        {
            // Matches the transfer variant except that invalid contacts are silently dropped and
            // nothing is recorded.
            parceiro.Contatos = contatosParceiro.Where(c => c.ParceiroCodigo == parceiro.Codigo).ToList();

            return parceiro.Contatos.Where(c => c.Email is not null && EUmEmailValido(c.Email)).Select(c => c.Email).ToList();
        }

        private void PreencherEmailSolicitante(Boleto boleto, List<string> listaEmailParaEnviar)
        {

            // Null or empty leaves the list unchanged, so the caller's empty check decides whether
            // the group fails.
            if (string.IsNullOrEmpty(boleto.EmailSolicitante)) return;

            List<string> emailSolicitantes = boleto.EmailSolicitante.Replace(";", "#").Replace(",", "#").Replace(" ", "#").Split('#').ToList();


            emailSolicitantes.ForEach(email =>
            {
                if (string.IsNullOrEmpty(email?.Trim())) return;
                if (!EUmEmailValido(email)) return;

                listaEmailParaEnviar.Add(email);
            });
        }

        /// <summary>
        /// Assembles the SMTP settings, subject, body, attachment and recipients from the general
        /// parameters and one receipt row. ehTeste only replaces the subject; the body is built the
        /// same way.
        /// </summary>
        private ParametroEmail ObterEmailParamentro(Parametro paramentrosGerais, PagamentoComprovante boletoComprovante, List<string> emailsParaEnviar, bool ehTeste = false)
        {
            var comprovante = boletoComprovante.ComprovantePagamento;
            var dataPagamento = comprovante.DataPagamento;
            var dataVencimento = comprovante.DataVencimento;
            var valorTotalPagamento = comprovante.ValorPagamento;
            var formaPgtoBanco = comprovante.FormaDePagamentoBanco;
            var autenticacao = comprovante.Autenticacao;
            var nomeArquivoPagamento = boletoComprovante.CaminhoComprovante;

            // A non-empty custom template wins. Otherwise the default subject uses the company
            // name and the payment date in its default string form.
            string assunto = !string.IsNullOrEmpty(paramentrosGerais.EmailAssuntoCustomizadoTemplate) ? ObterTemplateEmailCustomizado(paramentrosGerais.EmailAssuntoCustomizadoTemplate, boletoComprovante) : $"{boletoComprovante.NomeEmpresa} - Comprovante de pagamento realizado em {dataPagamento}";

            // The default body formats the amount with "C", so the currency symbol and separators
            // follow the current culture.
            string mensagem = !string.IsNullOrEmpty(paramentrosGerais.EmailMensagemCustomizadaTemplate) ? ObterTemplateEmailCustomizado(paramentrosGerais.EmailMensagemCustomizadaTemplate, boletoComprovante)
                                                                                                        : $"Segue anexo o comprovante de pagamento de {formaPgtoBanco} realizado em {dataPagamento} no valor de {valorTotalPagamento.ToString("C")}. Autenticação:{autenticacao}";

            if (ehTeste)
                assunto = $"Teste Envio de Comprovante de Pagamento Realizado pela Empresa [{boletoComprovante.NomeEmpresa}]";

            var parametroEmail = new ParametroEmail
            {
                Usuario = paramentrosGerais.EmailUsuario,
                Porta = paramentrosGerais.PortaSmtp,
                Senha = paramentrosGerais.EmailSenha,
                Smtp = paramentrosGerais.ServidorSmtp,
                UsaTsl = paramentrosGerais.HabilitarTls,
            };

            // The attachment is the receipt path from the row; when it is null the email goes out
            // without an attachment.
            if (nomeArquivoPagamento is not null)
                parametroEmail.Mensagem.Anexos.Add(nomeArquivoPagamento);

            var listaEmail = new List<EnderecoEmail>();

            // Filtering nulls here is what keeps unchecked or rejected partner addresses out of
            // the Para list.
            emailsParaEnviar.Where(email => email is not null).ToList().ForEach(email => listaEmail.Add(new EnderecoEmail { Email = email }));

            parametroEmail.Mensagem.Para.AddRange(listaEmail);

            // The configured EmailCco address is added to Copia only when it is non-empty.
            if (!string.IsNullOrEmpty(paramentrosGerais.EmailCco))
                parametroEmail.Mensagem.Copia.Add(new EnderecoEmail() { Email = paramentrosGerais.EmailCco });

            parametroEmail.Mensagem.De.Email = paramentrosGerais.EnderecoEmail;
            parametroEmail.Mensagem.Assunto = assunto;
            parametroEmail.Mensagem.CorpoDaMensagem = mensagem;
            // EmHtml is set even for the plain-text default body.
            parametroEmail.Mensagem.EmHtml = true;

            return parametroEmail;
        }

        /// <summary>
        /// Fills a custom template from the receipt's fields plus NomeDaEmpresa. Dictionary.Add
        /// throws if the field list already has that key.
        /// </summary>
        private string ObterTemplateEmailCustomizado(string tempalteEmailCustomizado, PagamentoComprovante boletoComprovante)
        {
            var camposValores = ObterCamposEValoresParaComprovante(boletoComprovante.ComprovantePagamento);
            camposValores.Add("NomeDaEmpresa", boletoComprovante.NomeEmpresa);
            return _todasAsTemplateDeString.ObterTemplateDaString(camposValores, tempalteEmailCustomizado);
        }

        /// <summary>
        /// Looks up the description of the TransferenciaParaCliente payment type; returns null if
        /// the enumerator list has no such ID.
        /// </summary>
        private string ObterDescricaoTipoPagamentoTransferenciaCliente()
        {
            var tiposDeMeioPagamento = _todosOsEnumeradores.ObterTodos<TiposDeMeioPagamento>();
            var tipoPagamentoTransferenciaCliente = tiposDeMeioPagamento.FirstOrDefault(tipoPagamento => tipoPagamento.ID == TiposDeMeioPagamento.TransferenciaParaCliente);
            return tipoPagamentoTransferenciaCliente?.Description;
        }

        /// <summary>
        /// Same lookup keyed by the boleto's TipoMeioPagamentoEnum, with null when no type matches.
        /// </summary>
        private string ObterDescricaoTipoPagamento(Boleto boleto)
        {
            var tiposDeMeioPagamento = this._todosOsEnumeradores.ObterTodos<TiposDeMeioPagamento>();
            var tipoPagamento = tiposDeMeioPagamento.FirstOrDefault(tipo => tipo.ID == boleto.TipoMeioPagamentoEnum);
            return tipoPagamento?.Description;
        }

        public void ImprimirComprovante(List<Boleto> boletos, string diretorioDestino)
        {
            _todosOsComprovantes.ImprimirComprovante(boletos, diretorioDestino);
        }

        public void ImprimirComprovante(List<TransferenciaParaCliente> transferenciaParaClientes, string diretorioDestino)
        {
            _todosOsComprovantes.ImprimirComprovante(transferenciaParaClientes, diretorioDestino);
        }

        public void ImprimirComprovante(List<Boleto> boletos)
        {
            _todosOsComprovantes.ImprimirComprovante(boletos);
        }

        public void ImprimirComprovante(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            _todosOsComprovantes.ImprimirComprovante(transferenciaParaClientes);
        }

        public Dictionary<string, object> ObterCamposEValoresParaComprovante(ComprovantePagamento comprovantePagamento, bool ehTeste = false)
            => _todosOsComprovantes.ObterCamposEValoresParaComprovante(comprovantePagamento, ehTeste);

        /// <summary>
        /// Renders a caller-supplied template, unlike ObterTemplateEmailCustomizado, and rejects a
        /// null or empty one up front. It does not add NomeDaEmpresa.
        /// </summary>
        public string ObterAssunto(ComprovantePagamento comprovantePagamento, string template, bool ehTeste = false)
        {
            if (string.IsNullOrEmpty(template)) throw new Exception("Nenhum Template Informado!");
            var camposEValoresComprovante = _todosOsComprovantes.ObterCamposEValoresParaComprovante(comprovantePagamento, ehTeste);
            return _todasAsTemplateDeString.ObterTemplateDaString(camposEValoresComprovante, template);
        }

        /// <summary>
        /// Returns only the first test receipt, or null when there are none.
        /// </summary>
        public PagamentoComprovante ObterComprovanteParaTeste()
        {
            return _todosOsComprovantes.ObterComprovanteParaTeste().FirstOrDefault();
        }

        public List<PagamentoComprovante> GerarComprovantes(List<Boleto> boletos)
        {
            return _todosOsComprovantes.GerarComprovantes(boletos);
        }

        public void ImprimirComprovante(List<TransferenciaEntreConta> transferenciaEntreContas, string diretorioDestino)
        {
            _todosOsComprovantes.ImprimirComprovante(transferenciaEntreContas, diretorioDestino);
        }
    }
}
