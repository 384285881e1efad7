/*
 * Error reply of the registration and token calls. It accepts either of two field spellings and
 * exposes one normalised code and message.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSafra.ApiV20.Retornos
{
    public class RetornoErroBancoSafraApiV2
    {
        private string _codigo;

        /// <summary>
        /// _codigo wins when it is non-empty, otherwise code is used. A numeric value is
        /// normalised, so "0500" becomes "500"; text such as "E01" stays as it is, and a null code
        /// reads as "0".
        /// </summary>
        public string codigo
        {
            get
            {
                if (string.IsNullOrEmpty(_codigo))
                {
                    try
                    {
                        var numeroCon = Convert.ToInt32(code);
                        return numeroCon.ToString();
                    }
                    catch
                    {
                        return code;
                    }
                }

                try
                {
                    var numeroCon = Convert.ToInt32(_codigo);
                    return numeroCon.ToString();
                }
                catch
                {
                    return _codigo;
                }
            }
            set => _codigo = value;
        }

        private string _mensagem;

        public string mensagem
        {
            get => string.IsNullOrEmpty(_mensagem) ? message : _mensagem;
            set => _mensagem = value;
        }

        public string code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Set when the failure is an invalid token, which prompts a new token request and a
        /// resend.
        /// </summary>
        public bool ErroToken { get; set; }
    }
}
