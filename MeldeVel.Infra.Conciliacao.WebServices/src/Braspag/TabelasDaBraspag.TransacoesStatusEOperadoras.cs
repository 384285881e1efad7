/*
 * Lookup tables for operators "1" to "10". Each operator gets one generic transaction type and one
 * generic credit status, and ObterOperadoras maps the same ten keys to display names. Every method
 * builds a new collection on each call.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag
{
    public partial class TabelasDaBraspag : TabelasOperadoraCartao
    {
        /// <summary>
        /// Every operator shares code "0" with description "Outras", so Codigo alone does not
        /// identify a row and must be paired with Operadora. For example, operator "7" resolves to
        /// the row with Codigo "0" and Operadora "7".
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao{Codigo = "0", Operadora = "1", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "2", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "3", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "4", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "5", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "6", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "7", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "8", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "9", Descricao = "Outras"},
                new TipoTransacaoCartao{Codigo = "0", Operadora = "10", Descricao = "Outras"}
            };
        }

        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "1", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "2", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "3", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "4", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "5", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "6", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "7", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "8", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "9", Descricao = "Todos"},
                new StatusDoCreditoCartao{Codigo = "00", Operadora = "10", Descricao = "Todos"}
            };
        }

        /// <summary>
        /// Keys are the same Operadora values used by the two lists above. The collection
        /// initializer calls Add, so a repeated key would throw ArgumentException on every call.
        /// Some names carry trailing spaces that are part of the value.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                {"1", "Ralnodex  "},
                {"2", "Rede   "},
                {"3", "Amex   "},
                {"4", "Losango"},
                {"5", "GetNet"},
                {"6", "Ticket"},
                {"7", "Stone"},
                {"8", "Sodexo"},
                {"9", "Global Payments"},
                {"10", "First Data"}
            };
        }
    }
}
