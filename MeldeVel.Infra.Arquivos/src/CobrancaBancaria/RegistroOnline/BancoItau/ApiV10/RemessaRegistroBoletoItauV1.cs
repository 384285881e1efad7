/*
 * Registers collection documents one at a time through a bank HTTP API. For each document in
 * RegistroOnlineCobranca it builds a JSON body, posts it through ComunicadorWebService, and writes
 * the status, nosso número, errors and the sent and received JSON back onto that document. An
 * access token is cached on RegistroOnlineCobranca with an expiry time, and
 * ObterEPreencherTokenSeNecessario fetches a new one only when the cached one is missing or
 * expired. Because fetching a token points the communicator at the token URI,
 * PreencherDadosParaComunicacao must run after it to point back at the registration URI before
 * each POST. A 421 response clears the token, fetches a new one and resends the same document.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using IEntidadeBancaria = MeldeVel.Infra.Arquivos.Bancos.IEntidadeBancaria;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV10
{
    public class RemessaRegistroBoletoItauV1 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Both collaborators are created here, so every instance talks to the API through the same
        /// communicator and API classes.
        /// </summary>
        public RemessaRegistroBoletoItauV1()
        {
            ComunicadorWebService = new RegistroCyroNorItauComunicadorV1();
            RegistroOnlineCobrancaApi = new RegistroCyroNorItauApiV1();
        }

        protected internal override object ProcessarNoWebService()
        {
            // Only the boleto registration process is handled, and any other process type throws
            // before any network call is made.
            if (ProcessoWebService != EnumTipoProcessoWebService.RegistroBoleto)
            {
                throw new Exception($"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            }

            // The token is fetched once before the loop. If that fails, every document receives
            // the same error text and none of them is sent.
            var erroToken = ObterEPreencherTokenSeNecessario();

            if (!string.IsNullOrEmpty(erroToken))
            {
                RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                return RegistroOnlineCobranca.DocumentosDeCobranca;
            }

            foreach (var documentoCobranca in RegistroOnlineCobranca.DocumentosDeCobranca)
            {
                var objCorpo = ObterJsonCorpoApi(documentoCobranca);

                // The body is stored before sending so the document carries it even if no response
                // is handled. The response handling writes it again.
                documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();

                // This call must come after the token step, because the token step leaves
                // WsBaseUri pointing at the token endpoint.
                PreencherDadosParaComunicacao(documentoCobranca);

                RegistrarBoleto(objCorpo, documentoCobranca);
            }

            return RegistroOnlineCobranca.DocumentosDeCobranca;
        }

        /// <summary>
        /// The communication test only checks that a token can be obtained. It returns a fixed
        /// success text or the token error string, and it sends no document.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            var erroToken = ObterEPreencherTokenSeNecessario();

            return string.IsNullOrEmpty(erroToken) ? "Teste de comunicação realizado com sucesso!" : erroToken;
        }

        /// <summary>
        /// Posts the body with a null third argument and stores the raw response text on the
        /// document, or an empty string when there is no response. PreencherDadosDaResposta may
        /// call back into this method on token expiry, so the two methods can recurse.
        /// </summary>
        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, null);

            var conteudo = ((IRestResponse)retorno)?.Content ?? string.Empty;

            documentoCobranca.JsonRetornoApi = conteudo;

            PreencherDadosDaResposta(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Maps the HTTP status to a result object. 200 gives a deserialized success object. 421
        /// gives an error object flagged as a token error. 400 and 422 give a plain error object.
        /// Any other status gives the message string built by the communicator, which the caller
        /// treats as a generic error.
        /// </summary>
        private object ConverteRetornoEmResposta(object retorno)
        {
            var restResponse = (IRestResponse)retorno;

            switch ((int)restResponse.StatusCode)
            {
                case 200:
                    return new JsonDeserializer().Deserialize<RetornoSucessoItauApiV10>(restResponse);
                case 421:
                    var retornoTokenExpirado = ConverterRetornoErro(restResponse);
                    retornoTokenExpirado.ErroToken = true;
                    return retornoTokenExpirado;
                case 400:
                case 422:
                    return ConverterRetornoErro(restResponse);
                default:
                    var stringErroRetorno = ((RegistroCyroNorItauComunicadorV1)ProcessoOnlineComunicador).ObterMensagemErro(restResponse);
                    return stringErroRetorno;
            }
        }

        /// <summary>
        /// Case order matters here. The guarded token-error case must stay above the general error
        /// case, or an expired token would be recorded as a rejected document.
        /// </summary>
        private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmResposta(retorno);

            switch (resposta)
            {
                case RetornoSucessoItauApiV10 retornoSucesso:
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    documentoCobranca.NossoNumero = retornoSucesso.nosso_numero;
                    documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    break;
                case RetornoErroItauApiV10 retornoErro when retornoErro.ErroToken:
                    // Clearing the token forces a new fetch even when ValidadeToken is still in
                    // the future. Each further 421 repeats this refresh and resend, because
                    // RegistrarBoleto comes back here.
                    RegistroOnlineCobranca.Token = null;
                    var erroToken = ObterEPreencherTokenSeNecessario();
                    if (string.IsNullOrEmpty(erroToken))
                    {
                        // The communicator is repointed at the registration URI with the new token
                        // before the document is resent.
                        PreencherDadosParaComunicacao(documentoCobranca);
                        RegistrarBoleto(objCorpo, documentoCobranca);
                    }
                    else
                    {
                        documentoCobranca.ErrosRegistro.Add(erroToken);
                        documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    }
                    break;
                // A rejection records the top-level message and then one message per entry in
                // campos. When the error was built from an empty body, campos stays null and only
                // the top-level message is added.
                case RetornoErroItauApiV10 retornoErro:
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                    documentoCobranca.ErrosRegistro.Add(retornoErro.mensagem);
                    retornoErro.campos?.ForEach(c =>
                    {
                        documentoCobranca.ErrosRegistro.Add(c.mensagem);
                    });
                    documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    break;
                default:
                    // This branch takes the string returned for unmapped status codes.
                    // StatusRegistro is left as it was, so the document is neither confirmed nor
                    // rejected.
                    documentoCobranca.ErrosRegistro.Add(resposta.ToString());
                    documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                    break;
            }
        }

        /// <summary>
        /// Copies the cached token, the registration URI and the three authentication keys onto the
        /// communicator. The identifier is the cedente's CnpjCpf after NoSimbols, left-padded with
        /// zeros to 14 characters, so an 11-character value gains three leading zeros.
        /// </summary>
        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
        {
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.Identificador = documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14, '0');
        }

        private string ObterEPreencherTokenSeNecessario()
        {
            // The cached token is reused only when it is non-empty and its expiry, measured in
            // local time, is still ahead.
            if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) && RegistroOnlineCobranca.ValidadeToken > DateTime.Now) return null;

            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;

            // Only the URI and keys are set before this call, so the Token field still holds
            // whatever value it had before.
            var retorno = ComunicadorWebService.ObterToken(null);
            var tipoRetorno = retorno.GetType();

            // This is an exact type check. Any other result, such as an error string from the
            // communicator, is returned as the error text.
            if (tipoRetorno != typeof(TokenItauApi))
            {
                return retorno.ToString();
            }
            else
            {
                var tokenItau = (TokenItauApi)retorno;
                RegistroOnlineCobranca.Token = tokenItau.access_token;
                // expires_in is read as seconds from now. For example, 3600 makes the token valid
                // for one hour from this moment.
                RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(tokenItau.expires_in);
            }

            return null;
        }

        /// <summary>
        /// Builds the registration body for one document. Fixed request settings are followed by
        /// beneficiary, payer, optional guarantor, amounts and dates, and then the helper groups
        /// for instructions, rebate, interest, fine, discounts and divergent receipt, which all add
        /// keys to the same JsonObject.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            var objCorpo = new JsonObject();

            objCorpo.Add("tipo_ambiente", RegistroOnlineCobranca.TipoDeAmbiente.To<int>());
            // These are constant codes sent unchanged on every request.
            objCorpo.Add("tipo_registro", 1);
            objCorpo.Add("tipo_cobranca", 1);
            objCorpo.Add("tipo_produto", "00006");
            objCorpo.Add("subproduto", "00008");

            var beneficiario = ObterBeneficiario(documentoCobranca);
            if (beneficiario != null)
            {
                objCorpo.Add("beneficiario", beneficiario);
            }

            objCorpo.Add("identificador_titulo_empresa", documentoCobranca.NumeroControle);
            objCorpo.Add("uso_banco", documentoCobranca.UsoDoBanco ?? "");
            objCorpo.Add("titulo_aceite", documentoCobranca.Aceito);

            objCorpo.Add("pagador", ObterPagador(documentoCobranca));

            // The sacador_avalista key is omitted entirely when the guarantor has no name.
            var sacadorAvalista = ObterSacadorAvalista(documentoCobranca);
            if (sacadorAvalista != null)
            {
                objCorpo.Add("sacador_avalista", sacadorAvalista);
            }

            objCorpo.Add("tipo_carteira_titulo", documentoCobranca.Carteira);

            objCorpo.Add("moeda", ObterMoeda(documentoCobranca));

            // The trimmed nosso número is split so that its last character becomes the check
            // digit. For example, "123456785" gives "12345678" here and "5" on the next line. A
            // null value sends empty strings for both keys.
            objCorpo.Add("nosso_numero", documentoCobranca.NossoNumero?.Trim().Substring(0, documentoCobranca.NossoNumero.Trim().Length - 1) ?? "");
            objCorpo.Add("digito_verificador_nosso_numero", documentoCobranca.NossoNumero?.Trim().Substring(documentoCobranca.NossoNumero.Trim().Length - 1, 1) ?? "");
            objCorpo.Add("codigo_barras", documentoCobranca.CodigoDeBarras?.Trim() ?? "");
            objCorpo.Add("data_vencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-dd"));
            // N2 formats the amount with two decimals using the current culture's separators, for
            // example 1234.5 gives "1,234.50". NoSimbols is applied to that text, which is then
            // left-padded with zeros to 17 characters.
            objCorpo.Add("valor_cobrado", documentoCobranca.ValorDocumento.ToString("N2").NoSimbols().PadLeft(17, '0'));
            // The value is padded to 10 characters but never truncated, so a longer document
            // number is sent at full length.
            objCorpo.Add("seu_numero", documentoCobranca.NumeroDocumento.NoSimbols().PadLeft(10, '0'));
            objCorpo.Add("especie", ObterEspecieDeDocumento(documentoCobranca));
            objCorpo.Add("data_emissao", documentoCobranca.DataDocumento.ToString("yyyy-MM-dd"));
            objCorpo.Add("tipo_pagamento", 3);
            objCorpo.Add("indicador_pagamento_parcial", "false");
            objCorpo.Add("quantidade_pagamento_parcial", 0);
            objCorpo.Add("quantidade_parcelas", 0);

            PreencherInstrucoes(objCorpo, documentoCobranca);
            PreencherAbatimento(documentoCobranca, objCorpo);
            PreencherInstrucaoJuros(objCorpo, documentoCobranca);
            PreencherInstrucaoMulta(objCorpo, documentoCobranca);
            PreencherDescontos(objCorpo, documentoCobranca);
            PreencherRecebimentoDivergente(objCorpo);

            return objCorpo;
        }

        private string ObterEspecieDeDocumento(DocumentoCobranca documentoCobranca)
        {
            var dictDespecieApi = new Dictionary<string, string>
            {
                {"DM", "01"},
                {"DMI", "01"},
                {"DR", "99"},
                {"DS", "08"},
                {"DSI", "08"},
                {"FAT", "05"},
                {"LC", "09"},
                {"ME", "04"},
                {"NCC", "99"},
                {"NCE", "99"},
                {"NCI", "99"},
                {"NCR", "99"},
                {"ND", "13"},
                {"NP", "02"},
                {"NPR", "99"},
                {"NS", "03"},
                {"Outros", "99"},
                {"PC", "99"},
                {"PD", "99"},
                {"RC", "05"},
                {"TM", "99"},
                {"TS", "17"}
            };
            // The species abbreviation is matched case-sensitively. An abbreviation missing from
            // the table yields a default pair with a null Value, so the original TipoDocumento is
            // sent unchanged.
            return dictDespecieApi.ToList().FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento).Value ?? documentoCobranca.TipoDocumento;
        }

        private static void PreencherAbatimento(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            // Zero or negative rebates are sent as an empty string rather than being left out.
            objCorpo.Add("valor_abatimento", documentoCobranca.ValorAbatimento > decimal.Zero ? documentoCobranca.ValorAbatimento.ToString("N2").NoSimbols() : "");
        }

        private static void PreencherRecebimentoDivergente(JsonObject objCorpo)
        {
            // The same authorization type is sent on every request, whatever the document holds.
            var recebimentoDivergente = new JsonObject
            {
                {"tipo_autorizacao_recebimento", "1"}
            };

            objCorpo.Add("recebimento_divergente", recebimentoDivergente);
        }

        /// <summary>
        /// Only discount messages meant for the remittance, alone or together with the boleto, are
        /// sent. With none, a single entry with type 0 is sent. Otherwise each message becomes one
        /// entry with its date, instruction code, value and an empty percentage.
        /// </summary>
        private void PreencherDescontos(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinos= new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagensDesconto = documentoCobranca.Mensagens.Where(x => destinos.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).ToList();

            var grupoDesconto = new JsonArray();

            if (!mensagensDesconto.Any())
            {
                var jsonDesconto = new JsonObject
                {
                    {"tipo_desconto", 0}
                };
                grupoDesconto.Add(jsonDesconto);
                objCorpo.Add("grupo_desconto", grupoDesconto);
                return;
            }

            foreach (var mensagemDesconto in mensagensDesconto)
            {
                var jsonDesconto = new JsonObject
                {
                    {"data_desconto", mensagemDesconto.Data.ToString("yyyy-MM-dd")},
                    {"tipo_desconto", mensagemDesconto.CodigoInstrucao},
                    {"valor_desconto", mensagemDesconto.Valor.ToString("N2").NoSimbols()},
                    {"percentual_desconto", ""}
                };

                grupoDesconto.Add(jsonDesconto);
            }

            objCorpo.Add("grupo_desconto", grupoDesconto);
        }

        /// <summary>
        /// Takes the first fine message whatever its destination, unlike the discount filter. A
        /// fixed-value fine sends the value and an empty percentage. Any other type sends the
        /// percentage with five decimals and an empty value. With no fine message, only tipo_multa
        /// 3 is sent.
        /// </summary>
        private void PreencherInstrucaoMulta(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var mensagemMulta = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa);
            var jsonMulta = new JsonObject();
            if (mensagemMulta != null)
            {
                var tipoMulta = mensagemMulta.CodigoInstrucao.To<int>();
                var valor = tipoMulta == (TipoMultaEnum.ValorFixo).To<int>() ? mensagemMulta.Valor.ToString("N2").NoSimbols() : "";
             
                var percentual = tipoMulta != (TipoMultaEnum.ValorFixo).To<int>() ? mensagemMulta.Percentual.ToString("N5").NoSimbols() : "";

                jsonMulta.Add("data_multa", mensagemMulta.Data.ToString("yyyy-MM-dd"));
                jsonMulta.Add("tipo_multa", tipoMulta);
                jsonMulta.Add("valor_multa", valor);
                jsonMulta.Add("percentual_multa", percentual);
            }
            else
            {
                jsonMulta.Add("tipo_multa", 3);
            }

            objCorpo.Add("multa", jsonMulta);
        }

        /// <summary>
        /// Works the same way as the fine. A per-day value type sends the value, any other type
        /// sends the percentage with five decimals, and with no interest message only tipo_juros 5
        /// is sent.
        /// </summary>
        private void PreencherInstrucaoJuros(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var mensagemJuros = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros);
            var jsonJuros = new JsonObject();
            if (mensagemJuros != null)
            {
                var tipoJuros = mensagemJuros.CodigoInstrucao.To<int>();
                var valor = tipoJuros == (TipoJurosPorAtrasoEnum.ValorPorDia).To<int>() ? mensagemJuros.Valor.ToString("N2").NoSimbols() : "";
                var percentual = tipoJuros != (TipoJurosPorAtrasoEnum.ValorPorDia).To<int>() ? mensagemJuros.Percentual.ToString("N5").NoSimbols() : "";

                jsonJuros.Add("data_juros", mensagemJuros.Data.ToString("yyyy-MM-dd"));
                jsonJuros.Add("tipo_juros", tipoJuros);
                jsonJuros.Add("valor_juros", valor);
                jsonJuros.Add("percentual_juros", percentual);
            }
            else
            {
                jsonJuros.Add("tipo_juros", 5);

            }

            objCorpo.Add("juros", jsonJuros);
        }

        /// <summary>
        /// When a protest message exists, the first instruction code depends on ProtestoDiasUteis
        /// and its day count comes from that message. The second instruction is added only when
        /// CodigoBaixaDevolucao equals exactly 1.
        /// </summary>
        private static void PreencherInstrucoes(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var mensagemProtesto = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto);

            if (mensagemProtesto != null)
            {
                var tipoOcorrencia = documentoCobranca.ProtestoDiasUteis ? "82" : "81";
                objCorpo.Add("instrucao_cobranca_1", tipoOcorrencia);
                objCorpo.Add("quantidade_dias_1", mensagemProtesto.DiasAplicar.ToString());
            }

            if (documentoCobranca.CodigoBaixaDevolucao != 1) return;

            objCorpo.Add("instrucao_cobranca_2", "92");
            objCorpo.Add("quantidade_dias_2", documentoCobranca.DiasParaBaixaDevolucao.ToString());
        }

        /// <summary>
        /// The currency code depends only on MoedaEstrangeira. The quantity is added only when it
        /// is positive, formatted with five decimals through RemovaSimbolos rather than NoSimbols.
        /// </summary>
        private static JsonObject ObterMoeda(DocumentoCobranca documentoCobranca)
        {
            var codigoMoeda = documentoCobranca.MoedaEstrangeira ? "02" : "09";

            var jsonMoeda = new JsonObject
            {
                {"codigo_moeda_cnab", codigoMoeda}
            };

            if (documentoCobranca.QuantidadeMoeda > decimal.Zero)
            {
                jsonMoeda.Add("quantidade_moeda", documentoCobranca.QuantidadeMoeda.ToString("N5").RemovaSimbolos());
            }

            return jsonMoeda;
        }

        /// <summary>
        /// The beneficiary document is padded to 14 characters for a CNPJ and to 11 for any other
        /// inscription type. The account and its check digit come from the helpers below, so both
        /// may be derived from a single "number-digit" string.
        /// </summary>
        private static JsonObject ObterBeneficiario(DocumentoCobranca documentoCobranca)
        {
            var jsonBeneficiario = new JsonObject
            {
                {
                    "cpf_cnpj_beneficiario", documentoCobranca.Cedente.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ? documentoCobranca.Cedente?.CnpjCpf?.NoSimbols()?.PadLeft(11, '0') : documentoCobranca.Cedente?.CnpjCpf?.NoSimbols()?.PadLeft(14, '0')
                },
                {"agencia_beneficiario", documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia?.NoSimbols()},
                {"conta_beneficiario", ObterContaBeneficiario(documentoCobranca)},
                {"digito_verificador_conta_beneficiario", ObterDigitoVerificadorContaBeneficiario(documentoCobranca)},
            };

            return jsonBeneficiario;
        }

        /// <summary>
        /// The payer document is tested the other way round: it is padded to 11 characters only for
        /// a CPF and to 14 otherwise. Each text field is uppercased and forced to a fixed width by
        /// padding and then cutting, for example a 35-character name is cut to 30.
        /// </summary>
        private static JsonObject ObterPagador(DocumentoCobranca documentoCobranca)
        {
            var objPagador = new JsonObject
            {
                {
                    "cpf_cnpj_pagador", documentoCobranca.Sacado.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cpf ? documentoCobranca.Sacado?.CnpjCpf?.NoSimbols()?.PadLeft(14, '0') : documentoCobranca.Sacado?.CnpjCpf?.NoSimbols()?.PadLeft(11, '0')
                },
                {"nome_pagador", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0, 30)},
                {"logradouro_pagador", ObterEnderecoPagador(documentoCobranca).PadRight(40, ' ').Substring(0, 40)},
                {"bairro_pagador", documentoCobranca.Sacado.BairroDoFavorecido?.ToUpper().NoSimbols().PadRight(15, ' ').Substring(0, 15)},
                {"cidade_pagador", documentoCobranca.Sacado?.Cidade?.ToUpper().NoSimbols().PadRight(20, ' ').Substring(0, 20)},
                {"uf_pagador", documentoCobranca.Sacado.Uf?.ToUpper().NoSimbols().PadRight(2, ' ').Substring(0, 2)},
                {"cep_pagador", documentoCobranca.Sacado.Cep.NoSimbols().PadLeft(8, '0')}
            };

            // The email group is added only for a non-blank address. The address is padded or cut
            // to 100 characters without trimming.
            if (string.IsNullOrEmpty(documentoCobranca.Sacado?.EnderecoDeEmail?.Trim())) return objPagador;

            var grupoEmailPagador = new JsonArray
            {
                new JsonObject
                {
                    {"email_pagador", documentoCobranca.Sacado?.EnderecoDeEmail?.PadRight(100, ' ').Substring(0, 100)}
                }
            };

            objPagador.Add("grupo_email_pagador", grupoEmailPagador);

            return objPagador;
        }

        /// <summary>
        /// Joins the address type, street, number and complement with fixed separators, and null
        /// parts become empty. For example, "Rua", "Flores", "10" and a null complement give "Rua
        /// Flores, 10 - ", which becomes "RUA FLORES, 10 -" after trimming and uppercasing.
        /// </summary>
        private static string ObterEnderecoPagador(DocumentoCobranca documento)
        {
            string endereco = string.Concat(new string[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()
            }).Trim();

            endereco = endereco.TrimStart().ToUpper();

            return endereco;
        }

        /// <summary>
        /// Returns null for a guarantor without a name so the caller leaves the key out. Each
        /// further field is added only when its source value is non-empty, with the same width
        /// rules as the payer.
        /// </summary>
        private static JsonObject ObterSacadorAvalista(DocumentoCobranca documentoCobranca)
        {
            if (string.IsNullOrEmpty(documentoCobranca.SacadorAvalista.Nome)) return null;

            var sacadorAvalista = new JsonObject
            {
                {
                    "nome_sacador_avalista", documentoCobranca.SacadorAvalista?.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0, 30)
                }
            };

            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.CnpjCpf))
            {
                // The padding follows the beneficiary rule: 14 characters for a CNPJ and 11
                // otherwise.
                sacadorAvalista.Add("cpf_cnpj_sacador_avalista", documentoCobranca.SacadorAvalista.TipoDeInscricao != EnumTipoDeInscricaoGenerico.Cnpj ? documentoCobranca.SacadorAvalista?.CnpjCpf?.NoSimbols()?.PadLeft(11, '0') : documentoCobranca.SacadorAvalista?.CnpjCpf?.NoSimbols()?.PadLeft(14, '0'));
            }
            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.Endereco))
            {
                sacadorAvalista.Add("logradouro_sacador_avalista", documentoCobranca.SacadorAvalista?.Endereco?.ToUpper().NoSimbols().PadRight(40, ' ').Substring(0, 40));
            }
            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.BairroDoFavorecido))
            {
                sacadorAvalista.Add("bairro_sacador_avalista", documentoCobranca.SacadorAvalista?.BairroDoFavorecido?.ToUpper().NoSimbols().PadRight(15, ' ').Substring(0, 15));
            }
            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.Cidade))
            {
                sacadorAvalista.Add("cidade_sacador_avalista", documentoCobranca.SacadorAvalista?.Cidade?.ToUpper().NoSimbols().PadRight(20, ' ').Substring(0, 20));
            }
            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.Uf))
            {
                sacadorAvalista.Add("uf_sacador_avalista", documentoCobranca.SacadorAvalista?.Uf?.ToUpper().NoSimbols().PadRight(2, ' ').Substring(0, 2));
            }
            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.Cep))
            {
                sacadorAvalista.Add("cep_sacador_avalista", documentoCobranca.SacadorAvalista?.Cep?.Trim().NoSimbols().PadLeft(8, '0'));
            }
           
            return sacadorAvalista;
        }

        /// <summary>
        /// An explicit, non-blank check digit is returned as stored. Otherwise the text after the
        /// first '-' in the account number is used, so "12345-6" gives "6". An account with no '-'
        /// gives an empty string.
        /// </summary>
        private static string ObterDigitoVerificadorContaBeneficiario(DocumentoCobranca documentoCobranca)
        {
            var digito = documentoCobranca.ContaCorrenteCedente.DigitoVerificadorDaConta ?? "";

            if (!string.IsNullOrEmpty(digito.Trim()))
                return digito;

            var splD = documentoCobranca.ContaCorrenteCedente?.NumeroDaConta?.Split('-');

            if (splD?.Length > 1)
                digito = splD[1];

            return digito;
        }

        private static string ObterContaBeneficiario(DocumentoCobranca documentoCobranca)
        {
            // Keeps the text before the first '-' and left-pads it with zeros to 7 characters, so
            // "12345-6" gives "0012345". A null account gives "0000000", and a longer account is
            // not cut.
            var conta = documentoCobranca.ContaCorrenteCedente.NumeroDaConta?.Split('-')[0].PadLeft(7, '0') ?? "0".PadLeft(7, '0');
            return conta;
        }

        /// <summary>
        /// Returns the same registration object and ignores the argument, because the results have
        /// already been written onto its documents.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
        {
            return RegistroOnlineCobranca;
        }

        /// <summary>
        /// Deserializes the error body when there is one. With an empty body, the code becomes the
        /// numeric HTTP status and the message comes from the transport's ErrorMessage, leaving
        /// campos unset.
        /// </summary>
        internal static RetornoErroItauApiV10 ConverterRetornoErro(IRestResponse restResponse)
        {
            var resultado = new RetornoErroItauApiV10();

            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                resultado = new JsonDeserializer().Deserialize<RetornoErroItauApiV10>(restResponse);
            }
            else
            {
                resultado.codigo = ((int)restResponse.StatusCode).ToString();
                resultado.mensagem = restResponse.ErrorMessage;
            }

            return resultado;
        }

    }
}
