namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Email
{
    /// <summary>
    ///  Armazena a exceção do e-mail
    /// </summary>
    public class ExcecaoEnvioBoleto
    {
        /// <summary>
        /// Código do Número de Controle
        /// </summary>
        public long NumeroDeControle { get; set; }

        /// <summary>
        /// Nosso Número
        /// </summary>
        public string NossoNumero { get; set; }

        /// <summary>
        /// Código do Parceiro
        /// </summary>
        public string ParceiroCodigo { get; set; }

        /// <summary>
        /// Nome do Parceiro
        /// </summary>
        public string ParceiroNome { get; set; }

        /// <summary>
        /// Vencimento
        /// </summary>
        public System.DateTime Vencimento { get; set; }

        /// <summary>
        /// Valor da parcela
        /// </summary>
        public decimal ValorDocumento { get; set; }

        /// <summary>
        /// Código do Documento
        /// </summary>
        public int DocumentoId { get; set; }

        /// <summary>
        /// Tipo do Documento
        /// </summary>
        /// <remarks> O valor desta propriedade retorna o tipo do boleto (Normal, Antecipado, Corrigido)</remarks>
        public int TipoDeDocumento { get; set; }
        
        /// <summary>
        /// Exceção
        /// </summary>
        public string Excecao { get; set; }
    }
}
