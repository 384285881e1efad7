/*
 * Holds the forecast and order limits that one branch has under one approval line, tied to that
 * line through AprovacaoLinhaCodigo.
 */
namespace MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao
{
    public class AdministracaoAprovacaoLinhaFilial
    {
        public int Id { get; set; }
        public int AprovacaoLinhaCodigo { get; set; }
        public int FilialCodigo { get; set; }
        public string FilialNome { get; set; }
        public decimal ValorLimitePrevisao { get; set; }
        public decimal ValorLimiteOrdem { get; set; }
    }
}
