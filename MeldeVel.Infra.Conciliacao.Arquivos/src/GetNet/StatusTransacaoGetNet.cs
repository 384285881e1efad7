/*
 * Single-letter status codes, named for approved, reversed and cancelled transactions, exposed as
 * string constants for comparison.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet
{
    public class StatusTransacaoGetNet
    {
        public const string Aprovada = "C";
        public const string Estornada = "E";
        public const string Cancelada = "X";
    }
}
