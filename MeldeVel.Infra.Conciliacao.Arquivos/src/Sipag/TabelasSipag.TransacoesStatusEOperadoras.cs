/*
 * Supplies the Sipag reference tables for operator code "026": one catch-all transaction type,
 * four credit status codes and the map from operator code to operator name. Each method overrides
 * a TabelasOperadoraCartao member and builds a fresh collection on every call. Every row carries
 * Operadora "026", which is the single key returned by ObterOperadoras.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag
{
    public partial class TabelasSipag : TabelasOperadoraCartao
    {
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao
                {
                    Codigo = "00",
                    Operadora = "026",
                    Descricao = "Todos"
                }
            };
        }

        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // Status codes run "01" to "04". The descriptions keep their trailing spaces as
            // written, so any comparison that does not trim them only matches text with the same
            // padding.
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao
                {
                    Codigo = "01",
                    Operadora = "026",
                    Descricao = "Agendado                   "
                },
                new StatusDoCreditoCartao
                {
                    Codigo = "02",
                    Operadora = "026",
                    Descricao = "Pago                       "
                },
                new StatusDoCreditoCartao
                {
                    Codigo = "03",
                    Operadora = "026",
                    Descricao = "Disponível                 "
                },
                new StatusDoCreditoCartao
                {
                    Codigo = "04",
                    Operadora = "026",
                    Descricao = "Disponível por Antecipação "
                }
            };
        }

        /// <summary>
        /// Maps operator code to display name. The "026" key matches the Operadora value on every
        /// row above.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                {"026", "Sipag"}
            };
        }
    }
}
