/*
 * Plain holder for two progress integers and a message; nothing links them.
 */
namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public class ProgressoServicoPagamento
    {
        public int QuantidadeProgresso { get; set; }
        public int Progresso { get; set; }
        public string Mensagem { get; set; }
    }
}
