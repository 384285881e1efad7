/*
 * Holds one error reply from the Justa APIs, reading the fields of different error formats into
 * one codigo and one mensagem. Values set directly win over the raw "error", "error_description"
 * and "message" fields read from JSON.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento.Retornos
{
    using System;
    using System.Collections.Generic;

    public class ErroJustaLinkPagamento
    {
        public string Codigo { get; set; }
        public string Mensagem { get; set; }
    }

    public class RetornoErroJustaLinkPagamento
    {
        /// <summary>
        /// Hold values set explicitly; when empty, the getters fall back to the raw API fields
        /// below.
        /// </summary>
        private string _codigo;
        private string _mensagem;
        public string parametro;
        public RetornoErroJustaLinkPagamento()
        {
            Erros = new List<ErroJustaLinkPagamento>();
        }
        /// <summary>
        /// A numeric code is trimmed of leading zeros by going through int: "007" becomes "7",
        /// while "ABC" fails to convert and is returned unchanged. If _codigo is empty, the same
        /// steps run on error; a null error gives "0", since Convert.ToInt32 of a null string is 0,
        /// and an empty error gives "".
        /// </summary>
        public string codigo
        {
            get
            {
                if (!string.IsNullOrEmpty(_codigo))
                {
                    try
                    {
                        var code = Convert.ToInt32(_codigo);

                        return code.ToString();
                    }
                    catch
                    {
                        return _codigo;
                    }
                }
                else
                {
                    try
                    {
                        var code = Convert.ToInt32(error);

                        return code.ToString();
                    }
                    catch
                    {
                        return error;
                    }
                }
            }
            set
            {
                _codigo = value;
            }
        }

        public string mensagem
        {
            // The first non-empty value among _mensagem, error_description and message is
            // returned; if all are empty, message is returned as it is, possibly null.
            get { return !string.IsNullOrEmpty(_mensagem) ? _mensagem : (!string.IsNullOrEmpty(error_description) ? error_description : message); }
            set { _mensagem = value; }
        }

        public string error { get; set; }
        public string error_description { get; set; }
        public string message { get; set; }
        /// <summary>
        /// ErroToken marks a failure that happened while getting the access token rather than in
        /// the main call.
        /// </summary>
        public bool ErroToken { get; set; }

        public List<ErroJustaLinkPagamento> Erros { get; set; }
    }
}
