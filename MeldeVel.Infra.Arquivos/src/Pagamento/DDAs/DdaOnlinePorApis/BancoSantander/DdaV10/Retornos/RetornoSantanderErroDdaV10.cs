/*
 * Carries a Santander error response: an error code, message fields, an optional list of
 * field-level errors and a token-error flag that the caller checks.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoSantander.DdaV10.Retornos
{
    public class RetornoSantanderErroDdaV10
    {
        #region PROPRIEDADES
        public string _errorCode { get; set; }
        string _errorMessage { get; set; }

        /// <summary>
        /// Returns message when it is non-empty, otherwise the private _errorMessage. The setter
        /// writes only _errorMessage, so setting _message cannot hide a non-empty message.
        /// </summary>
        public string _message
        {
            get => !string.IsNullOrEmpty(message) ? message : _errorMessage;
            set => _errorMessage = value;
        }
        public string message { get; set; }
        public string _details { get; set; }
        public string _timestamp { get; set; }
        public string _traceId { get; set; }
        public List<ErrosSantanderDda> _errors { get; set; }

        public bool ErroToken { get; set; }
        public string JsonRetorno { get; set; }

        #endregion
    }

    public class ErrosSantanderDda
    {
        public string _code { get; set; }
        public string _message { get; set; }
        public string _field { get; set; }
    }
}
