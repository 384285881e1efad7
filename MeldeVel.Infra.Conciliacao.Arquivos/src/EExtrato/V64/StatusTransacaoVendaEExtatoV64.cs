/*
 * Defines the fixed two-character status codes for sale transactions, stored as strings so each
 * code keeps its leading zero.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    public class StatusTransacaoVendaEExtatoV64
    {
        public const string Previsto = "01";
        public const string Liquidado = "02";
        public const string Antecipado = "03";
        public const string Cancelado = "04";
        public const string Ajustado = "05";
    }

}
