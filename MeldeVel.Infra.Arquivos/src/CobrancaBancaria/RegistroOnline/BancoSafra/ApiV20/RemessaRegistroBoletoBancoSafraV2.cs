/*
 * Registers collection slips one at a time over an HTTP API and writes each outcome back onto the
 * documents it was given. ProcessarNoWebService first makes sure a token is cached on the shared
 * RegistroOnlineCobranca. Then, for each document, it builds a JSON body through the Preencher*
 * helpers, points the shared communicator at the registration URI and posts the body.
 * PreencherDadosDaResposta maps success or error replies to status, numbers and error text; on a
 * token error it clears the cache, fetches a new token and resends. The single communicator has
 * its URI, keys and token overwritten before every token request and every registration, so those
 * setters must run before each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSafra.ApiV20.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSafra.ApiV20
{
    public class RemessaRegistroBoletoBancoSafraV2 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Sets the communicator that every call below goes through, along with the descriptor of
        /// this API.
        /// </summary>
        public RemessaRegistroBoletoBancoSafraV2()
        {
            ComunicadorWebService = new RegistroCyroNorBancoSafraComunicadorV2();
            RegistroOnlineCobrancaApi = new RegistroCyroNorBancoSafraApiV2();
        }

        /// <summary>
        /// Only boleto registration is supported, and any other process type throws before a token
        /// is requested. Returns the same list it received, with status, numbers, JSON and errors
        /// written on each document.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            if (ProcessoWebService != EnumTipoProcessoWebService.RegistroBoleto)
            {
                throw new Exception("Erro: [" + ProcessoWebService.GetDescription() +
                                    "] não implementada para esse banco!");
            }

            var erroToken = ObterEPreencherTokenSeNecessario();

            //Tratamento de retorno inválido do token
            if (!string.IsNullOrEmpty(erroToken))
            {
                // A token failure stops the whole batch: nothing is posted, and each document gets
                // one copy of the same error text while its status is left unchanged.
                RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                return RegistroOnlineCobranca.DocumentosDeCobranca;
            }

            // No filtering happens here, so every document is sent, in list order.
            var documentosFiltrados = RegistroOnlineCobranca.DocumentosDeCobranca;

            foreach (var docCobranca in documentosFiltrados)
            {
                var objCorpo = ObterJsonCorpoApi(docCobranca);

                docCobranca.JsonEnviadoNaApi = objCorpo?.ToString(); //Json enviado na comunicacao com a Api

                // This must run after the token step and before each post. Obtaining a token
                // repoints the communicator at the token URI, and this call restores the
                // registration URI, the current token and the beneficiary identifier.
                PreencherDadosParaComunicacao(docCobranca);

                RegistrarBoleto(objCorpo, docCobranca);
            }

            return documentosFiltrados;
        }

        /// <summary>
        /// Clears the cached token and its validity so that a fresh request is always made. Returns
        /// a success text containing the new token, or the error string.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            RegistroOnlineCobranca.Token = string.Empty;
            RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;

            var erroToken = ObterEPreencherTokenSeNecessario();

            return string.IsNullOrEmpty(erroToken)
                    ? "Teste de comunicação realizado com sucesso! Token Gerado:[" + RegistroOnlineCobranca.Token + "]"
                    : erroToken;
        }

        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            // The concrete type of the reply decides the outcome in PreencherDadosDaResposta.
            var resposta = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo);

            // A null reply or null content yields an empty string, so JsonRetornoApi is never null
            // after this line.
            var respostaString = ((IRestResponse) resposta)?.Content ?? string.Empty;

            documentoCobranca.JsonRetornoApi = respostaString; //Json retornado do banco na Api

            PreencherDadosDaResposta(objCorpo, documentoCobranca, resposta);
        }

        private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object resposta)
        {
            // Error codes listed here mark the document NaoAlterar instead of Rejeitado; only
            // "500" is listed.
            var codigosParaTentarDravolioPorqueTaIncoerenteMesmoDiz500 = new List<string>() { "500" };

            object respostaTratada = resposta;

            // Success confirms the document, storing the returned number as NossoNumero and the
            // digitable line. A reply of neither known type leaves the document untouched.
            if (respostaTratada is RetornoSucessoBancoSafraApiV2 respostaSucesso)
            {
                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                documentoCobranca.NossoNumero = respostaSucesso.numero;
                documentoCobranca.LinhaDigitavel = respostaSucesso.linhaDigitavel;
            }
            else if (respostaTratada is RetornoErroBancoSafraApiV2 respostaErro)
            {
                // Clearing the token and its validity forces ObterEPreencherTokenSeNecessario to
                // fetch a new one. If that works, the communicator is refreshed and
                // RegistrarBoleto resends the same body, which brings the new reply back into this
                // method. If it fails, the document is rejected with that error.
                if (respostaErro.ErroToken)
                {
                    //Erro de token invalido. Gera outro novo e reenvia o boleto
                    RegistroOnlineCobranca.Token = string.Empty;
                    RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
                    var erroToken = ObterEPreencherTokenSeNecessario();

                    if (string.IsNullOrEmpty(erroToken))
                    {
                        PreencherDadosParaComunicacao(documentoCobranca);

                        RegistrarBoleto(objCorpo, documentoCobranca);
                    }
                    else
                    {
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                        documentoCobranca.ErrosRegistro.Add(erroToken);
                    }
                }
                else
                {
                    // Other errors reject the document with "codigo - mensagem", for example "400
                    // - campo invalido".
                    var erroFinal = respostaErro.codigo + " - " + respostaErro.mensagem;

                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;

                    // The codigo getter normalises numbers, so a reply code of "0500" also matches
                    // "500". The error text is recorded in both cases.
                    if (codigosParaTentarDravolioPorqueTaIncoerenteMesmoDiz500.Contains(respostaErro.codigo))
                    {
                        erroFinal = respostaErro.codigo + " - " + respostaErro.mensagem;

                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                        
                    }

                    documentoCobranca.ErrosRegistro.Add(erroFinal);
                }
            }
        }

        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
        {
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
            // The identifier is the beneficiary's CNPJ/CPF after NoSimbols, left-padded with zeros
            // to 14 characters; an 11-digit CPF gains three leading zeros.
            ComunicadorWebService.Identificador = documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14, '0');
        }

        private string ObterEPreencherTokenSeNecessario()
        {
            // A non-empty token whose validity is still in the future is reused. A null or empty
            // return means success, and any other string is an error message.
            if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) &&
                RegistroOnlineCobranca.ValidadeToken > DateTime.Now)
                return null;

            // This leaves WsBaseUri on the token URI until PreencherDadosParaComunicacao resets
            // it. The token itself is not handed to the communicator here.
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;

            var retorno = ComunicadorWebService.ObterToken();

            Type type = retorno.GetType();
            // Any reply that is not of the token type is read as an error reply and turned into
            // "codigo - mensagem".
            if (type != typeof(TokenBancoSafraApiV2))
            {
                var erro = (RetornoErroBancoSafraApiV2)retorno;
                var erroFinal = erro.codigo + " - " + erro.mensagem;
                return erroFinal;
            }

            var token = (TokenBancoSafraApiV2) retorno;

            // The type and token are stored joined by a space, for example "Bearer abc123".
            // Validity is now plus expires_in seconds, so a value of 3600 gives one hour.
            RegistroOnlineCobranca.Token = token.token_type + " " + token.access_token;
            RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(token.expires_in);

            return null;
        }

        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            // Anything after the first hyphen is dropped and the separate check digit is appended:
            // number "1234-5" with digit "5" gives "12345", and a number without a hyphen is kept
            // whole.
            string agencia = documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia.Split('-')[0] +
                             documentoCobranca.ContaCorrenteCedente.DigitoVerificadorDaAgencia;
            string contaCorrente = documentoCobranca.ContaCorrenteCedente.NumeroDaConta.Split('-')[0] +
                                   documentoCobranca.ContaCorrenteCedente.DigitoVerificadorDaConta;
            
            // The first invoice's access key is sent as danfe, or an empty string when there is no
            // invoice.
            var chave = (documentoCobranca.NotasFiscais.FirstOrDefault()?.Chave ?? "");
            int SACARIANO = 9;

            // The body is built as nested dynamic JsonObjects so the helpers can add keys later.
            // Dates use yyyy-MM-dd and money is rounded to two decimals, so 150.456 becomes
            // 150.46.
            dynamic objCorpo = new JsonObject()
            {
                { "agencia", agencia },
                { "conta", contaCorrente},
                { "fidc", 0},
                { "danfe", chave }, 

                {"documento", new JsonObject()
                    {
                        { "numero", documentoCobranca.NumeroDocumento.NoSimbols() },
                        { "numeroCliente", documentoCobranca.NossoNumero.NoSimbols() },
                        { "diasDevolucao", documentoCobranca.DiasParaBaixaDevolucao },
                        { "especie", documentoCobranca.TipoDocumento},
                        { "dataVencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-dd") },
                        { "valor", Math.Round(documentoCobranca.ValorDocumento.To<double>(), 2) },
                        { "codigoMoeda", SACARIANO}
                    }
                }
            };

            // objDoc is the same object held inside objCorpo, so every Add below changes the body
            // that is returned.
            dynamic objDoc = objCorpo["documento"];

            // Protest days are always added, while the discount, fine/interest and message keys
            // are added only when matching messages exist.
            PreencherProtesto(objDoc, documentoCobranca);
            objDoc.Add("identificacaoAceite", documentoCobranca.Aceito);
            objDoc.Add("campoLivre", documentoCobranca.NumeroControle);
            objDoc.Add("valorAbatimento", Math.Round(documentoCobranca.ValorAbatimento.To<double>(),2));
            
            PreencherDescontos(objDoc, documentoCobranca);
            PreencherMultaEJuros(objDoc, documentoCobranca);
            PreencherPagador(objDoc, documentoCobranca);
            PreencherBeneficiario(objDoc, documentoCobranca);
            PreencherMensagens(objDoc, documentoCobranca);

            return objCorpo;
        }

        private void PreencherMensagens(dynamic objDoc, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
                                                    {
                                                        DestinoMensagenEnum.BoletoERemessa,
                                                        DestinoMensagenEnum.Remessa
                                                    };

            // Every message destined for BoletoERemessa or Remessa is sent whatever its type, so
            // protest, discount, fine and interest messages also appear here as text. Messages are
            // ordered by Data and numbered from 1, and their HTML tags are stripped.
            var mensagens = documentoCobranca.Mensagens.Where(x => destinoMensagenm.Contains(x.DestinoEnum)).OrderBy(x => x.Data).ToList();

            // When no message matches, the mensagens key is left out entirely.
            if (!mensagens.Any())
                return;

            var objMensagem = new JsonArray();
            var msgIndex = 0;

            mensagens.ForEach(m =>
            {
                msgIndex++;
                dynamic msg = new JsonObject()
                              {
                                      { "posicao", msgIndex},
                                      { "descricao", m.Descricao.RemoverTagHtml() }
                              };

                objMensagem.Add(msg);
            });

            objDoc.Add("mensagens", objMensagem);
        }

        /// <summary>
        /// Retorna o tipo de inscrição solicitado pela api
        /// F - física (cpf) ou J - Jurídica (cnpj)
        /// </summary>
        /// <param name="tipoDeInscricao"></param>
        /// <returns></returns>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Any inscription type other than DocFederalCpf, not only CNPJ, yields "J".
            return tipoDeInscricao == EnumTipoDeInscricaoGenerico.DocFederalCpf ? "F" : "J";
        }

        private static void PreencherProtesto(dynamic objDoc, DocumentoCobranca documentoCobranca)
        {
            var tipoDestino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the first matching protest message counts; its DiasAplicar becomes the day
            // count, and 0 is sent when there is none.
            var mensagem = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && tipoDestino.Contains(x.DestinoEnum));

            var codigoProtesto = mensagem?.DiasAplicar ?? 0;

            objDoc.Add("quantidadeDiasProtesto", codigoProtesto);
        }

        private void PreencherDescontos(dynamic objDoc, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
                                                    {
                                                        DestinoMensagenEnum.BoletoERemessa,
                                                        DestinoMensagenEnum.Remessa
                                                    };

            // Discount messages are ordered by Data and at most three are used, filling
            // data/valor, then data2/valor2, then data3/valor3. A fourth or later discount is
            // ignored, and no discounts means no desconto key.
            var descontos = documentoCobranca.Mensagens.Where(x => destinoMensagenm.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).OrderBy(x => x.Data).ToList();

            if (!descontos.Any())
                return;

            var desconto1 = descontos.FirstOrDefault();

            if (desconto1 == null)
                return;

            dynamic objDesconto = new JsonObject()
                               {
                                       { "data", desconto1.Data.ToString("yyyy-MM-dd") },
                                       { "valor", Math.Round(desconto1.Valor.To<double>(), 2) }
                               };

            // Each stage adds the desconto object and returns as soon as the next discount is
            // missing, so the key is added exactly once.
            var desconto2 = descontos.Skip(1).FirstOrDefault();

            if (desconto2 == null)
            {
                objDoc.Add("desconto", objDesconto);
                return;
            }

            objDesconto.Add("data2", desconto2.Data.ToString("yyyy-MM-dd"));
            objDesconto.Add("valor2", Math.Round(desconto2.Valor.To<double>(), 2));

            var desconto3 = descontos.Skip(2).FirstOrDefault(); ;

            if (desconto3 == null)
            {
                objDoc.Add("desconto", objDesconto);
                return;
            }

            objDesconto.Add("data3", desconto3.Data.ToString("yyyy-MM-dd"));
            objDesconto.Add("valor3", Math.Round(desconto3.Valor.To<double>(), 2));
            objDoc.Add("desconto", objDesconto);
        }

        private void PreencherMultaEJuros(dynamic objDoc, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>()
                                                    {
                                                        DestinoMensagenEnum.BoletoERemessa,
                                                        DestinoMensagenEnum.Remessa
                                                    };

            // Only the first fine and the first interest message with these destinations count,
            // and both take Percentual rather than Valor.
            var multaBoleto = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            var jurosBoleto = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if(jurosBoleto == null && multaBoleto == null)
                return;

            // One multa object carries whichever of the two is present; interest alone gives
            // dataJuros and taxaJuros without dataMulta or porcentagem. Rates are rounded to six
            // decimals.
            dynamic objMulta = new JsonObject();

            if (multaBoleto != null)
            {
                objMulta.Add("dataMulta", multaBoleto.Data.ToString("yyyy-MM-dd"));
                objMulta.Add("porcentagem", Math.Round(multaBoleto.Percentual.To<double>(),6));
            }

            if (jurosBoleto != null)
            {
                objMulta.Add("dataJuros", jurosBoleto.Data.ToString("yyyy-MM-dd"));
                objMulta.Add("taxaJuros", Math.Round(jurosBoleto.Percentual.To<double>(),6));
            }

            objDoc.Add("multa", objMulta);
        }

        private void PreencherPagador(dynamic objDoc, DocumentoCobranca documentoCobranca)
        {
            // Text is uppercased, passed through NoSimbols and cut to a maximum length. PadRight
            // followed by Substring keeps the first N characters without failing on short input,
            // and Trim drops the padding, so a 45-character name keeps its first 30. A null name
            // stays null because of the ?. chain.
            dynamic objPagador = new JsonObject()
            {
                {"nome", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0,30).Trim()},
                {"tipoPessoa", ObterTipoDeInscricao(documentoCobranca.Sacado.TipoDeInscricao)},
                {"numeroDocumento", documentoCobranca.Sacado.CnpjCpf.NoSimbols().PadLeft(14, '0')},
            };

            // A null bairro, cidade or uf stays null, while a null logradouro becomes an empty
            // string. uf is not trimmed, so a one-letter value is sent with a trailing space, and
            // cep is left-padded with zeros to 8 characters.
            dynamic endereco = new JsonObject()
                               {
                                        {"logradouro", (documentoCobranca.Sacado.Endereco?.ToUpper().NoSimbols() ?? "").PadRight(40, ' ').Substring(0,40).Trim()},
                                        {"bairro", documentoCobranca.Sacado.BairroDoFavorecido?.ToUpper().NoSimbols().PadRight(10, ' ').Substring(0,10).Trim() },
                                        {"cidade", documentoCobranca.Sacado.Cidade?.ToUpper().NoSimbols().PadRight(15, ' ').Substring(0,15).Trim() },
                                        {"uf", documentoCobranca.Sacado.Uf?.ToUpper().NoSimbols().PadRight(2, ' ').Substring(0, 2) },
                                        {"cep", documentoCobranca.Sacado.Cep.NoSimbols().PadLeft(8, '0')}
                               };

            objPagador.Add("endereco", endereco);
            objDoc.Add("pagador", objPagador);
        }

        private void PreencherBeneficiario(dynamic objDoc, DocumentoCobranca documentoCobranca)
        {
            // Uses the same layout and length limits as the payer, with values taken from the
            // Cedente.
            dynamic objBeneficiario = new JsonObject()
                                  {
                                          {"nome", documentoCobranca.Cedente.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0,30).Trim()},
                                          {"tipoPessoa", ObterTipoDeInscricao(documentoCobranca.Cedente.TipoDeInscricao)},
                                          {"numeroDocumento", documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14, '0')},
                                  };

            dynamic endereco = new JsonObject()
                               {
                                       {"logradouro", (documentoCobranca.Cedente.Endereco?.ToUpper().NoSimbols() ?? "").PadRight(40, ' ').Substring(0,40).Trim()},
                                       {"bairro", documentoCobranca.Cedente.BairroDoFavorecido?.ToUpper().NoSimbols().PadRight(10, ' ').Substring(0,10).Trim() },
                                       {"cidade", documentoCobranca.Cedente.Cidade?.ToUpper().NoSimbols().PadRight(15, ' ').Substring(0,15).Trim() },
                                       {"uf", documentoCobranca.Cedente.Uf?.ToUpper().NoSimbols().PadRight(2, ' ').Substring(0, 2) },
                                       {"cep", documentoCobranca.Cedente.Cep.NoSimbols().PadLeft(8, '0')}
                               };

            objBeneficiario.Add("endereco", endereco);
            objDoc.Add("beneficiario", objBeneficiario);
        }

        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object response)
        {
            // Results are already on each document from ProcessarNoWebService, so the shared
            // object is returned unchanged and response is not read.
            return RegistroOnlineCobranca;
        }
    }
}
