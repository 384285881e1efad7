/*
 * Holds an Itaú Pix V2.0 error reply that may come from either the token endpoint or the
 * registration endpoint. Its codigo and mensagem properties give one unified view over whichever
 * source fields were filled.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.PixV20.Retornos
{
    public class RetornoErroItauPixV20
    {        
        // Esse erro é padrão do Itaú
        private string _codigo;
        private string _mensagem;

        public string type { get; set; }
        public string title { get; set; }
        public string detail { get; set; }
        public string status { get; set; }
        public List<ErroItauPixViolacoesV20> Violacoes { get; set; }
        /// <summary>
        /// Uses the explicitly set code first and falls back to error. Numeric text is normalized,
        /// so "007" gives "7", while non-numeric text is returned unchanged. When nothing was set,
        /// a null error yields "0" because Convert.ToInt32 maps null to 0, and an empty error
        /// yields "" because parsing it throws.
        /// </summary>
        public string codigo
        {
            get
            {
                if (!string.IsNullOrEmpty(_codigo))
                {
                    try
                    {
                        return Convert.ToInt32(_codigo).ToString();
                    }
                    catch
                    {
                        return _codigo;
                    }
                }

                try
                {
                    return Convert.ToInt32(error).ToString();
                }
                catch
                {
                    return error;
                }
            }
            set { _codigo = value; }
        }

        public string mensagem
        {
            // Uses the explicitly set message first, then error_description from token errors,
            // then message from registration errors.
            get { return !string.IsNullOrEmpty(_mensagem) ? _mensagem : !string.IsNullOrEmpty(error_description) ? error_description : message; }
            set { _mensagem = value; }
        }

        // Retorno de Erro Token        
        public string error { get; set; }
        public string error_description { get; set; }

        // Retorno de Erro Registro                
        public string message { get; set; }        

        // Outros
        public bool ErroToken { get; set; }
        /// <summary>
        /// The constructor creates this list empty, so Erros is not null until it is replaced.
        /// </summary>
        public List<ErroItauPixV20> Erros { get; set; }        
        public string parametro;
        public RetornoErroItauPixV20()
        {
            Erros = new List<ErroItauPixV20>();
        }
    }


}
