/*
 * Supplies fixed lookup tables for one card operator by overriding three methods of
 * TabelasOperadoraCartao: card brands, card products and capture types. Each method builds its
 * list from literals on every call, so the class keeps no state, the calls can come in any order,
 * and changing a returned list does not affect what later calls return. Every entry in all three
 * tables pairs a Codigo string with a Descricao and carries the same Operadora value, "009". Codes
 * are plain strings, so their exact text matters: brands use letter codes, products use two-digit
 * codes and capture types use one digit.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public partial class TabelasDaSafrapay : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns seven brands. Their codes are three or four letters long (MCRD, VISA, ELO, AMEX,
        /// HIPR, WLLT, PIX), and no Codigo repeats within the list.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // The list keeps the literal order shown, so a caller that reads by position sees
            // Mastercard at index 0 and PIX at index 6. A new brand needs the same Operadora value
            // as the others to stay part of this operator's table.
            return new List<BandeiraCartao>{
                new BandeiraCartao{
                    // The first five Descricao values carry trailing spaces that pad them to 11
                    // characters; for example, "Visa" plus seven spaces is 11. "Safrapay Digital"
                    // and "PIX" have no padding. The spaces are part of the stored string, so any
                    // exact comparison or fixed-width use of Descricao sees them.
                    Codigo = "MCRD",
                    Operadora = "009",
                    Descricao   = "Mastercard "
                },
                new BandeiraCartao{
                    Codigo = "VISA",
                    Operadora = "009",
                    Descricao   = "Visa       "
                },
                new BandeiraCartao{
                    Codigo = "ELO",
                    Operadora = "009",
                    Descricao   = "Elo        "
                },
                new BandeiraCartao{
                    Codigo = "AMEX",
                    Operadora = "009",
                    Descricao   = "Amex       "
                },
                new BandeiraCartao{
                    Codigo = "HIPR",
                    Operadora = "009",
                    Descricao   = "Hipercard  "
                },
                new BandeiraCartao{
                    Codigo = "WLLT",
                    Operadora = "009",
                    Descricao   = "Safrapay Digital"
                },
                   new BandeiraCartao{
                    Codigo = "PIX",
                    Operadora = "009",
                    Descricao   = "PIX"
                }

            };
        }

        /// <summary>
        /// Returns 48 products: codes "01" through "47" plus "00", whose Descricao is "Indef". All
        /// codes are two-digit, zero-padded strings. Under string comparison, "1" would not match
        /// "01", and neither would an int value of 1.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // The "00" entry sits between "45" and "46", so the list is not sorted by Codigo. Up
            // to code "45" the zero-based index is the code minus one; for example, "45" is at
            // index 44. After that the pattern breaks: index 45 holds "00", index 46 holds "46"
            // and index 47 holds "47". Callers that need order or a given code should look up or
            // sort by Codigo rather than by position.
            return new  List<ProdutoDoCartao>{
                new ProdutoDoCartao{
                    // Most Descricao values are four-character uppercase labels. The CPnn labels
                    // follow a numeric pattern. From "10" to "20", the label number is the code
                    // minus 8, so "10" gives CP02 and "20" gives CP12. Code "21" breaks the run
                    // with DBIN. From "22" to "45", the label number is the code minus 9, so "22"
                    // gives CP13 and "45" gives CP36. "46" and "47" return to non-numbered labels.
                    Codigo = "01",
                    Operadora = "009",
                    Descricao   = "CRAV"
                	},
                new ProdutoDoCartao{
                    Codigo = "02",
                    Operadora = "009",
                    Descricao   = "CSJ1"
                	},
                new ProdutoDoCartao{
                    Codigo = "03",
                    Operadora = "009",
                    Descricao   = "CSJ2"
                	},
                new ProdutoDoCartao{
                    Codigo = "04",
                    Operadora = "009",
                    Descricao   = "CPCJ"
                	},
                new ProdutoDoCartao{
                    Codigo = "05",
                    Operadora = "009",
                    Descricao   = "DBAV"
                	},                
                new ProdutoDoCartao{
                    Codigo = "06",
                    Operadora = "009",
                    Descricao   = "DBPF"
                	},                
                new ProdutoDoCartao{
                    Codigo = "07",
                    Operadora = "009",
                    Descricao   = "DEBT"
                	},                
                new ProdutoDoCartao{
                    Codigo = "08",
                    Operadora = "009",
                    Descricao   = "CRED"
                	},                
                new ProdutoDoCartao{
                    Codigo = "09",
                    Operadora = "009",
                    Descricao   = "CPSJ"
                	},                
                new ProdutoDoCartao{
                    Codigo = "10",
                    Operadora = "009",
                    Descricao   = "CP02"
                	},                
                new ProdutoDoCartao{
                    Codigo = "11",
                    Operadora = "009",
                    Descricao   = "CP03"
                	},                
                new ProdutoDoCartao{
                    Codigo = "12",
                    Operadora = "009",
                    Descricao   = "CP04"
                	},                
                new ProdutoDoCartao{
                    Codigo = "13",
                    Operadora = "009",
                    Descricao   = "CP05"
                	},                
                new ProdutoDoCartao{
                    Codigo = "14",
                    Operadora = "009",
                    Descricao   = "CP06"
                	},                
                new ProdutoDoCartao{
                    Codigo = "15",
                    Operadora = "009",
                    Descricao   = "CP07"
                	},                
                new ProdutoDoCartao{
                    Codigo = "16",
                    Operadora = "009",
                    Descricao   = "CP08"
                	},                
                new ProdutoDoCartao{
                    Codigo = "17",
                    Operadora = "009",
                    Descricao   = "CP09"
                	},                
                new ProdutoDoCartao{
                    Codigo = "18",
                    Operadora = "009",
                    Descricao   = "CP10"
                	},                
                new ProdutoDoCartao{
                    Codigo = "19",
                    Operadora = "009",
                    Descricao   = "CP11"
                	},                
                new ProdutoDoCartao{
                    Codigo = "20",
                    Operadora = "009",
                    Descricao   = "CP12"
                	},                
                new ProdutoDoCartao{
                    Codigo = "21",
                    Operadora = "009",
                    Descricao   = "DBIN"
                	},                
                new ProdutoDoCartao{
                    Codigo = "22",
                    Operadora = "009",
                    Descricao   = "CP13"
                	},                
                new ProdutoDoCartao{
                    Codigo = "23",
                    Operadora = "009",
                    Descricao   = "CP14"
                	},                
                new ProdutoDoCartao{
                    Codigo = "24",
                    Operadora = "009",
                    Descricao   = "CP15"
                	},                
                new ProdutoDoCartao{
                    Codigo = "25",
                    Operadora = "009",
                    Descricao   = "CP16"
                	},                
                new ProdutoDoCartao{
                    Codigo = "26",
                    Operadora = "009",
                    Descricao   = "CP17"
                	},                
                new ProdutoDoCartao{
                    Codigo = "27",
                    Operadora = "009",
                    Descricao   = "CP18"
                	},                
                new ProdutoDoCartao{
                    Codigo = "28",
                    Operadora = "009",
                    Descricao   = "CP19"
                	},                
                new ProdutoDoCartao{
                    Codigo = "29",
                    Operadora = "009",
                    Descricao   = "CP20"
                	},                
                new ProdutoDoCartao{
                    Codigo = "30",
                    Operadora = "009",
                    Descricao   = "CP21"
                	},                
                new ProdutoDoCartao{
                    Codigo = "31",
                    Operadora = "009",
                    Descricao   = "CP22"
                	},                
                new ProdutoDoCartao{
                    Codigo = "32",
                    Operadora = "009",
                    Descricao   = "CP23"
                	},                
                new ProdutoDoCartao{
                    Codigo = "33",
                    Operadora = "009",
                    Descricao   = "CP24"
                	},                
                new ProdutoDoCartao{
                    Codigo = "34",
                    Operadora = "009",
                    Descricao   = "CP25"
                	},                
                 new ProdutoDoCartao{
                    Codigo = "35",
                    Operadora = "009",
                    Descricao   = "CP26"
                	},
                 new ProdutoDoCartao{
                    Codigo = "36",
                    Operadora = "009",
                    Descricao   = "CP27"
                	},
                new ProdutoDoCartao{
                    Codigo = "37",
                    Operadora = "009",
                    Descricao   = "CP28"
                	},
                new ProdutoDoCartao{
                    Codigo = "38",
                    Operadora = "009",
                    Descricao   = "CP29"
                	},
                new ProdutoDoCartao{
                    Codigo = "39",
                    Operadora = "009",
                    Descricao   = "CP30"
                	},
                new ProdutoDoCartao{
                    Codigo = "40",
                    Operadora = "009",
                    Descricao   = "CP31"
                	},
                new ProdutoDoCartao{
                    Codigo = "41",
                    Operadora = "009",
                    Descricao   = "CP32"
                	},
                new ProdutoDoCartao{
                    Codigo = "42",
                    Operadora = "009",
                    Descricao   = "CP33"
                	},
                new ProdutoDoCartao{
                    Codigo = "43",
                    Operadora = "009",
                    Descricao   = "CP34"
                	},
                new ProdutoDoCartao{
                    Codigo = "44",
                    Operadora = "009",
                    Descricao   = "CP35"
                	},
                new ProdutoDoCartao{
                    Codigo = "45",
                    Operadora = "009",
                    Descricao   = "CP36"
                	},
                new ProdutoDoCartao{
                    Codigo = "00",
                    Operadora = "009",
                    Descricao   = "Indef"
                	},
                new ProdutoDoCartao{
                    Codigo = "46",
                    Operadora = "009",
                    Descricao   = "CRPP"
                	},
                new ProdutoDoCartao{
                    Codigo = "47",
                    Operadora = "009",
                    Descricao   = "DBPP"
                	}
            };
        }

        /// <summary>
        /// Returns nine capture types with codes "1" to "9" in ascending order, so here the
        /// zero-based index is the code minus one; for example, "5" (E-Commerce) is at index 4.
        /// Unlike the product codes, these are single digits without zero padding, so "01" would
        /// not match "1" under string comparison.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // "8" (Indefinido) and "9" (Outros) are separate entries, so a code that has no
            // specific type can land on either one, depending on which code the source value
            // carries.
            return new List<TipoCapturaCartao>{
                new TipoCapturaCartao{
                    // Descricao values here are stored without padding, unlike the first five
                    // brand descriptions. Code "7" uses "Móbile" with an accented character, so an
                    // exact comparison against an unaccented "Mobile" does not match.
                    Codigo = "1",
                    Operadora = "009",
                    Descricao   = "Manual"
                 },
                new TipoCapturaCartao{
                    Codigo = "2",
                    Operadora = "009",
                    Descricao   = "Pos" 
                 },
                new TipoCapturaCartao{
                    Codigo = "3",
                    Operadora = "009",
                    Descricao   = "TEF" 
                 },
                new TipoCapturaCartao{
                    Codigo = "4",
                    Operadora = "009",
                    Descricao   = "Trn Off"   
                 },
                new TipoCapturaCartao{
                    Codigo = "5",
                    Operadora = "009",
                    Descricao   = "E-Commerce"
                 },
                new TipoCapturaCartao{
                    Codigo = "6",
                    Operadora = "009",
                    Descricao   = "URA"       
                 },
                new TipoCapturaCartao{
                    Codigo = "7",
                    Operadora = "009",
                    Descricao   = "Móbile"    
                 },
                new TipoCapturaCartao{
                    Codigo = "8",
                    Operadora = "009",
                    Descricao   = "Indefinido"
                 },
                new TipoCapturaCartao{
                    Codigo = "9",
                    Operadora = "009",
                    Descricao   = "Outros"    
                 }
            };
        }
    }
}
