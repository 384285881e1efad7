/*
 * Provides the lookup tables for the card operator coded 020: brands, products, capture types,
 * adjustment reasons and types with their pairing, transaction types, credit statuses and the
 * operator name. Each method builds a new list on every call, and every entry carries Operadora
 * 020, the only key in ObterOperadoras. The credit status codes 0, 1 and 2 match the
 * TipoLancamento values that RetornoBellunoV1 turns into StatusTransacao through ToString.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    public class TabelasDaBelluno :TabelasOperadoraCartao
    {
        /// <summary>
        /// Brand codes are single digits, unlike the three-digit product codes. Because codes are
        /// strings, 1 and 001 are different keys.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao
                {
                    // Descriptions keep their padding spaces, since nothing here trims them.
                    Codigo = "1",
                    Operadora = "020",
                    Descricao = "Mastercard "
                },
                new BandeiraCartao
                {
                    Codigo = "2",
                    Operadora = "020",
                    Descricao = "Visa       "
                }
            };
        }

        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao
                {
                    // Some product descriptions begin with a space and are returned exactly as
                    // written.
                    Codigo = "001",
                    Operadora = "020",
                    Descricao = "Visa Crédito"
                },
                new ProdutoDoCartao
                {
                    Codigo = "002",
                    Operadora = "020",
                    Descricao = " Visa Debito"
                },
                new ProdutoDoCartao
                {
                    Codigo = "003",
                    Operadora = "020",
                    Descricao = " Master Credito"

                },
                new ProdutoDoCartao
                {
                    Codigo = "004",
                    Operadora = "020",
                    Descricao = " Master Débito"
                }
            };

        }

        /// <summary>
        /// Capture codes run from 1 through 9 with no gaps, each a single-digit string.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao
                {
                    Codigo    = "1",
                    Operadora = "020",
                    Descricao = "Manual"               
                },
                new TipoCapturaCartao
                {
                    Codigo    = "2",
                    Operadora = "020",
                    Descricao = "Pos"                    
                },

                new TipoCapturaCartao
                {
                    Codigo    = "3",
                    Operadora = "020",
                    Descricao = "TEF"                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "4",
                    Operadora = "020",
                    Descricao = "Trn Off"                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "5",
                    Operadora = "020",
                    Descricao = "E-Commerce"                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "6",
                    Operadora = "020",
                    Descricao = "URA"                    
                },                
                new TipoCapturaCartao
                {
                    Codigo    = "7",
                    Operadora = "020",
                    Descricao = "Móbile"                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "8",
                    Operadora = "020",
                    Descricao = "Indefinido"                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "9",
                    Operadora = "020",
                    Descricao = "Outros"                    
                }


            };


        }

        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao
                {
                Codigo    = "00",
                Operadora = "020",
                Descricao = "Outros Crédito"                        
                }                
            };
        }

        /// <summary>
        /// The adjustment types are 1 and 2, the type codes the pairing table below refers to.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao
                {
                    Codigo    = "1",
                    Operadora = "020",
                    Descricao = "Crédito"
                },
                new TipoAjusteCartao
                {
                    Codigo    = "2",
                    Operadora = "020",
                    Descricao = "Débito"
                }
            };        
        }

        /// <summary>
        /// Pairs reason codes with adjustment type codes: reason 00 goes with type 1, and reason 99
        /// with type 2.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao
                {
                    MotivoAjuste    = "00",
                    Operadora = "020",
                    TipoAjuste = "1"                        
                },
                new TipoMotivoAjusteCartao
                {
                    MotivoAjuste    = "99",
                    Operadora = "020",
                    TipoAjuste = "2"                        
                }
            };
        }

        /// <summary>
        /// A single code, 00, described as covering all transactions, is the only transaction type
        /// here.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao
                {
                    Codigo    = "00",
                    Operadora = "020",
                    Descricao = "Todas"                        
                }
            };
        }

        /// <summary>
        /// Codes 0, 1 and 2 are the string forms of TipoLancamentoPrevisao,
        /// TipoLancamentoLiquidacao and TipoLancamentoLiquidacaoAntecipacao.
        /// TipoLancamentoLiquidacaoParcial (4) has no status entry.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao
                {
                    Codigo    = "0",
                    Operadora = "020",
                    Descricao = "Previsão           "
                },
                new StatusDoCreditoCartao
                {
                    Codigo    = "1",
                    Operadora = "020",
                    Descricao = "Liquidação Normal  "                    
                },
                new StatusDoCreditoCartao
                {
                    Codigo    = "2",
                    Operadora = "020",
                    Descricao = "Liquidação Antecipada "                    
                }
            };
        }

        /// <summary>
        /// The value is the same text that RetornoBellunoV1 compares against columns 28 to 57 of
        /// the A0 header.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                {"020", "BELLUNO MEIOS DE PAGAMENTO"}
            };
        }
    }
}
