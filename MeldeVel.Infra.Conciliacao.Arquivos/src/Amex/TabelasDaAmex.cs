/*
 * Supplies the fixed lookup tables for the card operator coded 006: brand, product, capture types,
 * adjustment reasons and types, the pairing of reasons to types, transaction types, credit
 * statuses and the operator name. Each override builds and returns a new list or dictionary on
 * every call, so a caller can change what it receives without affecting later calls. Every entry
 * carries Operadora 006, which is also the only key of ObterOperadoras. Codes such as 001 also
 * appear in other operators' tables, so a lookup needs both Codigo and Operadora to find the right
 * row.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Amex
{
    public class TabelasDaAmex : TabelasOperadoraCartao
    {
        /// <summary>
        /// One brand only; its code is the three-digit string 001, so a lookup with 1 would not
        /// match it.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao
                {
                    Codigo = "001",
                    Operadora = "006",
                    Descricao = "American Express"
                }
            };
        }

        /// <summary>
        /// One product, with the same code and description as the single brand.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao
                {
                    Codigo = "001",
                    Operadora = "006",
                    Descricao = "American Express"
                }
            };
        }

        /// <summary>
        /// Capture codes form two groups, 01 to 04 and 11 to 18, plus 99 for legacy entries.
        /// Descriptions are padded with trailing spaces to different widths and are returned
        /// untrimmed, so comparing against them needs Trim.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao
                {
                    Codigo    = "01",
                    Operadora = "006",
                    Descricao = "Rede AE - Manual          "               
                },
                new TipoCapturaCartao
                {
                    Codigo    = "02",
                    Operadora = "006",
                    Descricao = "Rede AE - EDI             "                    
                },

                new TipoCapturaCartao
                {
                    Codigo    = "03",
                    Operadora = "006",
                    Descricao = "Rede AE - BSP             "                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "04",
                    Operadora = "006",
                    Descricao = "Rede AE - TEF             "                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "11",
                    Operadora = "006",
                    Descricao = "Ralnodex - POS               "                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "12",
                    Operadora = "006",
                    Descricao = "Ralnodex - TEF               "                    
                },                
                new TipoCapturaCartao
                {
                    Codigo    = "13",
                    Operadora = "006",
                    Descricao = "Ralnodex - Autorização Manual"                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "14",
                    Operadora = "006",
                    Descricao = "Ralnodex - URA               "                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "15",
                    Operadora = "006",
                    Descricao = "Ralnodex - EDI               "                    
                },                
                new TipoCapturaCartao
                {
                    Codigo    = "16",
                    Operadora = "006",
                    Descricao = "Ralnodex - GDS               "                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "17",
                    Operadora = "006",
                    Descricao = "Ralnodex - E-Commerce        "                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "18",
                    Operadora = "006",
                    Descricao = "Ralnodex - Mobile            "                    
                },
                new TipoCapturaCartao
                {
                    Codigo    = "99",
                    Operadora = "006",
                    Descricao = "LEGADO                    "                    
                }
            };
        }

        /// <summary>
        /// A single catch-all reason 00; the pairing table below is where it gets tied to an
        /// adjustment type.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao
                {
                Codigo    = "00",
                Operadora = "006",
                Descricao = "Outros"                        
                }                
            };
        }

        /// <summary>
        /// Codes are not contiguous: only 00, 01 and 09 exist, so 02 through 08 have no entry here.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao
                {
                    Codigo    = "00",
                    Operadora = "006",
                    Descricao = "Cancelamento"
                },
                new TipoAjusteCartao
                {
                    Codigo    = "01",
                    Operadora = "006",
                    Descricao = "Chargeback"
                },
                new TipoAjusteCartao
                {
                    Codigo    = "09",
                    Operadora = "006",
                    Descricao = "Outros Motivos"
                }
            };        
        }

        /// <summary>
        /// Ties reason 00 to type 09, the other-reasons adjustment type, rather than to
        /// cancellation 00 or chargeback 01.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao
                {
                    MotivoAjuste    = "00",
                    Operadora = "006",
                    TipoAjuste = "09"                        
                }
            };
        }

        /// <summary>
        /// Single-digit codes 0, 3 and 4; codes 1 and 2 are absent, so a lookup with either finds
        /// nothing here.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao
                {
                    Codigo    = "0",
                    Operadora = "006",
                    Descricao = "À Vista"                        
                },
                new TipoTransacaoCartao
                {
                    Codigo    = "3",
                    Operadora = "006",
                    Descricao = "Parcelado Emissor"                        
                },
                new TipoTransacaoCartao
                {
                    Codigo    = "4",
                    Operadora = "006",
                    Descricao = "Parcelado Lojista"
                }
            };
        }

        /// <summary>
        /// Status codes are letters, unlike the numeric codes in the other tables, and are matched
        /// as the exact string.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao
                {
                    Codigo    = "F",
                    Operadora = "006",
                    Descricao = "Agendado"
                },
                new StatusDoCreditoCartao
                {
                    Codigo    = "P",
                    Operadora = "006",
                    Descricao = "Liquidado"                    
                }
            };
        }

        /// <summary>
        /// A collection initializer calls Add for each pair, so a second entry with key 006 would
        /// throw ArgumentException when this method runs.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                {"006", "American Express"}
            };
        }
    }
}
