/*
 * Builds a fixed, in-memory table of card capture types, each entry pairing a code, a padded
 * description and an operadora key. The class is a partial subclass of TabelasOperadoraCartao and
 * supplies this table by overriding the base method. The method takes no input and reads no shared
 * state, so every call returns the same 86 entries in the same order. Callers tell entries apart
 * by the pair of Operadora and Codigo, because the same code appears under several operadoras with
 * different meanings.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag
{
    public partial class TabelasDaBraspag : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns a newly allocated list on each call, so a caller that adds, removes or edits
        /// entries does not change what the next caller gets. Entries are grouped by Operadora in
        /// the order 1, 2, 3, 5, 6, 7, 8, 9, 10, with codes ascending inside each group. No entry
        /// uses Operadora "4". Within a group each Codigo appears once, so a first-match search on
        /// both fields finds at most one entry. A search on Codigo alone returns whichever
        /// operadora comes first in the list.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // Codes are not contiguous within a group, so a code that is absent yields no match
            // rather than a default. Operadora "1" has no 5 or 10, Operadora "2" jumps from 6 to
            // 9, and Operadora "3" jumps from 4 to 11. Only groups 5 through 10 start at "0".
            // Groups 6 through 10 repeat the same nine descriptions for codes 0 to 8. Both keys
            // are strings, so "01" does not match "1" unless the caller normalizes the value
            // first.
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao
                {
                    // Descriptions carry trailing whitespace of varying width, so an exact string
                    // comparison against unpadded text fails. For example, Operadora "1" with
                    // Codigo "1" gives "POS" followed by spaces. The Operadora "1" entry for code
                    // 11 also contains tab characters before its trailing spaces. Trimming
                    // whitespace from both ends gives the plain label in each case. The same code
                    // also resolves differently by group: Codigo "1" is POS under Operadora "1",
                    // Manual under "2", "Rede AE – Manual" under "3", POS under "5" and N/A under
                    // "6" to "10".
                    Codigo = "1",
                    Descricao = "POS                 ",
                    Operadora = "1"
                },
                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "PDV/TEF             ",
                    Operadora = "1"
                },
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "E-Commerce          ",
                    Operadora = "1"
                },
                new TipoCapturaCartao
                {
                    Codigo = "4",
                    Descricao = "EDI 5 ADP/BSP       ",
                    Operadora = "1"
                },
                
                
                new TipoCapturaCartao
                {
                    Codigo = "6",
                    Descricao = "Manual              ",
                    Operadora = "1"
                },
                new TipoCapturaCartao
                {
                    Codigo = "7",
                    Descricao = "URA/CVA             ",
                    Operadora = "1"
                },
                new TipoCapturaCartao
                {
                    Codigo = "8",
                    Descricao = "Mobile              ",
                    Operadora = "1"
                },
                new TipoCapturaCartao
                {
                    Codigo = "9",
                    Descricao = "Outros /Moedeiro Eletrônico          ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "11",
                    Descricao = "Ralnodex – POS \t\t\t\t\t\t  ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "12",
                    Descricao = "Ralnodex – TEF                         ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "13",
                    Descricao = "Ralnodex – Autorização Manual          ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "14",
                    Descricao = "Ralnodex – URA                         ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "15",
                    Descricao = "Ralnodex – EDI                         ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "16",
                    Descricao = "Ralnodex – GDS                         ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "17",
                    Descricao = "Ralnodex – E-commerce                  ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "18",
                    Descricao = "Ralnodex – Mobile                      ",
                    Operadora = "1"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "99",
                    Descricao = "Legado – Versão Anterior do Extrato ",
                    Operadora = "1"
                },
                
                
                new TipoCapturaCartao
                {
                    Codigo = "1",
                    Descricao = "Manual          ",
                    Operadora = "2"
                },
                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "POS             ",
                    Operadora = "2"
                },
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "PDV             ",
                    Operadora = "2"
                },
                new TipoCapturaCartao
                {
                    Codigo = "4",
                    Descricao = "TO              ",
                    Operadora = "2"
                },
                new TipoCapturaCartao
                {
                    Codigo = "5",
                    Descricao = "Internet        ",
                    Operadora = "2"
                },
                new TipoCapturaCartao
                {
                    Codigo = "6",
                    Descricao = "Leitor de Trilha",
                    Operadora = "2"
                },
                new TipoCapturaCartao
                {
                    Codigo = "9",
                    Descricao = "Outros          ",
                    Operadora = "2"
                },
                
                
                new TipoCapturaCartao
                {
                    Codigo = "1",
                    Descricao = "Rede AE – Manual          ",
                    Operadora = "3"
                },
                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "Rede AE – EDI             ",
                    Operadora = "3"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "Rede AE – BSP             ",
                    Operadora = "3"
                },
                new TipoCapturaCartao
                {
                    Codigo = "4",
                    Descricao = "Rede AE – TEF             ",
                    Operadora = "3"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "11",
                    Descricao = "Ralnodex – POS               ",
                    Operadora = "3"
                },
                new TipoCapturaCartao
                {
                    Codigo = "12",
                    Descricao = "Ralnodex – TEF               ",
                    Operadora = "3"
                },
                new TipoCapturaCartao
                {
                    Codigo = "13",
                    Descricao = "Ralnodex – Autorização Manual",
                    Operadora = "3"
                },
                new TipoCapturaCartao
                {
                    Codigo = "14",
                    Descricao = "Ralnodex – URA               ",
                    Operadora = "3"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "15",
                    Descricao = "Ralnodex – EDI               ",
                    Operadora = "3"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "16",
                    Descricao = "Ralnodex – GDS               ",
                    Operadora = "3"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "17",
                    Descricao = "Ralnodex – E-Commerce        ",
                    Operadora = "3"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "18",
                    Descricao = "Ralnodex – Mobile            ",
                    Operadora = "3"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "99",
                    Descricao = "Legado                    ",
                    Operadora = "3"
                },

                new TipoCapturaCartao
                {
                    Codigo = "0",
                    Descricao = "TEF     ",
                    Operadora = "5"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "1",
                    Descricao = "POS     ",
                    Operadora = "5"
                },
                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "Manual  ",
                    Operadora = "5"
                },
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "Internet",
                    Operadora = "5"
                },


                new TipoCapturaCartao
                {
                    Codigo = "0",
                    Descricao = "N/D       ",
                    Operadora = "6"
                },

                new TipoCapturaCartao
                {
                    Codigo = "1",
                    Descricao = "N/A       ",
                    Operadora = "6"
                },

                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "POS       ",
                    Operadora = "6"
                },
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "PDV/TEF   ",
                    Operadora = "6"
                },
                new TipoCapturaCartao
                {
                    Codigo = "4",
                    Descricao = "E-Commerce",
                    Operadora = "6"
                },
                new TipoCapturaCartao
                {
                    Codigo = "5",
                    Descricao = "EDI       ",
                    Operadora = "6"
                },

                new TipoCapturaCartao
                {
                    Codigo = "6",
                    Descricao = "Manual    ",
                    Operadora = "6"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "7",
                    Descricao = "Mobile    ",
                    Operadora = "6"
                },
                
                
                new TipoCapturaCartao
                {
                    Codigo = "8",
                    Descricao = "Outros    ",
                    Operadora = "6"
                },


                new TipoCapturaCartao
                {
                    Codigo = "0",
                    Descricao = "N/D       ",
                    Operadora = "7"
                },

                new TipoCapturaCartao
                {
                    Codigo = "1",
                    Descricao = "N/A       ",
                    Operadora = "7"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "POS       ",
                    Operadora = "7"
                },
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "PDV/TEF   ",
                    Operadora = "7"
                },
                new TipoCapturaCartao
                {
                    Codigo = "4",
                    Descricao = "E-Commerce",
                    Operadora = "7"
                },
                new TipoCapturaCartao
                {
                    Codigo = "5",
                    Descricao = "EDI       ",
                    Operadora = "7"
                },

                new TipoCapturaCartao
                {
                    Codigo = "6",
                    Descricao = "Manual    ",
                    Operadora = "7"
                },

                new TipoCapturaCartao
                {
                    Codigo = "7",
                    Descricao = "Mobile    ",
                    Operadora = "7"
                },

                
                new TipoCapturaCartao
                {
                    Codigo = "8",
                    Descricao = "Outros    ",
                    Operadora = "7"
                },


                new TipoCapturaCartao
                {
                    Codigo = "0",
                    Descricao = "N/D       ",
                    Operadora = "8"
                },
                new TipoCapturaCartao
                {
                    Codigo = "1",
                    Descricao = "N/A       ",
                    Operadora = "8"
                },
                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "POS       ",
                    Operadora = "8"
                },
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "PDV/TEF   ",
                    Operadora = "8"
                },
                new TipoCapturaCartao
                {
                    Codigo = "4",
                    Descricao = "E-Commerce",
                    Operadora = "8"
                },
                
                new TipoCapturaCartao
                {
                    Codigo = "5",
                    Descricao = "EDI       ",
                    Operadora = "8"
                },
                new TipoCapturaCartao
                {
                    Codigo = "6",
                    Descricao = "Manual    ",
                    Operadora = "8"
                },
                new TipoCapturaCartao
                {
                    Codigo = "7",
                    Descricao = "Mobile    ",
                    Operadora = "8"
                },
                new TipoCapturaCartao
                {
                    Codigo = "8",
                    Descricao = "Outros    ",
                    Operadora = "8"
                },


                new TipoCapturaCartao
                {
                    Codigo = "0",
                    Descricao = "N/D       ",
                    Operadora = "9"
                },
                new TipoCapturaCartao
                {
                    Codigo = "1",
                    Descricao = "N/A       ",
                    Operadora = "9"
                },
                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "POS       ",
                    Operadora = "9"
                },
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "PDV/TEF   ",
                    Operadora = "9"
                },
                new TipoCapturaCartao
                {
                    Codigo = "4",
                    Descricao = "E-Commerce",
                    Operadora = "9"
                },
                new TipoCapturaCartao
                {
                    Codigo = "5",
                    Descricao = "EDI       ",
                    Operadora = "9"
                },
                new TipoCapturaCartao
                {
                    Codigo = "6",
                    Descricao = "Manual    ",
                    Operadora = "9"
                },
                new TipoCapturaCartao
                {
                    Codigo = "7",
                    Descricao = "Mobile    ",
                    Operadora = "9"
                },
                new TipoCapturaCartao
                {
                    Codigo = "8",
                    Descricao = "Outros    ",
                    Operadora = "9"
                },


                new TipoCapturaCartao
                {
                    Codigo = "0",
                    Descricao = "N/D       ",
                    Operadora = "10"
                },
                new TipoCapturaCartao
                {
                    Codigo = "1",
                    Descricao = "N/A       ",
                    Operadora = "10"
                },
                new TipoCapturaCartao
                {
                    Codigo = "2",
                    Descricao = "POS       ",
                    Operadora = "10"
                },
                new TipoCapturaCartao
                {
                    Codigo = "3",
                    Descricao = "PDV/TEF   ",
                    Operadora = "10"
                },
                new TipoCapturaCartao
                {
                    Codigo = "4",
                    Descricao = "E-Commerce",
                    Operadora = "10"
                },
                new TipoCapturaCartao
                {
                    Codigo = "5",
                    Descricao = "EDI       ",
                    Operadora = "10"
                },
                new TipoCapturaCartao
                {
                    Codigo = "6",
                    Descricao = "Manual    ",
                    Operadora = "10"
                },
                new TipoCapturaCartao
                {
                    Codigo = "7",
                    Descricao = "Mobile    ",
                    Operadora = "10"
                },
                new TipoCapturaCartao
                {
                    Codigo = "8",
                    Descricao = "Outros    ",
                    Operadora = "10"
                },
            };
        }
    }
}
