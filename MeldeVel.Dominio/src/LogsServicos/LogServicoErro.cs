/*
 * Describes one stored service error: the service, its message and error text, when it happened
 * and a file identifier.
 */
using System;

namespace MeldeVel.Dominio.LogsServicos
{
    public class LogServicoErro
    {
        public int Codigo { get; set; }
        public string NomeServico { get; set; }
        public string MensagemErro { get; set; }
        public string Erro { get; set; }
        public DateTime DataErro { get; set; }
        public string IdArquivo { get; set; }
    }
}
