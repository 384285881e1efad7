/*
 * Runs credit-score and registry ("Localize") lookups against a REST API for each credit-analysis
 * transaction and merges both answers into one AnaliseCreditoScore per transaction.
 * ProcessarNoWebService first makes sure a bearer token exists, then for every transaction copies
 * connection settings into the shared communicator and calls the score endpoint, then the Localize
 * endpoint. Each raw IRestResponse is turned into a success object, a RetornoErroAssertivaApiV30
 * or a plain string, and a per-endpoint filler maps the success object onto the score or records
 * the error on the transaction. A 401 clears the token, fetches a new one and repeats the same
 * call. The token and its expiry live on IntegracaoAdminCreditoOnline, so one token is reused
 * across transactions until it lapses.
 */
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis.Assertiva.V30
{
    public class ProcessamentoAdminCreditoOnlineAssertivaV3 : BaseAdminCreditoOnline
    {
        /// <summary>
        /// Wires the V3 API description and the V3 communicator; every request and token call below
        /// goes through ComunicadorWebService.
        /// </summary>
        public ProcessamentoAdminCreditoOnlineAssertivaV3()
        {
            IntegracaoAdminCreditoOnlineApi = new IntegracaoAdminCreditoOnlineAssertivaApiV3();
            ComunicadorWebService = new IntegracaoAdminCreditoOnlineAssertivaComunicadorV3();
        }

        /// <summary>
        /// Entry point for the run. Only ConsultarScore is accepted; any other ProcessoWebService
        /// throws before the token is requested.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch(ProcessoWebService)
            {
                case EnumTipoProcessoWebService.ConsultarScore:
                    break;
                default:
                    throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");
            }

            // A token failure here means no request can succeed, so the same message is added to
            // every transaction and they are returned without any lookup.
            var erroToken = ObterEPreencherTokenSeNecessario();
            if (!string.IsNullOrEmpty(erroToken))
            {
                IntegracaoAdminCreditoOnline.TransacoesAnaliseCredito.ForEach(x=>x.ErrosProcessamento.Add(erroToken));
                return IntegracaoAdminCreditoOnline.TransacoesAnaliseCredito;
            }

            var transacoes = IntegracaoAdminCreditoOnline.TransacoesAnaliseCredito;
            foreach(var transacao in transacoes)
            {
                // Must run after the token step: ObterEPreencherTokenSeNecessario points WsBaseUri
                // at the token URI, and this call points it back at WsUriRegistro and copies the
                // current token.
                PreencherDadosParaComunicacao();

                // Score runs before Localize on purpose. The Localize filler keeps the
                // Funcionalidade, Produto, Protocolo, DataConsulta and ParceiroDocumento that the
                // score step already set, and fills them only when they are still empty.
                ConsultarScore(transacao);
                ConsultarLocalize(transacao);
            }
            return transacoes;
        }

        /// <summary>
        /// Builds the Localize GET for the payer's document with idFinalidade 1, sends it and
        /// merges the result into the transaction's score. A TipoDeInscricao other than Cpf goes to
        /// the CNPJ route. The document is sent with symbols removed, so a formatted CPF such as
        /// 123.456.789-09 goes as 12345678909.
        /// </summary>
        private void ConsultarLocalize(TransacaoAnaliseCredito transacaoAnaliseCredito)
        {
            int idFinalidade = 1;
            IEntidadeBancaria sacado = transacaoAnaliseCredito.Sacado;
            string cnpjCpf = sacado.CnpjCpf.RemovaSimbolos();
            string resource = (sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf)
                ? $"/localize/v3/cpf?cpf={cnpjCpf}&idFinalidade={idFinalidade}"
                : $"/localize/v3/cnpj?cnpj={cnpjCpf}&idFinalidade={idFinalidade}";

            var retornoWebService = ComunicadorWebService.ExecutarRequisicao(Method.GET, null, resource);
            var respostaAssertiva = ConverteRetornoEmRespostaLocalize(retornoWebService);

            PreencherDadosDaRespostaLocalize(transacaoAnaliseCredito, respostaAssertiva);
        }

        /// <summary>
        /// Merges a Localize answer into the transaction, reusing the score object that
        /// ConsultarScore may have created. Errors are appended to ErrosProcessamento rather than
        /// thrown, so one failing transaction does not stop the loop.
        /// </summary>
        private void PreencherDadosDaRespostaLocalize(TransacaoAnaliseCredito transacaoAnaliseCredito, object resposta)
        {
            switch (resposta)
            {
                case RetornoSucessoAssertivaLocalizeApiV30 retornoSucesso:
                    // Header fields use ??, so values already set by the score step win.
                    // ParceiroNome, PessoaFisica, ParceiroCodigo and JsonDeRetorno are
                    // overwritten, which leaves JsonDeRetorno holding the Localize body after a
                    // full run.
                    var score = transacaoAnaliseCredito.Score ?? new AnaliseCreditoScore();
                    score.Funcionalidade = score.Funcionalidade?? retornoSucesso.Cabecalho?.Funcionalidade;
                    score.Produto = score.Produto?? retornoSucesso.Cabecalho?.Produto;
                    score.Protocolo = score.Protocolo?? retornoSucesso.Cabecalho?.Protocolo;
                    // DateTime.MinValue marks a date not yet set; only then is the header DataHora
                    // used, falling back to the current time when it is absent.
                    score.DataConsulta = score.DataConsulta==DateTime.MinValue 
                        ? retornoSucesso.Cabecalho?.DataHora?.To<DateTime>() ?? DateTime.Now 
                        : score.DataConsulta;
                    score.ParceiroDocumento = score.ParceiroDocumento ?? ObterCpfCnpj(transacaoAnaliseCredito, retornoSucesso);
                    score.ParceiroNome = ObterNome(transacaoAnaliseCredito, retornoSucesso);
                    score.PessoaFisica = transacaoAnaliseCredito.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf;
                    score.ParceiroCodigo = transacaoAnaliseCredito.ParceiroCodigo;
                    score.JsonDeRetorno = retornoSucesso.JsonDeRetorno;
                    // A blank or whitespace DataAbertura gives null. Otherwise the text goes
                    // through NoSimbols and is parsed with the ddMMyyyy pattern, so the parser
                    // expects eight digits in day, month, year order.
                    score.DataFundacao = string.IsNullOrEmpty(retornoSucesso.DadosCadastrais?.DataAbertura?.Trim()) 
                        ? (DateTime?) null 
                        : retornoSucesso.DadosCadastrais?.DataAbertura?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

                    // The collection fillers only append to the score's lists and never clear
                    // them, so entries already on a reused score stay in place.
                    PreencherDadosCadastro(retornoSucesso, score);
                    PreencherCnaes(retornoSucesso, score);
                    PreecherContato(retornoSucesso, score);
                    PreecherEmpresas(retornoSucesso, score);
                    PreecherSocios(retornoSucesso, score);
                    PreecherHistoricoProfissional(retornoSucesso, score);
                    PreecherEndereco(retornoSucesso, score);

                    transacaoAnaliseCredito.Score = score;
                    break;
                // ErroToken is set only for a 401. The token is cleared so that
                // ObterEPreencherTokenSeNecessario cannot reuse it and must fetch a new one. On
                // success the communicator is refilled and the whole Localize call repeats for
                // this transaction.
                case RetornoErroAssertivaApiV30 erro:
                    if (erro.ErroToken)
                    {
                        IntegracaoAdminCreditoOnline.Token = "";
                        var erroToken = ObterEPreencherTokenSeNecessario();

                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao();
                            ConsultarLocalize(transacaoAnaliseCredito);
                        }
                        else
                        {
                            transacaoAnaliseCredito.ErrosProcessamento.Add(erroToken);
                        }
                        break;
                    }

                    // 400 and 422 answers land here with the message taken from the error body, or
                    // from RestSharp's ErrorMessage when the body was empty.
                    transacaoAnaliseCredito.ErrosProcessamento.Add(erro.message);
                    break;
                default:
                    // Any other status arrives as the "StatusCode - ErrorMessage" string built by
                    // the converter. A 500 with no error message reads "InternalServerError - ".
                    transacaoAnaliseCredito.ErrosProcessamento.Add(resposta.ToString());
                    break;
            }
        }

        /// <summary>
        /// Maps the registry block onto DadosCadastro and, when a principal CNAE is present, adds
        /// it to Cnaes. It returns early when DadosCadastrais is null, so neither is set in that
        /// case.
        /// </summary>
        private static void PreencherDadosCadastro(RetornoSucessoAssertivaLocalizeApiV30 retornoSucesso, AnaliseCreditoScore score)
        {
            if (retornoSucesso.DadosCadastrais == null)
                return;

            // Each date follows the same rule as DataFundacao: blank gives null, otherwise symbols
            // are stripped and the text is parsed as ddMMyyyy.
            var dataAbertura = string.IsNullOrEmpty(retornoSucesso.DadosCadastrais?.DataAbertura?.Trim()) 
                ? (DateTime?) null 
                : retornoSucesso.DadosCadastrais?.DataAbertura?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

            var dataNascimento = string.IsNullOrEmpty(retornoSucesso.DadosCadastrais?.DataNascimento?.Trim()) 
                ? (DateTime?) null 
                : retornoSucesso.DadosCadastrais?.DataNascimento?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

            var dataSituacaoCadastral = string.IsNullOrEmpty(retornoSucesso.DadosCadastrais?.DataSituacaoCadastral?.Trim()) 
                ? (DateTime?) null 
                : retornoSucesso.DadosCadastrais?.DataSituacaoCadastral?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

            var dataNascimentoMae = string.IsNullOrEmpty(retornoSucesso.DadosCadastrais?.MaeDataNascimento?.Trim()) 
                ? (DateTime?) null 
                : retornoSucesso.DadosCadastrais?.MaeDataNascimento?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");
            
            // Nome prefers RazaoSocial, so a company gets its legal name and a person gets Nome.
            // Idade uses IdadeEmpresa only when it is above zero: IdadeEmpresa 0 with Idade 34
            // gives 34, and both missing give 0.
            var cadastro = new AnaliseCreditoScoreCadastro
            {
                Cnpj = retornoSucesso.DadosCadastrais?.Cnpj?? "",
                Cpf = retornoSucesso.DadosCadastrais?.Cpf?? "",
                Nome = retornoSucesso.DadosCadastrais?.RazaoSocial?? retornoSucesso.DadosCadastrais?.Nome,
                RazaoSocial = retornoSucesso.DadosCadastrais?.RazaoSocial,
                DataAbertura = dataAbertura,
                Idade = (retornoSucesso.DadosCadastrais?.IdadeEmpresa > 0)? retornoSucesso.DadosCadastrais.IdadeEmpresa : retornoSucesso.DadosCadastrais?.Idade?? 0,
                DataNascimento = dataNascimento,
                NomeFantasia = retornoSucesso.DadosCadastrais.NomeFantasia?? retornoSucesso.DadosCadastrais.Nome,
                PorteEmpresa = retornoSucesso.DadosCadastrais.PorteEmpresa,
                SituacaoCadastral = retornoSucesso.DadosCadastrais.SituacaoCadastral,
                DataSituacaoCadastral = dataSituacaoCadastral,
                Rg = retornoSucesso.DadosCadastrais.Rg,
                Site = retornoSucesso.DadosCadastrais.Site,
                ObitoProvavel = retornoSucesso.DadosCadastrais.ObitoProvavel,
                NaturezaJuridica = retornoSucesso.DadosCadastrais.NaturezaJuridica,
                Sexo = retornoSucesso.DadosCadastrais.Sexo,
                NomeMae = retornoSucesso.DadosCadastrais.MaeNome,
                CpfMae = retornoSucesso.DadosCadastrais.MaeCpf,
                DataNascimentoMae = dataNascimentoMae,
                QuantidadeFuncionarios = retornoSucesso.DadosCadastrais.QuantidadeFuncionarios,
                Signo = retornoSucesso.DadosCadastrais.Signo,
                Ppe = retornoSucesso.DadosCadastrais.Ppe,
                UfRg = retornoSucesso.DadosCadastrais.UfRg,
                Rejeitar = retornoSucesso.DadosCadastrais.Rejeitar,
            };
            score.DadosCadastro = cadastro;

            // Without a non-blank CNAE code no principal entry is added. Because this runs before
            // PreencherCnaes, a principal CNAE, when present, sits ahead of the secondary ones in
            // the list.
            if (string.IsNullOrEmpty(retornoSucesso.DadosCadastrais.Cnae?.Trim()))
                return;

            var cnae = new AnaliseCreditoScoreCnae
            {
                Cnae = retornoSucesso.DadosCadastrais.Cnae,
                Grupo = retornoSucesso.DadosCadastrais.CnaeGrupo,
                SubGrupo = retornoSucesso.DadosCadastrais.CnaeSubgrupo,
                Descricao = retornoSucesso.DadosCadastrais.CnaeDescricao,
                Principal = true
            };
            score.Cnaes.Add(cnae);
        }

        /// <summary>
        /// Copies each possible employment record into HistoricosProfissional. A missing Resposta
        /// or list adds nothing.
        /// </summary>
        private void PreecherHistoricoProfissional(RetornoSucessoAssertivaLocalizeApiV30 retornoSucesso, AnaliseCreditoScore score)
        {
            retornoSucesso.Resposta?.PossivelHistoricoProfissional?.ForEach(hist =>
            {
                var historicoProfissional = new AnaliseCreditoScoreHistoricoProfissional
                {
                    Cnpj = hist.Cnpj,
                    RazaoSocial = hist.RazaoSocial,
                    Setor = hist.Setor,
                    CboDescricao = hist.CboDescricao,
                    FaixaSalarial = hist.FaixaSalarial,
                    RendaEstimada = hist.RendaEstimada
                };
                score.HistoricosProfissional.Add(historicoProfissional);
            });
        }

        /// <summary>
        /// Copies each returned address, coordinates included, into Enderecos. A missing Resposta
        /// or list adds nothing.
        /// </summary>
        private void PreecherEndereco(RetornoSucessoAssertivaLocalizeApiV30 retornoSucesso, AnaliseCreditoScore score)
        {
            retornoSucesso.Resposta?.Enderecos?.ForEach(end =>
            {
                var endereco = new AnaliseCreditoScoreEndereco
                {
                    Bairro = end.Bairro,
                    Cep = end.Cep,
                    Cidade = end.Cidade,
                    Complemento = end.Complemento,
                    Latitude = end.Latitude,
                    Longitude = end.Longitude,
                    Logradouro = end.Logradouro,
                    TipoLogradouro = end.TipoLogradouro,
                    Numero = end.Numero,
                    Uf = end.Uf
                };
                score.Enderecos.Add(endereco);
            });
        }

        /// <summary>
        /// Adds one partner per entry. DataEntrada becomes null when blank, otherwise it is parsed
        /// as ddMMyyyy after symbols are stripped.
        /// </summary>
        private void PreecherSocios(RetornoSucessoAssertivaLocalizeApiV30 retornoSucesso, AnaliseCreditoScore score)
        {
            retornoSucesso.Resposta?.Socios?.ForEach(soc =>
            {
                var dataEntrada = string.IsNullOrEmpty(soc.DataEntrada?.Trim())
                    ? (DateTime?) null
                    : soc.DataEntrada?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

                var socio = new AnaliseCreditoScoreSocio
                {
                    Documento = soc.Documento,
                    NomeOuRazaoSocial = soc.NomeOuRazaoSocial,
                    DataEntrada = dataEntrada
                };
                score.Socios.Add(socio);
            });
        }

        /// <summary>
        /// Adds the companies the looked-up party holds a stake in, with the same blank-or-ddMMyyyy
        /// rule for DataEntrada.
        /// </summary>
        private void PreecherEmpresas(RetornoSucessoAssertivaLocalizeApiV30 retornoSucesso, AnaliseCreditoScore score)
        {
            retornoSucesso.Resposta?.ParticipacoesEmpresas?.ForEach(e =>
            {
                var dataEntrada = string.IsNullOrEmpty(e.DataEntrada?.Trim())
                    ? (DateTime?) null
                    : e.DataEntrada?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

                var emp = new AnaliseCreditoScoreEmpresa
                {
                    Cnpj = e.Cnpj,
                    RazaoSocial = e.RazaoSocial,
                    Cargo = e.Cargo,
                    DataEntrada = dataEntrada
                };
                score.Empresas.Add(emp);
            });
        }

        /// <summary>
        /// Landlines, mobiles and e-mails all go into the single Contatos list and are told apart
        /// only by Tipo. Landlines come first, then mobiles, then e-mails.
        /// </summary>
        private void PreecherContato(RetornoSucessoAssertivaLocalizeApiV30 retornoSucesso, AnaliseCreditoScore score)
        {
            retornoSucesso.Resposta?.Telefones?.Fixos?.ForEach(fixo =>
            {
                var contato = new AnaliseCreditoScoreContato
                {
                    Numero = fixo.Numero,
                    Relacao = fixo.Relacao,
                    Tipo = Enums.TipoContatoEnum.Fixo,
                    NaoPerturbe = fixo.NaoPerturbe,
                    UltimoContato = fixo.UltimoContato,
                    WhatsApp = fixo.Aplicativos?.FirstOrDefault()?.WhatsApp?? fixo.Aplicativos?.FirstOrDefault()?.WhatsAppBusiness?? false,
                };
                score.Contatos.Add(contato);
            });

            retornoSucesso.Resposta?.Telefones?.Moveis?.ForEach(cel =>
            {
                var contato = new AnaliseCreditoScoreContato
                {
                    Numero = cel.Numero,
                    Relacao = cel.Relacao,
                    Tipo = Enums.TipoContatoEnum.Celular,
                    NaoPerturbe = cel.NaoPerturbe,
                    UltimoContato = cel.UltimoContato,
                    WhatsApp = cel.Aplicativos?.FirstOrDefault()?.WhatsApp?? cel.Aplicativos?.FirstOrDefault()?.WhatsAppBusiness?? false
                };
                score.Contatos.Add(contato);
            });

            retornoSucesso.Resposta?.Emails?.ForEach(eml =>
            {
                // E-mail contacts carry only Tipo and Email; number, relation and app fields are
                // left at their defaults.
                var contato = new AnaliseCreditoScoreContato
                {
                    Tipo = Enums.TipoContatoEnum.Email,
                    Email = eml.Email
                };
                score.Contatos.Add(contato);
            });
        }

        /// <summary>
        /// Adds each secondary CNAE with Principal false, after the principal one added by
        /// PreencherDadosCadastro.
        /// </summary>
        private static void PreencherCnaes(RetornoSucessoAssertivaLocalizeApiV30 retornoSucesso, AnaliseCreditoScore score)
        {
            retornoSucesso?.Resposta?.CnaesSecundarias?.ForEach(c =>
            {
                var cnae = new AnaliseCreditoScoreCnae
                {
                    Cnae = c.Cnae,
                    Grupo = c.Grupo,
                    Descricao = c.Descricao,
                    Principal = false
                };
                score.Cnaes.Add(cnae);
            });
        }

        /// <summary>
        /// Picks the display name: non-empty RazaoSocial first, then Nome, then the payer's own
        /// name from the transaction.
        /// </summary>
        private string ObterNome(TransacaoAnaliseCredito transacaoAnaliseCredito, RetornoSucessoAssertivaLocalizeApiV30 retorno)
        {
            if(!string.IsNullOrEmpty(retorno.DadosCadastrais?.RazaoSocial))
                return retorno.DadosCadastrais.RazaoSocial;

            if(!string.IsNullOrEmpty(retorno.DadosCadastrais?.Nome))
                return retorno.DadosCadastrais.Nome;

            return transacaoAnaliseCredito.Sacado.Nome;
        }

        /// <summary>
        /// Picks the document: the returned CNPJ, then CPF, and finally the payer's CnpjCpf as
        /// stored. That last value keeps its formatting, unlike the stripped value sent in the
        /// request.
        /// </summary>
        private string ObterCpfCnpj(TransacaoAnaliseCredito transacaoAnaliseCredito, RetornoSucessoAssertivaLocalizeApiV30 retorno)
        {
            if(!string.IsNullOrEmpty(retorno.DadosCadastrais?.Cnpj))
                return retorno.DadosCadastrais.Cnpj;

            if(!string.IsNullOrEmpty(retorno.DadosCadastrais?.Cpf))
                return retorno.DadosCadastrais.Cpf;

            return transacaoAnaliseCredito.Sacado.CnpjCpf;
        }

        /// <summary>
        /// Builds the score GET with idFinalidade 2 on the pf route for a CPF and the pj route
        /// otherwise, then sends it and merges the result. It is also called again from its own
        /// filler after a token refresh.
        /// </summary>
        private void ConsultarScore(TransacaoAnaliseCredito transacaoAnaliseCredito)
        {
            int idFinalidade = 2;
            IEntidadeBancaria sacado = transacaoAnaliseCredito.Sacado;
            string cnpjCpf = sacado.CnpjCpf.RemovaSimbolos();
            string resource = (sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf) 
                ? $"/score/v3/pf/credito/{cnpjCpf}?idFinalidade={idFinalidade}" 
                : $"/score/v3/pj/credito/{cnpjCpf}?idFinalidade={idFinalidade}";

            var retornoWebService = ComunicadorWebService.ExecutarRequisicao(Method.GET, null, resource);
            var respostaAssertiva = ConverteRetornoEmRespostaScore(retornoWebService);

            PreencherDadosDaRespostaScore(transacaoAnaliseCredito, respostaAssertiva);
        }

        /// <summary>
        /// Turns the raw response into an object the filler can switch on. 200 gives a deserialized
        /// success object carrying the raw body, 401 gives an error flagged ErroToken, and 400 and
        /// 422 give an unflagged error. Every other status, including a failed connection, gives a
        /// string.
        /// </summary>
        private object ConverteRetornoEmRespostaScore(object retorno)
        {
            // ExecutarRequisicao returns object; this cast assumes the communicator hands back an
            // IRestResponse and throws InvalidCastException otherwise.
            var restResponse = (IRestResponse)retorno;
            switch (restResponse.StatusCode)
            {
                case System.Net.HttpStatusCode.OK:
                    var retornoSucessoAssertivaScoreApi = new JsonDeserializer().Deserialize<RetornoSucessoAssertivaScoreApiV30>(restResponse);
                    retornoSucessoAssertivaScoreApi.JsonDeRetorno = restResponse.Content;
                    return retornoSucessoAssertivaScoreApi;
                case System.Net.HttpStatusCode.Unauthorized:
                    var retornoErroTk = ConverterRetornoErroScore(restResponse);
                    retornoErroTk.ErroToken = true;
                    return retornoErroTk;
                case System.Net.HttpStatusCode.BadRequest:
                case (System.Net.HttpStatusCode) 422:
                    return ConverterRetornoErroScore(restResponse);
            }

            var msgErro = $"{restResponse.StatusCode} - {restResponse.ErrorMessage}";
            return msgErro;
        }

        /// <summary>
        /// Same status mapping as the score converter, but it deserializes into the Localize
        /// success type.
        /// </summary>
        private object ConverteRetornoEmRespostaLocalize(object retorno)
        {
            var restResponse = (IRestResponse)retorno;
            switch (restResponse.StatusCode)
            {
                case System.Net.HttpStatusCode.OK:
                    var retornoSucessoAssertivaApi = new JsonDeserializer().Deserialize<RetornoSucessoAssertivaLocalizeApiV30>(restResponse);
                    retornoSucessoAssertivaApi.JsonDeRetorno = restResponse.Content;
                    return retornoSucessoAssertivaApi;
                case System.Net.HttpStatusCode.Unauthorized:
                    var retornoErroTk = ConverterRetornoErroLocalize(restResponse);
                    retornoErroTk.ErroToken = true;
                    return retornoErroTk;
                case System.Net.HttpStatusCode.BadRequest:
                case (System.Net.HttpStatusCode) 422:
                    return ConverterRetornoErroLocalize(restResponse);
            }

            var msgErro = $"{restResponse.StatusCode} - {restResponse.ErrorMessage}";
            return msgErro;
        }

        /// <summary>
        /// Writes the score answer onto the transaction's score, creating one if needed, then
        /// appends protests, debts and recent inquiries. Header fields are assigned outright here.
        /// The Localize step runs later and keeps them.
        /// </summary>
        private void PreencherDadosDaRespostaScore(TransacaoAnaliseCredito transacaoAnaliseCredito, object resposta)
        {
            switch (resposta)
            {
                case RetornoSucessoAssertivaScoreApiV30 retornoSucesso:
                    // Presumed income falls back to estimated revenue, then to zero. A company
                    // with no income figure but revenue 50000 gets 50000.
                    decimal rendaPresumida = retornoSucesso.Resposta?.RendaPresumida?.Valor ?? retornoSucesso.Resposta?.FaturamentoEstimado?.Valor ?? 0M;
                    // The band title, such as "Risco Médio", decides the risk enum. A missing
                    // title becomes an empty string and maps to the enum's default value.
                    TipoRiscoCreditoEnum riscoCredito = ObterRiscoCredito(retornoSucesso.Resposta?.Score?.Faixa?.Titulo ?? string.Empty);

                    var score = transacaoAnaliseCredito.Score ?? new AnaliseCreditoScore();
                    score.Acoes = retornoSucesso.Cabecalho?.Entrada?.Acoes ?? false;
                    score.Classe = retornoSucesso.Resposta?.Score?.Classe;
                    score.Funcionalidade = retornoSucesso.Cabecalho?.Funcionalidade;
                    score.Mensagem = retornoSucesso.Resposta?.Score?.Faixa?.Descricao;
                    score.Pontos = retornoSucesso.Resposta?.Score?.Pontos ?? 0;
                    score.Produto = retornoSucesso.Cabecalho?.Produto;
                    score.Protocolo = retornoSucesso.Cabecalho?.Protocolo;
                    score.Risco = riscoCredito;
                    // DataConsulta is always set here, so the Localize step's MinValue check
                    // leaves this value in place.
                    score.DataConsulta = retornoSucesso.Cabecalho?.DataHora?.To<DateTime>() ?? DateTime.Now;
                    score.ParceiroDocumento = transacaoAnaliseCredito.Sacado.CnpjCpf;
                    score.ParceiroNome = transacaoAnaliseCredito.Sacado.Nome;
                    score.RendaPresumida = rendaPresumida;
                    score.PessoaFisica = transacaoAnaliseCredito.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf;
                    score.RiscoDescricao = retornoSucesso.Resposta?.Score?.Faixa?.Titulo;
                    score.ParceiroCodigo = transacaoAnaliseCredito.ParceiroCodigo;
                    score.JsonDeRetorno = retornoSucesso.JsonDeRetorno;

                    // Protest, debt and inquiry dates all use the blank-to-null, otherwise
                    // ddMMyyyy rule. A null list at any level adds nothing.
                    retornoSucesso.Resposta?.ProtestosPublicos?.List?.ForEach(p =>
                    {
                        var dataConsulta = string.IsNullOrEmpty(p.Data?.Trim()) 
                            ? (DateTime?) null 
                            : p.Data?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

                        var protesto = new AnaliseCreditoScoreProtesto
                        {
                            Valor = p.Valor,
                            Data = dataConsulta,
                            Uf = p.Uf,
                            Cidade = p.Cidade,
                            Cartorio = p.Cartorio
                        };
                        score.Protestos.Add(protesto);
                    });

                    retornoSucesso.Resposta?.RegistrosDebitos?.List?.ForEach(p =>
                    {
                        var dataInclusao = string.IsNullOrEmpty(p.DataInclusao?.Trim()) 
                            ? (DateTime?) null 
                            : p.DataInclusao?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

                        var dataVencimento = string.IsNullOrEmpty(p.DataVencimento?.Trim()) 
                            ? (DateTime?) null 
                            : p.DataVencimento?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

                        var debito = new AnaliseCreditoScoreDebito
                        {
                            Contrato = p.Contrato,
                            TipoDebito = p.TipoDebito,
                            Valor = p.Valor,
                            DataInclusao = dataInclusao,
                            DataVencimento = dataVencimento,
                            Uf = p.Uf,
                            Cidade = p.Cidade,
                            Credor = p.Credor
                        };
                        score.Debitos.Add(debito);
                    });

                    retornoSucesso.Resposta?.UltimasConsultas?.List?.ForEach(p =>
                    {
                        var dataOcorrencia = string.IsNullOrEmpty(p.DataOcorrencia?.Trim()) 
                            ? (DateTime?) null 
                            : p.DataOcorrencia?.NoSimbols()?.ConverteStringParaData("ddMMyyyy");

                        var consulta = new AnaliseCreditoScoreConsulta
                        {
                            DataOcorrencia = dataOcorrencia,
                            Consultante = p.Consultante
                        };
                        score.UltimasConsultas.Add(consulta);
                    });

                    transacaoAnaliseCredito.Score = score;
                    break;
                // Same 401 handling as in the Localize filler: clear the token, fetch a new one,
                // refill the communicator and repeat ConsultarScore for this transaction, or
                // record the token error.
                case RetornoErroAssertivaApiV30 erro:
                    if (erro.ErroToken)
                    {
                        IntegracaoAdminCreditoOnline.Token = "";
                        var erroToken = ObterEPreencherTokenSeNecessario();

                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao();
                            ConsultarScore(transacaoAnaliseCredito);
                        }
                        else
                        {
                            transacaoAnaliseCredito.ErrosProcessamento.Add(erroToken);
                        }
                        break;
                    }

                    transacaoAnaliseCredito.ErrosProcessamento.Add(erro.message);
                    break;
                default:
                    transacaoAnaliseCredito.ErrosProcessamento.Add(resposta.ToString());
                    break;
            }
        }

        /// <summary>
        /// Maps a band title to a risk level by substring after accent removal and lowercasing.
        /// "Risco Médio" becomes "risco medio" and gives RiscoModerado. "medio" is checked first,
        /// so a title holding both words counts as moderate. "altissimo" does not contain "alto",
        /// which is why it has its own check. A title matching no word returns
        /// default(TipoRiscoCreditoEnum).
        /// </summary>
        private TipoRiscoCreditoEnum ObterRiscoCredito(string faixaTitulo)
        {
            faixaTitulo = faixaTitulo?.NoAccents()?.ToLower() ?? string.Empty;

            if (faixaTitulo.Contains("medio"))
            {
                return TipoRiscoCreditoEnum.RiscoModerado;
            }

            if (faixaTitulo.Contains("alto"))
            {
                return TipoRiscoCreditoEnum.AltoRisco;
            }

            if (faixaTitulo.Contains("altissimo"))
            {
                return TipoRiscoCreditoEnum.AltoRisco;
            }

            return faixaTitulo.Contains("baixo") 
                ? TipoRiscoCreditoEnum.BaixoRisco 
                : default(TipoRiscoCreditoEnum);
        }

        /// <summary>
        /// Copies the current token, registry base URI, the three keys, environment and certificate
        /// onto the shared communicator. It must be called after any token fetch because the fetch
        /// repoints WsBaseUri.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = IntegracaoAdminCreditoOnline.Token;
            ComunicadorWebService.WsBaseUri = IntegracaoAdminCreditoOnline.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = IntegracaoAdminCreditoOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = IntegracaoAdminCreditoOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = IntegracaoAdminCreditoOnline.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = IntegracaoAdminCreditoOnline.TipoDeAmbiente;
            // The explicit cast throws when Certificado is non-null but is not an
            // X509Certificate2.
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)IntegracaoAdminCreditoOnline.Certificado;
        }

        /// <summary>
        /// Returns null when a usable token is present, or an error text otherwise. A non-empty
        /// token whose ValidadeToken is still in the future is reused without any request.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            if (!string.IsNullOrEmpty(IntegracaoAdminCreditoOnline.Token) && 
                IntegracaoAdminCreditoOnline.ValidadeToken > DateTime.Now)
                return null;

            // The token request goes to WsUriToken, so WsBaseUri is left there afterwards until
            // PreencherDadosParaComunicacao resets it.
            ComunicadorWebService.WsBaseUri = IntegracaoAdminCreditoOnline.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = IntegracaoAdminCreditoOnline.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = IntegracaoAdminCreditoOnline.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = IntegracaoAdminCreditoOnline.ChaveAutenticacao3;

            var objToken = ComunicadorWebService.ObterToken(null);

            var tipoDeToken = objToken.GetType();

            // Any result that is not a TokenAssertivaV3 is treated as a failure, and its ToString
            // becomes the error message shown on the transactions.
            if (tipoDeToken != typeof(TokenAssertivaV3))
            {
                return objToken.ToString();
            }

            var tokenAss = (TokenAssertivaV3)objToken;
            IntegracaoAdminCreditoOnline.Token = tokenAss.access_token ?? "";
            // Expiry is local time plus expires_in seconds: a token with expires_in 3600 fetched
            // at 10:00 is reused until 11:00.
            IntegracaoAdminCreditoOnline.ValidadeToken = DateTime.Now.AddSeconds(tokenAss.expires_in);

            return null;
        }

        /// <summary>
        /// Connection test: it returns the token error text, or the current token when one was
        /// obtained or already valid.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            var erroToken = ObterEPreencherTokenSeNecessario();
            return erroToken ?? IntegracaoAdminCreditoOnline.Token;
        }

        /// <summary>
        /// Results are written straight onto the transactions during processing, so the integration
        /// object is returned as it stands.
        /// </summary>
        protected override IIntegracaoAdminCreditoOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            return IntegracaoAdminCreditoOnline;
        }

        /// <summary>
        /// Builds an error object from a score response. A non-empty body is deserialized as is.
        /// Otherwise Codigo becomes the numeric status, e.g. "401", and message comes from
        /// RestSharp's ErrorMessage.
        /// </summary>
        internal static RetornoErroAssertivaApiV30 ConverterRetornoErroScore(IRestResponse restResponse)
        {
            var retorno = new RetornoErroAssertivaApiV30();
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                retorno = new JsonDeserializer().Deserialize<RetornoErroAssertivaApiV30>(restResponse);
            }
            else
            {
                retorno.Codigo = restResponse.StatusCode.To<int>().ToString();
                retorno.message = restResponse.ErrorMessage;
            }

            return retorno;
        }

        /// <summary>
        /// Same logic as ConverterRetornoErroScore, used for Localize responses.
        /// </summary>
        internal static RetornoErroAssertivaApiV30 ConverterRetornoErroLocalize(IRestResponse restResponse)
        {
            var retorno = new RetornoErroAssertivaApiV30();
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                retorno = new JsonDeserializer().Deserialize<RetornoErroAssertivaApiV30>(restResponse);
            }
            else
            {
                retorno.Codigo = restResponse.StatusCode.To<int>().ToString();
                retorno.message = restResponse.ErrorMessage;
            }

            return retorno;
        }
    }
}
