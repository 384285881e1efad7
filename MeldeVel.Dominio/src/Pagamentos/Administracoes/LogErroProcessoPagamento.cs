/*
 * Plain holder of four settable text fields: document code, description, error message and error.
 */
namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public class LogErroProcessoPagamento
    {
        public string CodigoDocumento { get; set; }
        public string Descricao { get; set; }
        public string MensagemErro { get; set; }
        public string Erro { get; set; }
    }
}
