/*
 * Holds an error answer from the DDA API and accepts both Portuguese and English field names. Each
 * Portuguese getter falls back to its English counterpart when blank. Callers can therefore read
 * Codigo, Mensagem, Ocorrencia and Erros whichever names the body used.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoDoBrasil.DdaV10.Retornos
{
    public class RetornoErroBbDdaV1
    {
        private string _codigo;
        private string _mensagem;
        private string _ocorrencia;
        private List<RetornoErroBbDdaV1> _erros;
        
        private List<RetornoErroBbDdaV1> _errors;
        
        /// <summary>
        /// Both lists start out non-null, so the ?? fallbacks in Erros and Errors apply only after
        /// one of them is set to null.
        /// </summary>
        public RetornoErroBbDdaV1()
        {
            _errors = new List<RetornoErroBbDdaV1>();
            Erros = new List<RetornoErroBbDdaV1>();
            Errors = new List<RetornoErroBbDdaV1>();
        }
        
        public string StatusCode { get; set; }
        public string Error { get; set; }
        public string Message { get; set; }
        public string Codigo
        {
            get => !string.IsNullOrEmpty(_codigo?.Trim()) ? _codigo : this.StatusCode;
            set => _codigo = value;
        }

        public string Versao { get; set; }

        public string Mensagem
        {
            get => !string.IsNullOrEmpty(_mensagem?.Trim()) ? _mensagem : this.Message;
            set => _mensagem = value;
        }

        public string Ocorrencia
        {
            get => !string.IsNullOrEmpty(_ocorrencia?.Trim()) ? _ocorrencia : Error;
            set => _ocorrencia = value;
        }
        
        public List<RetornoErroBbDdaV1> Erros
        {
            get => _erros ?? _errors;
            set => _erros = value;
        }

        public List<RetornoErroBbDdaV1> Errors
        {
            get => _errors ?? _erros;
            set => _errors = value;
        }
        
        /// <summary>
        /// The retorno class sets this for HTTP 401 so that the token is refreshed and the query
        /// retried.
        /// </summary>
        public bool ErroToken { get; set; }
    }
}
