/*
 * Plain data classes whose snake_case property names mirror the keys of an error reply and of a
 * success reply for a boleto, so a deserializer can fill them by name. The error side carries a
 * code, a message readable under two keys, per-field errors and a token flag. The success side
 * nests payer, beneficiary, per-title boleto data and QR code data. No class has logic beyond
 * property storage except the message fallback in the error class.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV20.Retornos
{
    /// <summary>
    /// Error shape: a top-level code and message plus an optional list of field-level problems.
    /// </summary>
    public class RetornoErroItauApiV20
    {
        /// <summary>
        /// Backing store for mensagem only; message keeps its own value, so the two keys can
        /// coexist.
        /// </summary>
        private string _messagem;
        public string codigo { get; set; }
        /// <summary>
        /// Prefers the mensagem value and falls back to message when it is null or empty, e.g.
        /// mensagem "" with message "x" reads as "x"; setting mensagem to "" therefore still
        /// exposes message.
        /// </summary>
        public string mensagem { get => !string.IsNullOrEmpty(this._messagem) ? this._messagem : this.message; set => this._messagem = value; }
        public string message { get; set; }
        /// <summary>
        /// One entry per rejected field, naming the field, the reason and the value that was sent;
        /// may be null when the reply has no field list.
        /// </summary>
        public List<RetornoErroCampoApiV20> campos { get; set; }
        public bool ErroToken { get; set; }
    }

    public class RetornoErroCampoApiV20
    {
        public string campo { get; set; }
        public string mensagem { get; set; }
        public string valor { get; set; }
    }

    /// <summary>
    /// Success shape, usable both as an outer envelope and as the payload it wraps.
    /// </summary>
    public class RetornoSucessoItauApiV20
    {
        /// <summary>
        /// Same type as its container, so a reply whose payload sits under data fills this nested
        /// instance while the outer fields stay empty; readers must check which level is populated.
        /// </summary>
        public RetornoSucessoItauApiV20 data { get; set; }
        public string codigo_canal_operacao { get; set; }
        public string codigo_operador { get; set; }
        public string etapa_processo_boleto { get; set; }
        public RetornoSucessoBeneficiarioItauApiV20 beneficiario { get; set; }
        public RetornoSucessoDadoBoletoItauApiV20 dado_boleto { get; set; }
        public RetornoSucessoDadosQrCodeItauApiV20 dados_qrcode { get; set; }
    }
    public class RetornoSucessoBeneficiarioItauApiV20
    {
        public string id_beneficiario { get; set; }
        public string nome_cobranca { get; set; }
        public RetornoSucessoTipoPessoaItauApiV20 tipo_pessoa { get; set; }
        public RetornoSucessoEnderecoItauApiV20 endereco { get; set; }
    }
    public class RetornoSucessoPagadorItauApiV20
    {
        public RetornoSucessoPessoaItauApiV20 pessoa { get; set; }
        public RetornoSucessoEnderecoItauApiV20 endereco { get; set; }
        public bool pagador_eletronico_DDA { get; set; }
        public bool praca_protesto { get; set; }
    }
    public class RetornoSucessoPessoaItauApiV20
    {
        public string nome_pessoa { get; set; }
        public RetornoSucessoTipoPessoaItauApiV20 tipo_pessoa { get; set; }
    }
    public class RetornoSucessoTipoPessoaItauApiV20
    {
        /// <summary>
        /// Holds both document number fields side by side; nothing here ties which one is filled to
        /// codigo_tipo_pessoa.
        /// </summary>
        public string codigo_tipo_pessoa { get; set; }
        public string numero_cadastro_pessoa_fisica { get; set; }
        public string numero_cadastro_nacional_pessoa_juridica { get; set; }
    }
    public class RetornoSucessoEnderecoItauApiV20
    {
        public string nome_logradouro { get; set; }
        public string nome_bairro { get; set; }
        public string nome_cidade { get; set; }
        public string sigla_UF { get; set; }
        public string numero_CEP { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
    }
    public class RetornoSucessoDadoBoletoItauApiV20
    {
        public string descricao_instrumento_cobranca { get; set; }
        public string tipo_boleto { get; set; }
        public RetornoSucessoPagadorItauApiV20 pagador { get; set; }
        public string codigo_carteira { get; set; }
        public string codigo_tipo_vencimento { get; set; }
        /// <summary>
        /// Amounts, dates and counts in this class are kept as text; any parsing or formatting is
        /// left to the caller.
        /// </summary>
        public string valor_total_titulo { get; set; }
        /// <summary>
        /// One element per individual title, each with its own number, due date, amount and barcode
        /// data.
        /// </summary>
        public List<RetornoSucessoDadoIndividualBoletoItauApiV20> dados_individuais_boleto { get; set; }
        public string codigo_especie { get; set; }
        public string data_emissao { get; set; }
        public string pagamento_parcial { get; set; }
        public string quantidade_maximo_parcial { get; set; }
        public RetornoSucessoRecebimentoDivergenteItauApiV20 recebimento_divergente { get; set; }
        /// <summary>
        /// Unlike pagamento_parcial, which is text, this flag is a bool, so its key must carry a
        /// boolean value for binding.
        /// </summary>
        public bool desconto_expresso { get; set; }
    }
    public class RetornoSucessoRecebimentoDivergenteItauApiV20
    {
        public string codigo_tipo_autorizacao { get; set; }
        public string codigo_tipo_recebimento { get; set; }
        public string percentual_minimo { get; set; }
        public string percentual_maximo { get; set; }
    }
    public class RetornoSucessoDadoIndividualBoletoItauApiV20
    {
        public string id_boleto_individual { get; set; }
        public string numero_nosso_numero { get; set; }
        public string dac_titulo { get; set; }
        public string data_vencimento { get; set; }
        public string valor_titulo { get; set; }
        public string texto_seu_numero { get; set; }
        public string codigo_barras { get; set; }
        public string numero_linha_digitavel { get; set; }
        public string data_limite_pagamento { get; set; }
        /// <summary>
        /// Free-text billing messages, kept in the order they arrive.
        /// </summary>
        public List<string> lista_mensagens_cobranca { get; set; }
    }
    /// <summary>
    /// QR code data returned with the boleto, with the code given both as text and as an encoded
    /// image field.
    /// </summary>
    public class RetornoSucessoDadosQrCodeItauApiV20
    {
        public string chave { get; set; }
        public string txid { get; set; }
        public string id_location { get; set; }
        public string location { get; set; }
        public string emv { get; set; }
        public string base64 { get; set; }
    }
}
