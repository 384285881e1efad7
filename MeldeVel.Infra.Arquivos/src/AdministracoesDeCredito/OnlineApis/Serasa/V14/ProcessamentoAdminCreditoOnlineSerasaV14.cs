/*
 * Runs credit-score lookups against a remote credit API for each credit-analysis transaction and
 * writes the parsed report back onto that transaction. ProcessarNoWebService first makes sure a
 * bearer token is held. Then, for each transaction, it restores the communicator settings and
 * calls ConsultarRelatorioAvancado, which picks a person or business report path from the document
 * length. It sends the request and turns the HTTP response into a success object, an error object
 * or a plain string. The CPF and CNPJ fill methods each act only on their own document kind, and a
 * 401 clears the token and repeats the query once under a shared flag.
 */
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis.Serasa.V14
{
    public class ProcessamentoAdminCreditoOnlineSerasaV14 : BaseAdminCreditoOnline
    {
        /// <summary>
        /// Name of the property that ConverteRetornoEmResposta looks up by reflection on the
        /// deserialized type, to store the raw JSON body in it when the type has one.
        /// </summary>
        private const string PropriedadeJsonRetornoConsulta = "JsonRetorno";
        /// <summary>
        /// Digit count of a document after RemovaSimbolos. Exactly 11 digits selects the person
        /// (CPF) path and any other length, including a null document, selects the business (CNPJ)
        /// path.
        /// </summary>
        private const int tamanhoCpf = 11;
        /// <summary>
        /// Set only while a query is being repeated after a 401, so that a second 401 on that
        /// repeat is reported as an error instead of triggering another token refresh and
        /// recursion.
        /// </summary>
        private bool repetindoConsultaPorToken;

        /// <summary>
        /// Wires this processor to its API settings holder and its HTTP communicator, which the
        /// base class exposes as IntegracaoAdminCreditoOnlineApi and ComunicadorWebService.
        /// </summary>
        public ProcessamentoAdminCreditoOnlineSerasaV14()
        {
            IntegracaoAdminCreditoOnlineApi = new IntegracaoAdminCreditoOnlineSerasaApiV14();
            ComunicadorWebService = new IntegracaoAdminCreditoOnlineSerasaComunicadorV14();
        }

        protected internal override object ProcessarNoWebService()
        {
            // Only score queries are handled. Any other process type throws, and the message
            // carries the process's description.
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.ConsultarScore:
                    {
                        // A null or empty return means a usable token is now held. Anything else
                        // is an error text from the token call.
                        var erroToken = ObterEPreencherTokenSeNecessario();

                        if (!string.IsNullOrEmpty(erroToken))
                        {
                            // Without a token no query can succeed, so the same error is attached
                            // to every transaction and they are returned without any request being
                            // sent.
                            IntegracaoAdminCreditoOnline
                                .TransacoesAnaliseCredito
                                .ForEach(d => d
                                    .ErrosProcessamento
                                    .Add(erroToken));

                            return IntegracaoAdminCreditoOnline
                                .TransacoesAnaliseCredito;
                        }

                        var transacoesAnaliseCredito = IntegracaoAdminCreditoOnline
                            .TransacoesAnaliseCredito;

                        foreach (var transacaoAnaliseCredito in transacoesAnaliseCredito)
                        {
                            // This must run before each query. The token call rewrites WsBaseUri
                            // to the token endpoint, and this step puts back the registration URI
                            // and the current token.
                            PreencherDadosParaComunicacao();
                            // Results and errors are written into the transaction itself, so the
                            // same list is returned afterwards.
                            ConsultarRelatorioAvancado(transacaoAnaliseCredito);
                        }

                        return transacoesAnaliseCredito;
                    }

                default:
                    throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");
            }
        }

        private void ConsultarRelatorioAvancado(TransacaoAnaliseCredito transacaoAnaliseCredito)
        {
            // Symbols are stripped so that, for example, a formatted CPF with dots and a dash
            // becomes 11 digits and matches tamanhoCpf.
            var documento = transacaoAnaliseCredito.Sacado.CnpjCpf?.RemovaSimbolos();
            var pathConsulta = documento?.Length == tamanhoCpf ?
                "/credit-services/person-information-report/v1/creditreport?reportName=RELATORIO_INTERMEDIARIO_TOP_SCORE_PF" :
                "/credit-services/business-information-report/v1/reports?reportName=RELATORIO_AVANCADO_TOP_SCORE_PJ&optionalFeatures=QSA_COMPLETO";

            // The document and the chosen path are passed to the communicator, which builds and
            // sends the GET request. Its result is handed on unchanged for status-based
            // conversion.
            var resposta = ((IProcessoOnlineComunicador)ComunicadorWebService)
                .ExecutarRequisicao(Method.GET, documento, pathConsulta);

            var retorno = ConverteRetornoEmResposta<RetornoSucessoSerasaApiV14>(resposta);

            // Both fill methods are always called, but each returns at once unless the document
            // length matches its kind, so only one of them writes to the transaction.
            PreencherDadosDaRespostaScoreCnpj(transacaoAnaliseCredito, retorno);
            PreencherDadosDaRespostaScoreCpf(transacaoAnaliseCredito, retorno);
        }

        /// <summary>
        /// Maps the HTTP status to a result type. 200 gives a deserialized T, 401 gives an error
        /// object flagged ErroToken, 400, 412, 422 and 500 give a plain error object, and any other
        /// status gives a "status - message" string. The fill methods tell these apart by pattern
        /// matching.
        /// </summary>
        private object ConverteRetornoEmResposta<T>(object retorno)
        {
            var r = (IRestResponse)retorno;

            switch ((int)r.StatusCode)
            {
                case 200:
                    // The body may arrive as a JSON string literal. In that case it is decoded as
                    // a string first, which removes the surrounding quotes and resolves the escapes.
                    // For example, "{\"a\":1}" wrapped in quotes becomes {"a":1}. Escaped
                    // characters inside values are kept.
                    var json = r.Content.TrimStart().StartsWith("\"") ? JsonConvert.DeserializeObject<string>(r.Content) : r.Content;
                    var r200 = JsonConvert.DeserializeObject<T>(json);
                    // The property is looked up by name on the runtime type. When it is missing,
                    // the null-conditional call below skips the assignment and the object is
                    // returned without the raw JSON.
                    var b200 = r200.GetType().GetProperty(PropriedadeJsonRetornoConsulta);
                    b200?.SetValue(
                        r200,
                        json);
                    return r200;

                case 401:
                    var r401 = ObterRetornoErro<T>(r);
                    // The flag tells the fill methods that the token was rejected, so they refresh
                    // it and repeat the query instead of only recording the message.
                    r401.ErroToken = true;
                    return r401;

                case 400:
                case 412:
                case 422:
                case 500:
                    var r404 = ObterRetornoErro<T>(r);
                    return r404;

                default:
                    // Uses the status name and RestSharp's ErrorMessage. Because this is a string,
                    // the fill methods reach their default branch and record it as an error text.
                    return $"{r.StatusCode} - {r.ErrorMessage}";
            }
        }

        private void PreencherDadosDaRespostaScoreCpf(TransacaoAnaliseCredito transacaoAnaliseCredito, object resposta)
        {
            var documento = transacaoAnaliseCredito.Sacado.CnpjCpf?.RemovaSimbolos();
            // Only 11-digit documents are handled here. Business documents and a null document are
            // left to PreencherDadosDaRespostaScoreCnpj.
            if (documento?.Length != tamanhoCpf) return;

            switch (resposta)
            {
                case RetornoSucessoSerasaApiV14 retornoSucesso:
                    var primeiroReport = retornoSucesso.reports?.FirstOrDefault();
                    // The report's update date is used as the query date when it is present.
                    // Otherwise the current local time is used.
                    var dataConsulta = primeiroReport?.identificationReport?.updateDate?.ConverteStringParaData("yyyy-MM-dd") ?? DateTime.Now;
                    var risco = ObterRiscoCredito(primeiroReport.score.score);
                    // An existing Score object is reused and updated, so fields set earlier on the
                    // transaction stay unless overwritten here.
                    var score = transacaoAnaliseCredito.Score ?? new AnaliseCreditoScore();

                    score.Pontos = primeiroReport.score.score;
                    score.Risco = risco;
                    score.DataConsulta = dataConsulta;
                    score.ParceiroDocumento = ObterCpfCnpj(transacaoAnaliseCredito, primeiroReport);
                    score.ParceiroNome = ObterNome(transacaoAnaliseCredito, primeiroReport);
                    score.PessoaFisica = ObterTipoInscricao(transacaoAnaliseCredito, primeiroReport);
                    score.RiscoDescricao = primeiroReport.registration.statusRegistration;
                    score.ParceiroCodigo = transacaoAnaliseCredito.ParceiroCodigo;

                    PreencherDadosCadastroCpf(retornoSucesso, score, documento);
                    PreencherProtesto(primeiroReport, score);

                    score.JsonDeRetorno = retornoSucesso.JsonRetorno;
                    transacaoAnaliseCredito.Score = score;
                    break;

                case RetornoErroSerasaApiV14 retornoSucesso:
                    // A rejected token is handled once per transaction. The token is cleared so
                    // that ObterEPreencherTokenSeNecessario must fetch a new one, and the query
                    // runs again recursively with the flag set.
                    if (retornoSucesso.ErroToken && !repetindoConsultaPorToken)
                    {
                        IntegracaoAdminCreditoOnline.Token = "";
                        var message = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(message))
                        {
                            PreencherDadosParaComunicacao();
                            repetindoConsultaPorToken = true;
                            // The finally block resets the flag even when the repeated query
                            // throws, so later transactions can still get their own retry.
                            try { ConsultarRelatorioAvancado(transacaoAnaliseCredito); }
                            finally { repetindoConsultaPorToken = false; }
                        }
                        else
                        {
                            transacaoAnaliseCredito.ErrosProcessamento.Add(message);
                        }
                        break;
                    }

                    // The API's message field is preferred. When it is empty, the fault string is
                    // used, and a null result is still added to the list.
                    var mensagem = string.IsNullOrEmpty(retornoSucesso.message)
                        ? retornoSucesso.fault?.faultstring
                        : retornoSucesso.message;

                    transacaoAnaliseCredito.ErrosProcessamento.Add(mensagem);
                    break;

                default:
                    // Reached for the "status - message" string that ConverteRetornoEmResposta
                    // returns for unmapped statuses.
                    transacaoAnaliseCredito.ErrosProcessamento.Add(resposta.ToString());
                    break;
            }
        }

        /// <summary>
        /// Builds the registration block for a person. The queried document goes into Cpf and Cnpj
        /// stays empty, and the consumer name fills Nome, RazaoSocial and NomeFantasia alike.
        /// </summary>
        private static void PreencherDadosCadastroCpf(RetornoSucessoSerasaApiV14 retornoSucesso, AnaliseCreditoScore score, string cpfCnpjConsulta)
        {
            var cadastro = retornoSucesso?.reports?.FirstOrDefault()?.registration;
            if (cadastro == null) return;

            // Empty or missing dates become null rather than being parsed.
            var dataSituacao = string.IsNullOrEmpty(cadastro.statusDate)
                ? (DateTime?)null
                : cadastro.statusDate?.ConverteStringParaData("yyyy-MM-dd");

            var dataNascimento = string.IsNullOrEmpty(cadastro.birthDate)
                ? (DateTime?)null
                : cadastro.birthDate?.ConverteStringParaData("yyyy-MM-dd");

            var dadosCadastro = new AnaliseCreditoScoreCadastro
            {
                Cnpj = string.Empty,
                Cpf = cpfCnpjConsulta,

                Nome = cadastro.consumerName,
                RazaoSocial = cadastro.consumerName,
                NomeFantasia = cadastro.consumerName,

                DataSituacaoCadastral = dataSituacao,
                DataNascimento = dataNascimento,

                SituacaoCadastral = cadastro.statusRegistration,
                NomeMae = cadastro.motherName
            };

            score.DadosCadastro = dadosCadastro;
        }

        private void PreencherDadosDaRespostaScoreCnpj(TransacaoAnaliseCredito transacaoAnaliseCredito, object resposta)
        {
            var documento = transacaoAnaliseCredito.Sacado.CnpjCpf?.RemovaSimbolos();
            // Any document that is not exactly 11 digits, including a null one, is treated as a
            // business here.
            if (documento?.Length == tamanhoCpf) return;

            switch (resposta)
            {
                case RetornoSucessoSerasaApiV14 retornoSucesso:
                    var primeiroReport = retornoSucesso.reports?.FirstOrDefault();
                    // For businesses the query date is always the current local time, unlike the
                    // CPF path, which prefers the report's update date.
                    var dataConsulta = DateTime.Now;
                    var risco = ObterRiscoCredito(primeiroReport.score.score);
                    var score = transacaoAnaliseCredito.Score ?? new AnaliseCreditoScore();

                    score.DataFundacao = primeiroReport.identificationReport?.companyFoundation.ConverteStringParaData("yyyy-MM-dd");
                    score.Mensagem = primeiroReport.score.message;
                    score.Pontos = primeiroReport.score.score;
                    score.Risco = risco;
                    score.DataConsulta = dataConsulta;
                    score.ParceiroDocumento = ObterCpfCnpj(transacaoAnaliseCredito, primeiroReport);
                    score.ParceiroNome = ObterNome(transacaoAnaliseCredito, primeiroReport);
                    score.PessoaFisica = ObterTipoInscricao(transacaoAnaliseCredito, primeiroReport);
                    score.RiscoDescricao = primeiroReport.identificationReport?.statusRegistration;
                    score.ParceiroCodigo = transacaoAnaliseCredito.ParceiroCodigo;

                    // Each helper below reads its own section of the response and returns quietly
                    // when that section is missing. Contacts, CNAEs, companies, partners,
                    // addresses, protests, debts and inquiries are appended to the score's lists.
                    PreencherDadosCadastro(retornoSucesso, score);
                    PreecherContato(retornoSucesso, score);
                    PreencherCnae(retornoSucesso, score);
                    PreecherEmpresas(retornoSucesso, score);
                    PreecherSocios(retornoSucesso, score);
                    PreecherEndereco(retornoSucesso, score);
                    PreencherProtesto(primeiroReport, score);
                    PreencherDebitos(retornoSucesso, score);
                    PreencherConsultas(primeiroReport, score);

                    score.JsonDeRetorno = retornoSucesso.JsonRetorno;
                    transacaoAnaliseCredito.Score = score;
                    break;

                case RetornoErroSerasaApiV14 retornoErro:

                    // Same single-retry handling as the CPF path: the token is cleared and
                    // refreshed, the query is repeated with repetindoConsultaPorToken set, and the
                    // flag is restored in finally.
                    if (retornoErro.ErroToken && !repetindoConsultaPorToken)
                    {
                        IntegracaoAdminCreditoOnline.Token = "";
                        var message = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(message))
                        {
                            PreencherDadosParaComunicacao();
                            repetindoConsultaPorToken = true;
                            try { ConsultarRelatorioAvancado(transacaoAnaliseCredito); }
                            finally { repetindoConsultaPorToken = false; }
                        }
                        else
                        {
                            transacaoAnaliseCredito.ErrosProcessamento.Add(message);
                        }
                        break;
                    }

                    var mensagem = string.IsNullOrEmpty(retornoErro.message)
                        ? retornoErro.fault?.faultstring
                        : retornoErro.message;

                    transacaoAnaliseCredito.ErrosProcessamento.Add(mensagem);
                    break;

                default:
                    transacaoAnaliseCredito.ErrosProcessamento.Add(resposta.ToString());
                    break;
            }
        }

        /// <summary>
        /// Builds the registration block for a business from the first report's identification
        /// section, turning its dates into nullable values.
        /// </summary>
        private static void PreencherDadosCadastro(RetornoSucessoSerasaApiV14 retornoSucesso, AnaliseCreditoScore score)
        {
            var identificationReport = retornoSucesso?.reports?.FirstOrDefault()?.identificationReport;
            if (identificationReport == null) return;

            var dataEntrada = string.IsNullOrEmpty(identificationReport.companyRegisterDate)
                ? (DateTime?)null
                : identificationReport.companyRegisterDate?.ConverteStringParaData("yyyy-MM-dd");

            var dataSituacao = string.IsNullOrEmpty(identificationReport.updateDate)
                ? (DateTime?)null
                : identificationReport.updateDate?.ConverteStringParaData("yyyy-MM-dd");

            var dataFundacao = string.IsNullOrEmpty(identificationReport.companyFoundation)
                ? (DateTime?)null
                : identificationReport.companyFoundation?.ConverteStringParaData("yyyy-MM-dd");

            // Keeps the text after the first colon when there is one. For example, "2:ATIVA"
            // becomes "ATIVA", while "ATIVA" stays as is.
            var descricaoCadastro = (decimal)identificationReport.statusRegistration.Split(':').Length > 1m
                ? identificationReport.statusRegistration.Split(':')[1]
                : identificationReport.statusRegistration.Split(':')[0];

            var cnpjCpf = identificationReport.documentNumber;

            var dadosCadastro = new AnaliseCreditoScoreCadastro
            {
                Cnpj = cnpjCpf.Length > tamanhoCpf ? cnpjCpf : string.Empty,
                Cpf = cnpjCpf.Length > tamanhoCpf ? string.Empty : cnpjCpf,

                Nome = identificationReport.companyName,
                RazaoSocial = identificationReport.companyName,

                DataAbertura = dataEntrada,
                NomeFantasia = identificationReport.companyAlias,

                DataSituacaoCadastral = dataSituacao,
                DataNascimento = dataFundacao,

                QuantidadeFuncionarios = identificationReport.numberEmployees,
                Site = identificationReport.companyUrl,
                SituacaoCadastral = descricaoCadastro
            };

            score.DadosCadastro = dadosCadastro;
        }

        /// <summary>
        /// Adds at most one contact. The area code and number are joined as text, for example "11"
        /// and "33334444" give "1133334444", and the contact is always typed as landline.
        /// </summary>
        private void PreecherContato(RetornoSucessoSerasaApiV14 sucesso, AnaliseCreditoScore score)
        {
            var contato = sucesso.reports?.FirstOrDefault()?.identificationReport?.phone;
            if (contato == null) return;

            var contatoParaCredito = new AnaliseCreditoScoreContato
            {
                Numero = contato.areaCode + contato.phoneNumber,
                Tipo = TipoContatoEnum.Fixo
            };

            score.Contatos.Add(contatoParaCredito);
        }

        /// <summary>
        /// Records the report's single CNAE and activity description as the principal one.
        /// </summary>
        private static void PreencherCnae(RetornoSucessoSerasaApiV14 sucesso, AnaliseCreditoScore score)
        {
            var identificationReport = sucesso.reports?.FirstOrDefault()?.identificationReport;
            if (identificationReport == null) return;

            var empresa = new AnaliseCreditoScoreCnae
            {
                Principal = true,
                Cnae = identificationReport.cnae,
                Descricao = identificationReport.economicActivity
            };

            score.Cnaes.Add(empresa);
        }

        /// <summary>
        /// Each entry of the first report's director list becomes a company link with its document,
        /// name, role and start date.
        /// </summary>
        private void PreecherEmpresas(RetornoSucessoSerasaApiV14 retornoSucesso, AnaliseCreditoScore score)
        {
            var directorsList = retornoSucesso?.reports?.FirstOrDefault()?.QSAReport?.directorCompleteReport?.directorsList;
            if (directorsList == null) return;

            directorsList.ForEach(e =>
            {
                // Whitespace-only dates are treated as missing and give null.
                var dataEntrada = string.IsNullOrEmpty(e.sinceDate?.Trim())
                    ? (DateTime?)null
                    : e.sinceDate?.ConverteStringParaData("yyyy-MM-dd");

                var empresa = new AnaliseCreditoScoreEmpresa
                {
                    Cnpj = e.documentId,
                    RazaoSocial = e.name,
                    Cargo = e.role,
                    DataEntrada = dataEntrada
                };

                score.Empresas.Add(empresa);
            });
        }

        /// <summary>
        /// Reads partners from the optional full shareholder feature, which the business path
        /// requests through its query string.
        /// </summary>
        private void PreecherSocios(RetornoSucessoSerasaApiV14 retornoSucesso, AnaliseCreditoScore score)
        {
            var partners = retornoSucesso.optionalFeatures?.qsaCompleteReport?.partners;
            if (partners == null) return;

            partners.ForEach(soc =>
            {
                // The foundation date is preferred, and the entry date is used only when the
                // foundation date is empty.
                var dataEntrada = string.IsNullOrEmpty(soc.foundationDate)
                    ? soc.entryDate?.ConverteStringParaData("yyyy-MM-dd")
                    : soc.foundationDate?.ConverteStringParaData("yyyy-MM-dd");

                // The document and its check digit arrive as separate fields and are joined as
                // text.
                var cpfCnpj = soc.document + soc.documentDigit;

                var socio = new AnaliseCreditoScoreSocio
                {
                    Documento = cpfCnpj,
                    NomeOuRazaoSocial = soc.name,
                    DataEntrada = dataEntrada
                };

                score.Socios.Add(socio);
            });
        }

        /// <summary>
        /// Unlike the other helpers, this walks every report in the response, not only the first,
        /// and adds one address per report that has an identification section.
        /// </summary>
        private void PreecherEndereco(RetornoSucessoSerasaApiV14 retornoSucesso, AnaliseCreditoScore score)
        {
            retornoSucesso.reports.ForEach(retorno =>
            {
                if (retorno?.identificationReport == null) return;

                var endereco = new AnaliseCreditoScoreEndereco
                {
                    Bairro = retorno.identificationReport.address.district,
                    Cep = retorno.identificationReport.address.zipCode,
                    Cidade = retorno.identificationReport.address.city,
                    Logradouro = retorno.identificationReport.address.addressLine,
                    Uf = retorno.identificationReport.address.state
                };

                score.Enderecos.Add(endereco);
            });
        }

        /// <summary>
        /// Shared by the CPF and CNPJ paths. Each notary response becomes one protest entry with
        /// amount, date, state, city and office.
        /// </summary>
        private static void PreencherProtesto(Report primeiroReport, AnaliseCreditoScore score)
        {
            var notaryResponses = primeiroReport?.negativeData?.notary?.notaryResponse;
            if (notaryResponses == null) return;

            notaryResponses.ForEach(p =>
            {
                var data = string.IsNullOrEmpty(p.occurrenceDate?.Trim())
                    ? (DateTime?)null
                    : p.occurrenceDate?.ConverteStringParaData("yyyy-MM-dd");

                var protesto = new AnaliseCreditoScoreProtesto
                {
                    Valor = p.amount,
                    Data = data,
                    Uf = p.federalUnit,
                    Cidade = p.city,
                    Cartorio = p.officeNumber
                };

                score.Protestos.Add(protesto);
            });
        }

        /// <summary>
        /// Collects debts from every partner of the full shareholder report.
        /// </summary>
        private static void PreencherDebitos(RetornoSucessoSerasaApiV14 sucesso, AnaliseCreditoScore score)
        {
            var partners = sucesso?.optionalFeatures?.qsaCompleteReport?.partners;
            if (partners == null) return;

            partners.ForEach(p =>
            {
                p.debts.ForEach(debito =>
                {
                    // Zero-balance debts are skipped, so only open amounts are recorded.
                    if (debito.summary.balance == 0m) return;

                    var firstOccurrence = string.IsNullOrEmpty(debito.summary.firstOccurrence?.Trim())
                        ? (DateTime?)null
                        : debito.summary.firstOccurrence?.ConverteStringParaData("yyyy-MM-dd");

                    var lastOccurrence = string.IsNullOrEmpty(debito.summary.lastOccurrence?.Trim())
                        ? (DateTime?)null
                        : debito.summary.lastOccurrence?.ConverteStringParaData("yyyy-MM-dd");

                    var debitoEnum = new AnaliseCreditoScoreDebito
                    {
                        TipoDebito = debito.debtType,
                        Valor = debito.summary.balance,
                        DataInclusao = firstOccurrence,
                        DataVencimento = lastOccurrence
                    };

                    score.Debitos.Add(debitoEnum);
                });
            });
        }

        /// <summary>
        /// Each result of the company inquiry section becomes one entry with its date and the
        /// document of the company that ran the query.
        /// </summary>
        private static void PreencherConsultas(Report primeiroReport, AnaliseCreditoScore score)
        {
            var results = primeiroReport?.facts?.inquiryCompanyResponse?.results;
            if (results == null) return;

            results.ForEach(p =>
            {
                var data = string.IsNullOrEmpty(p.occurrenceDate?.Trim())
                    ? (DateTime?)null
                    : p.occurrenceDate?.ConverteStringParaData("yyyy-MM-dd");

                var consulta = new AnaliseCreditoScoreConsulta
                {
                    DataOcorrencia = data,
                    Consultante = p.companyDocumentId
                };

                score.UltimasConsultas.Add(consulta);
            });
        }

        /// <summary>
        /// Tries the company name, then the alias, then the name already on the transaction's
        /// Sacado.
        /// </summary>
        private string ObterNome(TransacaoAnaliseCredito transacaoAnaliseCredito, Report retorno)
        {
            if (!string.IsNullOrEmpty(retorno.identificationReport?.companyName))
                return retorno.identificationReport.companyName;

            return !string.IsNullOrEmpty(retorno.identificationReport?.companyAlias)
                ? retorno.identificationReport.companyAlias
                : transacaoAnaliseCredito.Sacado.Nome;
        }

        /// <summary>
        /// Prefers the document returned in the report, stripped of symbols, and falls back to the
        /// transaction's own document.
        /// </summary>
        private string ObterCpfCnpj(TransacaoAnaliseCredito transacaoAnaliseCredito, Report retorno)
        {
            if (!string.IsNullOrEmpty(retorno.identificationReport?.documentNumber))
                return retorno.identificationReport.documentNumber.RemovaSimbolos();

            return transacaoAnaliseCredito.Sacado.CnpjCpf.RemovaSimbolos();
        }

        /// <summary>
        /// With a returned document, anything shorter than 14 characters counts as a person, for
        /// example 11 digits gives true. Without one, the Sacado's registration type decides.
        /// </summary>
        private bool ObterTipoInscricao(TransacaoAnaliseCredito transacaoAnaliseCredito, Report retorno)
        {
            if (!string.IsNullOrEmpty(retorno.identificationReport?.documentNumber))
                return retorno.identificationReport.documentNumber.Length < 14;

            return transacaoAnaliseCredito.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf;
        }

        /// <summary>
        /// Bands: 701 to 1000 is low risk, 500 to 700 is moderate, 1 to 499 is high, and 0 is
        /// undefined. Anything else, such as a negative value or 1200, falls through to SemPlacar.
        /// </summary>
        private TipoRiscoCreditoEnum ObterRiscoCredito(int score)
        {
            if (score > 700 && score <= 1000)
            {
                return TipoRiscoCreditoEnum.BaixoRisco;
            }
            if (score >= 500 && score <= 700)
            {
                return TipoRiscoCreditoEnum.RiscoModerado;
            }
            if (score < 500 && score > 0m)
            {
                return TipoRiscoCreditoEnum.AltoRisco;
            }
            return score == 0m ? TipoRiscoCreditoEnum.Indefinido : TipoRiscoCreditoEnum.SemPlacar;
        }

        /// <summary>
        /// Copies the current token, registration URI, keys and environment into the communicator
        /// before a report request. It must follow any token fetch, which leaves the token URI in
        /// WsBaseUri.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = IntegracaoAdminCreditoOnline.Token;
            ComunicadorWebService.WsBaseUri = IntegracaoAdminCreditoOnline.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = IntegracaoAdminCreditoOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = IntegracaoAdminCreditoOnline.ChaveAutenticacao2;
            ComunicadorWebService.TipoDeAmbiente = IntegracaoAdminCreditoOnline.TipoDeAmbiente;
        }

        private string ObterEPreencherTokenSeNecessario()
        {
            // An existing token is reused only while it is non-empty and its expiry lies in the
            // future.
            if (!string.IsNullOrEmpty(IntegracaoAdminCreditoOnline.Token) &&
                IntegracaoAdminCreditoOnline.ValidadeToken > DateTime.Now)
                return null;

            // Points the communicator at the token endpoint with three keys, so the base URI has
            // to be restored before the next report call.
            ComunicadorWebService.WsBaseUri = IntegracaoAdminCreditoOnline.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = IntegracaoAdminCreditoOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = IntegracaoAdminCreditoOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = IntegracaoAdminCreditoOnline.ChaveAutenticacao3;

            var token = ((IProcessoOnlineComunicador)ComunicadorWebService).ObterToken(null);
            var tipo = token.GetType();

            // Any result other than the expected token type is treated as an error and returned as
            // text for the caller to record.
            if (tipo != typeof(TokenSerasaV14))
            {
                return token.ToString();
            }

            var tokenSerasa = (TokenSerasaV14)token;

            // A null access token is stored as an empty string, which makes the next call fetch a
            // token again.
            IntegracaoAdminCreditoOnline.Token = tokenSerasa.accessToken ?? "";
            IntegracaoAdminCreditoOnline.ValidadeToken =
                DateTime.Now.AddTicks(tokenSerasa.expiresIn);

            return null;
        }

        protected override object TestarComunicacaoComunicacao()
        {
            // Returns the token fetch error when there is one, and otherwise the token now held.
            return ObterEPreencherTokenSeNecessario() ?? IntegracaoAdminCreditoOnline.Token;
        }

        protected override IIntegracaoAdminCreditoOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            // The response object is not read. The processor returns its own integration object,
            // whose transactions were updated in place.
            return IntegracaoAdminCreditoOnline;
        }

        /// <summary>
        /// Reads the error body as a list and returns its first entry. With an empty body, one
        /// entry is built from the numeric status code, for example 401 gives "401", together with
        /// RestSharp's ErrorMessage.
        /// </summary>
        internal static RetornoErroSerasaApiV14 ObterRetornoErro<T>(IRestResponse restResponse)
        {
            var jsonDeserializer = new JsonDeserializer();
            var errors = new List<RetornoErroSerasaApiV14>();

            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                errors = jsonDeserializer.Deserialize<List<RetornoErroSerasaApiV14>>(restResponse);
            }
            else
            {
                errors.Add(new RetornoErroSerasaApiV14());
                errors.FirstOrDefault().code = restResponse.StatusCode.To<int>().ToString();
                errors.FirstOrDefault().message = restResponse.ErrorMessage;
            }

            var r = errors.FirstOrDefault();
            return r;
        }
    }
}
