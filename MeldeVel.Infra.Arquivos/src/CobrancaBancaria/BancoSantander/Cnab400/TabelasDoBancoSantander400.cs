/*
 * Supplies the Santander CNAB 400 lookup tables that the shared TabelasDoBanco contract asks for.
 * The main table lists the bank's occurrence codes, each with the boleto status it maps to and an
 * optional list of reasons that carry their own status. Three smaller tables cover document
 * species, their abbreviations and the instruction codes a remittance can carry. Each method
 * builds a new collection from literals on every call, so nothing is shared between calls and the
 * methods can be called in any order. Codes are zero-padded strings: occurrence codes have two
 * digits and reason codes have three. Most descriptions keep trailing padding as typed.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400
{
    /// <summary>
    /// Concrete Santander CNAB 400 table set. The base type TabelasDoBanco is resolved through the
    /// using of the Caixa CNAB 400 namespace, so moving or renaming that type there changes what
    /// this class derives from. The class declares no fields; all of its data lives inside the
    /// overridden methods, and an instance carries no state of its own.
    /// </summary>
    public class TabelasDoBancoSantander400 : TabelasDoBanco
    {
        /// <summary>
        /// Builds the occurrence table with one Add per entry and returns it. The table holds 43
        /// occurrences: 01 to 17, 19 to 30, 32, 35 to 39, 51 to 53, 61 to 63, 93 and 94. Codes 18,
        /// 31, 33, 34 and 40 to 50 are not present, so a lookup for one of them finds nothing. No
        /// occurrence code appears twice, which matters if a caller builds a dictionary keyed by
        /// Codigo, because ToDictionary throws on a repeated key.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list is allocated on every call, so a caller may sort, filter or change it
            // without affecting later calls. The cost is that the whole table is rebuilt each time
            // the method runs, including every nested reason list.
            var retorno = new List<Bancos.Ocorrencias.OcorrenciaBancaria>();
            #region Ocorrencia anotada tanto em retorno quanto em remessa.
            // Occurrence 01 maps to Rejeitado and carries 24 reasons, all Rejeitado, in ascending
            // three-digit order. Codigo has to be compared as a padded string. An integer 1 read
            // from a file becomes "1" with ToString() and matches nothing, while ToString("D2")
            // gives "01", which matches this entry.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 01
            {
                Codigo = "01",
                Descricao = "Título não existe                                           ",
                StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Each reason's Descricao is padded with trailing spaces, and the next one
                        // is padded with tab characters instead. A caller that compares or
                        // displays these texts should trim them first: "CONTA COBRANCA NAO
                        // NUMERICA" followed by tabs is not equal to the same words followed by
                        // spaces, and both differ from the bare text.
                        Codigo = "004",
                        Descricao = "CONTA COBRANCA NAO NUMERICA\t\t\t\t\t\t\t",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "006",
                        Descricao = "CODIGO DA CARTEIRA INVALIDO                         ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "017",
                        Descricao = "CODIGO DA AGENCIA COBRADORA NAO NUMERICA            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "042",
                        Descricao = "CONTA COBRANCA INVALIDA                             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "091",
                        Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO PAGADOR INVALIDO        ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "092",
                        Descricao = "NOSSO NUMERO JA CADASTRADO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "095",
                        Descricao = "PERFIL NAO ACEITA VALOR TITULO ZERADO               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "110",
                        Descricao = "DATA PRIMEIRO DESCONTO INVALIDA                     ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "142",
                        Descricao = "NUM.AG.CEDENTE/DIG.NAO NUMERICO                     ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "143",
                        Descricao = "NUM. CONTA CEDENTE/DIG. NAO NUMERICO                ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "145",
                        Descricao = "TIPO DE DOCUMENTO INVALIDO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "371",
                        Descricao = "TITULO REJEITADO - OPERACAO DE DESCONTO             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "372",
                        Descricao = "TIT. REJEITADO - HORARIO LIMITE OP DESCONTO         ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "373",
                        Descricao = "QUANTIDADE PAGTOS POSSIVEIS INVÁLIDO                ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "378",
                        Descricao = "TIPO DE VALOR INVÁLIDO                              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "379",
                        Descricao = "VALOR MAXIMO INVALIDO                               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "380",
                        Descricao = "PERCENTUAL MAXIMO INVALIDO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "381",
                        Descricao = "VALOR MÍNIMO INVALIDO                               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "382",
                        Descricao = "PERCENTUAL MÍNIMO INVALIDO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "384",
                        Descricao = "VALOR NOMINAL INCOMPATIVEL COM O TIPO DE PAGAMENTO  ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "385",
                        Descricao = "VALOR NOMINAL INCOMPATIVEL COM ESPÉCIE              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "388",
                        Descricao = "TIPO DE PAGAMENTO NÃO NUMÉRICO                      ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "389",
                        Descricao = "TIPO DE PAGAMENTO INVÁLIDO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "390",
                        Descricao = "QUANTIDADE PAGTOS POSSIVEIS NÃO NUMÉRICO            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },


                }
            });
            // Occurrence 02 maps to Confirmado, while each of its 20 reasons maps to Rejeitado.
            // The resulting status therefore depends on whether a caller reads the occurrence's
            // status or the matched reason's status. Reasons 378 to 382 and 385 also appear under
            // 01; here 385 reads "COM A ESPÉCIE" where 01 has "COM ESPÉCIE".
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 02
            {
                Codigo = "02",
                Descricao = "Entrada confirmada                                          ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Reason codes are unique only within one occurrence. 019 is listed here
                        // and again under 62, and 059 is listed here and under 04 with different
                        // wording. A reason must therefore be looked up inside the Motivos of the
                        // occurrence already matched, not in a flattened list of all reasons, or
                        // the first hit may carry another occurrence's text.
                        Codigo = "010",
                        Descricao = "CODIGO PRIMEIRA INSTRUCAO NAO NUMERICA              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "011",
                        Descricao = "CODIGO SEGUNDA INSTRUCAO NAO NUMERICA               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "019",
                        Descricao = "NUMERO DO CEP NAO NUMERICO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "031",
                        Descricao = "INSTRUÇÃO RECUSADA PELO SISTEMA DE GARANTIAS        ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "038",
                        Descricao = "MOVIMENTO EXCLUIDO POR SOLICITACAO                  ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "059",
                        Descricao = "INSTRUÇÃO NAO PERMITIDA P/ TIPO DE CARTEIRA         ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "065",
                        Descricao = "PEDIDO SUSTACAO JA SOLICITADO                       ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "067",
                        Descricao = "CLIENTE NAO TRANSMITE REG. DE OCORRENCIA            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "077",
                        Descricao = "DESC. POR ANTEC. MAIOR/IGUAL VLR TITULO             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "125",
                        Descricao = "COMPLEMENTO DA INSTRUCAO NAO NUMERICO               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "374",
                        Descricao = "VALOR NOMINAL MAIOR QUE VALOR MÁXIMO                ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "375",
                        Descricao = "VALOR NOMINAL MENOR QUE VALOR MÍNIMO                ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "378",
                        Descricao = "TIPO DE VALOR INVÁLIDO                              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "379",
                        Descricao = "VALOR MAXIMO INVALIDO                               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "380",
                        Descricao = "PERCENTUAL MAXIMO INVALIDO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "381",
                        Descricao = "VALOR MÍNIMO INVALIDO                               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "382",
                        Descricao = "PERCENTUAL MÍNIMO INVALIDO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "383",
                        Descricao = "INSTRUÇÃO EXIGE REGISTRO TIPO 8                     ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "385",
                        Descricao = "VALOR NOMINAL INCOMPATIVEL COM A ESPÉCIE            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "391",
                        Descricao = "INSTRUÇÃO NÃO PERMITIDA P/ TÍTULO COM RESERVA       ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },


                }
            });
            // Occurrence 03 maps to Rejeitado and does not assign Motivos. That property keeps
            // whatever OcorrenciaBancaria initialises it to, so code that walks the reasons of
            // this entry gets no reason data from this table.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 03
            {
                Codigo = "03",
                Descricao = "Entrada rejeitada                                                          ",
                StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado
            });
            // Occurrence 04 maps to Confirmado, with six reasons that each map to Rejeitado.
            // Occurrence 05 below has the same status and four reasons.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 04
            {
                Codigo = "04",
                Descricao = "transferência de carteira/entrada                           ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // The reasons under 04 are 039, 040, 059, 069, 170 and 201. The 059 text
                        // here is the one that applies only when the parent occurrence is 04;
                        // under 02 the same code has different wording.
                        Codigo = "039",
                        Descricao = "PERFIL NAO ACEITA TITULO EM BCO CORRESP             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "040",
                        Descricao = "COBR RAPIDA NAO ACEITA-SE BCO CORRESP               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "059",
                        Descricao = "INSTRUCAO ACEITA SO P/ COBRANCA SIMPLES             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "069",
                        Descricao = "PRODUTO DIFERENTE DE COBRANCA SIMPLES               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "170",
                        Descricao = "FORMA DE CADASTRAMENTO 2 INV.P.CART.5               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "201",
                        Descricao = "ALT.DO CONTR.PARTICIPANTE INVALIDO                  ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // Occurrence 05 maps to Confirmado. Its four reasons, 070, 071, 072 and 088, are date
            // checks and each maps to Rejeitado.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 05
            {
                Codigo = "05",
                Descricao = "transferência de carteira/baixa                             ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Texts are stored as literal strings. Editing a character here changes
                        // what every consumer displays, and changes any comparison made against
                        // the exact text.
                        Codigo = "070",
                        Descricao = "DATA PRORROGACAO MENOR OUE DATA VENCTO              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "071",
                        Descricao = "DATA ANTECIPACAO MAIOR OUE DATA VENCTO              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "072",
                        Descricao = "DATA DOCUMENTO SUPERIOR A DATA INSTRUCAO            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "088",
                        Descricao = "DATA INSTRUCAO INVALIDA                             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // Occurrences 06, 07, 08 and 16 are the four entries that map to Baixado; 17 is the
            // only one that maps to BaixaEmCartorio. Occurrence 06 carries a single reason, 018.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 06
            {
                Codigo = "06",
                Descricao = "Liquidação StatusTitulo                                    ",
                StatusTitulo = (int)StatusDeBoletoEnum.Baixado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // The single reason under 06 maps to Rejeitado even though its parent maps
                        // to Baixado.
                        Codigo = "018",
                        Descricao = "VALOR DO IOF NAO NUMERICO                           ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }
                }
            });
            // Occurrence 07 maps to Baixado and carries two reasons, 026 and 041, each mapped to
            // Rejeitado.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 07
            {
                Codigo = "07",
                Descricao = "Liquidação por Conta                                        ",
                StatusTitulo = (int)StatusDeBoletoEnum.Baixado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // The reasons in this list are ordered by code and end without a trailing
                        // comma, which C# accepts either way in a collection initialiser.
                        Codigo = "026",
                        Descricao = "CODIGO BANCO COBRADOR INVALIDO                      ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "041",
                        Descricao = "AGENCIA COBRADORA NAO ENCONTRADA                    ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }
                }
            });
            // Occurrence 08 maps to Baixado and carries four consecutive reasons, 130 to 133, each
            // mapped to Rejeitado.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 08
            {
                Codigo = "08",
                Descricao = "Liquidação por Saldo                                        ",
                StatusTitulo = (int)StatusDeBoletoEnum.Baixado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // All four reasons under 08 concern the registration form field.
                        Codigo = "130",
                        Descricao = "FORMA DE CADASTRAMENTO NAO NUMERICA                 ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "131",
                        Descricao = "FORMA DE CADASTRAMENTO INVALIDA                     ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "132",
                        Descricao = "FORMA CADAST. 2 INVALIDA PARA CARTEIRA 3            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "133",
                        Descricao = "FORMA CADAST. 2 INVALIDA PARA CARTEIRA 4            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }
                }
            });
            // Occurrences 09 and 10 map to Cancelado, the same status used by 25 and 93. Each
            // carries two reasons.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 09
            {
                Codigo = "09",
                Descricao = "Baixa                                                      ",
                StatusTitulo = (int)StatusDeBoletoEnum.Cancelado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Reasons 136 and 137 under 09 both map to Rejeitado.
                        Codigo = "136",
                        Descricao = "CODIGO BCO NA COMPENSACAO NAO NUMERICO              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "137",
                        Descricao = "CODIGO BCO NA COMPENSACAO INVALIDO                  ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }
                }
            });
            // Occurrence 10 maps to Cancelado, like 09, and carries reasons 140 and 141.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 10
            {
                Codigo = "10",
                Descricao = "Título Baixado Conforme Instrução                           ",
                StatusTitulo = (int)StatusDeBoletoEnum.Cancelado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Both reasons under 10 map to Rejeitado.
                        Codigo = "140",
                        Descricao = "COD. SEQ.DO REG. DETALHE INVALIDO                   ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "141",
                        Descricao = "NUM. SEQ. REG. DO LOTE NAO NUMERICO                 ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }
                }
            });
            // Occurrence 11 maps to Rejeitado and carries three reasons: 138, 139 and 164.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 11
            {
                Codigo = "11",
                Descricao = "Títulos em carteira  ( em ser)                              ",
                StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // The codes are not consecutive, 138 and 139 and then 164, so no range
                        // check can stand in for a lookup in the list.
                        Codigo = "138",
                        Descricao = "NUM. LOTE REMESSA(DETALHE) NAO NUMERICO             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "139",
                        Descricao = "TIPO DE REGISTRO INVALIDO                           ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "164",
                        Descricao = "NUMERO DO PLANO NAO NUMERICO                        ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }
                }
            });
            // Occurrence 12 maps to Confirmado and has a single reason, 202, which maps to
            // Rejeitado.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 12
            {
                Codigo = "12",
                Descricao = "Confirmação recebimento instrução de abatimento             ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // This is the only reason under 12.
                        Codigo = "202",
                        Descricao = "ALT. DO SEU NUMERO INVALIDA                         ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }
                }
            });
            // Occurrences 13 through 24, except 16 and 17, map to Confirmado and assign no
            // reasons. Code 18 is not in the table, so a return record carrying it finds no entry
            // here.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 13
            {
                Codigo = "13",
                Descricao = "Confirmação recebimento instrução de cancelamento abatimento",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
            });
            // Only the code, text and status are set here; Motivos keeps OcorrenciaBancaria's own
            // initial value.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 14
            {
                Codigo = "14",
                Descricao = "Confirmação recebimento instrução alteração de vencimento   ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // Occurrence 15 maps to Confirmado, the same status as 19 through 24.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 15
            {
                Codigo = "15",
                Descricao = "Confirmação de Protesto                                     ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // Occurrence 16 maps to Baixado without reasons, the fourth entry with that status
            // after 06, 07 and 08.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 16
            {
                Codigo = "16",
                Descricao = "Título Baixado/Liquidado                                    ",
                StatusTitulo = (int)StatusDeBoletoEnum.Baixado
            });
            // Occurrence 17 is the only one in the table mapped to BaixaEmCartorio.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 17
            {
                Codigo = "17",
                Descricao = "Liquidado em Cartório                                      ",
                StatusTitulo = (int)StatusDeBoletoEnum.BaixaEmCartorio
            });
            // The entry for 19 follows 17 directly because no entry is created for 18.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 19
            {
                Codigo = "19",
                Descricao = "Confirmação recebimento instrução de  protesto              ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // Occurrence 20 maps to Confirmado and assigns no reasons.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 20
            {
                Codigo = "20",
                Descricao = "Confirmação recebimento instrução de sustação/Não Protestar ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // Occurrences 21 and 22 both map to Confirmado, so a record sending a slip to the
            // registry office and one withdrawing it leave the same status.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 21
            {
                Codigo = "21",
                Descricao = "Título Enviado a Cartório                                   ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // Like 21, occurrence 22 assigns no reasons.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 22
            {
                Codigo = "22",
                Descricao = "Título Retirado do Cartório                                 ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // Occurrences 23 and 24 also map to Confirmado without reasons.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 23
            {
                Codigo = "23",
                Descricao = "Remessa a cartorio ( aponte em cartorio)                    ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // This is the last entry of the run of Confirmado codes from 19 to 24.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 24
            {
                Codigo = "24",
                Descricao = "Retirada de cartorio e manutenção em carteira               ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // Protested and written off is mapped to Cancelado, like the other write-offs.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 25
            {
                Codigo = "25",
                Descricao = "Protestado e baixado ( baixa por ter sido protestado)       ",
                StatusTitulo = (int)StatusDeBoletoEnum.Cancelado
            });
            // Occurrence 26 maps to Rejeitado and carries reasons 022 and 134. The trailing comma
            // after the last reason is allowed by the initialiser syntax and adds no element.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 26
            {
                Codigo = "26",
                Descricao = "Instrução rejeitada                                         ",
                StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Both reasons under 26 map to Rejeitado, the same status as their parent.
                        Codigo = "022",
                        Descricao = "CODIGO OCORRENCIA INVALIDO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "134",
                        Descricao = "CODIGO DO MOV. REMESSA NAO NUMERICO                 ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // Occurrence 27 maps to Confirmado. The blank line inside its initialiser has no
            // effect.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 27
            {
                Codigo = "27",
                Descricao = "Confirmação do pedido de alteração de outros dados          ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado

            });
            // Occurrence 28 maps to NaoAlterar, while its four reasons map to Rejeitado. A caller
            // that prefers the reason's status over the occurrence's status would change the slip
            // where the occurrence alone leaves it unchanged.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 28
            {
                Codigo = "28",
                Descricao = "Debito de tarifas / custas                                  ",
                StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // The four reasons under 28 are 001, 050, 051 and 099.
                        Codigo = "001",
                        Descricao = "NOSSO NUMERO NAO NUMERICO                           ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "050",
                        Descricao = "NUMERO DO TITULO IGUAL A ZERO                       ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "051",
                        Descricao = "TITULO NAO ENCONTRADO                               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "099",
                        Descricao = "REGISTRO DUPLICADO NO MOVIMENTO DIARIO              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }
                }

            });
            // Occurrence 29 maps to Confirmado and assigns no reasons.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 29
            {
                Codigo = "29",
                Descricao = "Ocorrências do Pagador                                      ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado
            });
            // Occurrence 30 maps to NaoAlterar. Seven occurrences have that status: 28, 30, 35,
            // 36, 37, 38 and 51.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 30
            {
                Codigo = "30",
                Descricao = "Alteração de dados rejeitada                                ",
                StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar
            });
            // Occurrence 32 maps to Rejeitado and assigns no reasons; codes 31, 33 and 34 are
            // absent from the table.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 32
            {
                Codigo = "32",
                Descricao = "Código de IOF inválido                                      ",
                StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado
            });
            // Occurrence 35 maps to NaoAlterar, and 51 carries equivalent wording with the same
            // status.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 35
            {
                Codigo = "35",
                Descricao = "Título DDA Reconhecido pelo Pagador                         ",
                StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar
            });
            // Occurrence 36 is the only entry whose reasons all map to NaoAlterar rather than
            // Rejeitado. For this code the occurrence and its reasons agree, so either choice of
            // status gives the same result.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 36
            {
                Codigo = "36",
                Descricao = "Título DDA Não Reconhecido pelo Pagador                     ",
                StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // The five reasons under 36 are 007, 060, 097, 129 and 144.
                        Codigo = "007",
                        Descricao = "ESPECIE DO DOCUMENTO INVALIDA                       ",
                        StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "060",
                        Descricao = "ESPECIE DOCUMENTO NAO PROTESTAVEL                   ",
                        StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "097",
                        Descricao = "ESPECIE DOCTO NAO PERMITE IOF ZERADO                ",
                        StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar,
                    },
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "129",
                        Descricao = "ESPEC DE DOCUMENTO NAO NUMERICA                     ",
                        StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "144",
                        Descricao = "TIPO DE DOCUMENTO NAO NUMERICO                      ",
                        StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar,
                    },


                }
            });
            // Occurrence 37 maps to NaoAlterar, while 53, with matching wording, maps to
            // Rejeitado. A caller must therefore key on Codigo rather than Descricao to get the
            // right status.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 37
            {
                Codigo = "37",
                Descricao = "Título DDA Recusado pela CIP                                ",
                StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar
            });
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 38
            {
                Codigo = "38",
                Descricao = "Não Protestar (antes de iniciar o ciclo de protesto         ",
                StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar
            });
            // Occurrence 39 maps to Rejeitado and carries three reasons about the issue date: 015,
            // 098 and 100.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 39
            {
                Codigo = "39",
                Descricao = "Espécie de Título Não Permite a Instrução                   ",
                StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // All three reasons under 39 map to Rejeitado.
                        Codigo = "015",
                        Descricao = "DATA EMISSAO NAO NUMERICA                           ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "098",
                        Descricao = "DATA EMISSAO INVALIDA                               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "100",
                        Descricao = "DATA EMISSAO MAIOR OUE A DATA VENCIMENTO            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // Occurrence 51 opens the block 51 to 53. It repeats the wording of 35 and has the
            // same NaoAlterar status.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 51         
            {
                Codigo = "51",
                Descricao = "Título DDA reconhecido pelo Pagador                         ",
                StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar
            });
            // Occurrence 52 maps to Rejeitado, whereas 36, with equivalent wording, maps to
            // NaoAlterar. Five reasons follow: 045 and 156 to 159.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 52         
            {
                Codigo = "52",
                Descricao = "Título DDA não reconhecido pelo Pagador                     ",
                StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Each reason under 52 maps to Rejeitado.
                        Codigo = "045",
                        Descricao = "QTD DE DIAS DE BAIXA NAO PREENCHIDO                 ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "156",
                        Descricao = "QTDE DIAS P.BAIXA/DEVOL. NAO NUMERICO               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "157",
                        Descricao = "QTDE DIAS BAIXA/DEV. INVALIDO P. COD. 1             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "158",
                        Descricao = "QTDE DIAS BAIXA/DEV. INVALIDO P.COD. 2              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "159",
                        Descricao = "OTDE DIAS BAIXA/DEV.INVALIDO P.COD. 3               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // Occurrence 53 maps to Rejeitado and carries reasons 008 and 009.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 53
            {
                Codigo = "53",
                Descricao = "Título DDA recusado pela CIP                                ",
                StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Both reasons under 53 map to Rejeitado.
                        Codigo = "008",
                        Descricao = "UNIDADE DE VALOR NAO NUMERICA                       ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "009",
                        Descricao = "UNIDADE DE VALOR INVALIDA                           ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // Occurrence 61 maps to Confirmado and carries one reason, 101.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 61
            {
                Codigo = "61",
                Descricao = "Confirmação de Alteração do Valor Nominal do Título         ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // This single reason maps to Rejeitado. The blank line after it does not
                        // add an element.
                        Codigo = "101",
                        Descricao = "NOME DO SACADO NAO INFORMADO                        ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    }

                }
            });
            // Occurrence 62 maps to Confirmado and carries five reasons. Several of them start on
            // the same source line as the closing brace of the previous one; that is only layout,
            // and the list still has five elements.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 62         
            {
                Codigo = "62",
                Descricao = "Confirmação de Alteração do Valor ou Percentual mínimo      ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Reason 019 here has the same text as 019 under 02. The others are 057,
                        // 063, 123 and 124.
                        Codigo = "019",
                        Descricao = "NUMERO DO CEP NAO NUMERICO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "057",
                        Descricao = "CEP DO SACADO INCORRETO                             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "063",
                        Descricao = "CEP NAO ENCONTRADO NA TABELA DE PRACAS              ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "123",
                        Descricao = "CEP DO SACADO NAO NUMERICO                          ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "124",
                        Descricao = "CEP SACADO NAO ENCONTRADO                           ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // Occurrence 63 maps to Confirmado and carries two reasons, 102 and 160.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 63         
            {
                Codigo = "63",
                Descricao = "Confirmação de Alteração do Valor ou Percentual máximo      ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Both reasons under 63 map to Rejeitado.
                        Codigo = "102",
                        Descricao = "ENDERECO DO SACADO NAO INFORMADO                    ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "160",
                        Descricao = "BAIRRO DO SACADO NAO INFORMADO                      ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // An operational write-off (93) maps to Cancelado; its cancellation (94) back to Confirmado.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 93         
            {
                Codigo = "93",
                Descricao = "Baixa Operacional Enviado pela CIP                          ",
                StatusTitulo = (int)StatusDeBoletoEnum.Cancelado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // The single reason under 93 maps to Rejeitado.
                        Codigo = "043",
                        Descricao = "NAO BAIXAR, COMPL. INFORMADO INVALIDO               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            // Cancelling an operational write-off puts the slip back to Confirmado.
            retorno.Add(new Bancos.Ocorrencias.OcorrenciaBancaria() //anotada 94         
            {
                Codigo = "94",
                Descricao = "Cancelamento da Baixa Operacional Enviado pela CIP          ",
                StatusTitulo = (int)StatusDeBoletoEnum.Confirmado,
                Motivos = new List<Bancos.Ocorrencias.OcorrenciaBancariaMotivo>
                {
                     new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        // Occurrence 94 carries seven reasons: 044, 054, 055, 061, 064, 066 and
                        // 096. Each maps to Rejeitado.
                        Codigo = "044",
                        Descricao = "NAO PROTESTAR, COMPL. INFORMADO INVALIDO            ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "054",
                        Descricao = "TITULO COM ORDEM DE PROTESTO JA EMITIDA             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "055",
                        Descricao = "OCOR. NAO ACATADA, TITULO JA PROTESTADO             ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "061",
                        Descricao = "CEDENTE SEM CARTA DE PROTESTO                       ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "064",
                        Descricao = "TIPO DE COBRANCA NAO PERMITE PROTESTO               ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "066",
                        Descricao = "SUSTACAO PROTESTO FORA DE PRAZO                     ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },    new Bancos.Ocorrencias.OcorrenciaBancariaMotivo()
                    {
                        Codigo = "096",
                        Descricao = "ESPECIE DOCTO NAO PERMITE PROTESTO                  ",
                        StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    },
                }
            });
            #endregion
            // The caller receives the only reference to this list. Since every call allocates a
            // new one, code that reads the table once per return record pays for a full rebuild
            // each time unless it keeps the result.
            return retorno;
        }


        /// <summary>
        /// Maps document species codes to their names, with eight entries: 01, 02, 03, 05, 06, 07,
        /// 08 and 19. Reading an absent code such as "10" through the indexer throws
        /// KeyNotFoundException, so lookups of codes taken from a file are better done with
        /// TryGetValue.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // A collection initialiser calls Add for each pair, so adding a second pair with an
            // existing key throws ArgumentException when the method runs, not at compile time.
            // Some names keep trailing spaces, for example "RECIBO" and "LETRA DE CÂMBIO", so trim
            // before display or comparison.
            return new Dictionary<string, string>
            {
                { "01" , "DUPLICATA MERCANTIL"},
                { "02" , "NOTA PROMISSÓRIA"},
                { "03" , "APÓLICE OU NOTA DE SEGURO"},
                { "05" , "RECIBO            "},
                { "06" , "DUPLICATA DE SERVIÇO"},
                { "07" , "LETRA DE CÂMBIO    "},
                { "08" , "BDP – BOLETO DE PROPOSTA"},
                { "19" , "BCC - BOLETO CARTÃO DE CRÉDITO"},
            };
        }

        /// <summary>
        /// Maps species codes to short abbreviations, with eight entries. Most values are two
        /// letters, while BDP and BCC have three, so a consumer writing into a fixed-width field
        /// has to allow for that length.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // The same rule applies here: each pair goes through Add, so a repeated key throws
            // ArgumentException at run time, and a new dictionary is returned on every call.
            return new Dictionary<string, string>
            {
                { "01" , "DM"},
                { "02" , "NP"},
                { "04" , "AP"},
                { "05" , "RC"},
                { "06" , "DS"},
                { "07" , "LC"},
                { "08" , "BDP"},
                { "19" , "BCC"},
            };
        }

        /// <summary>
        /// Maps remittance instruction codes to descriptions, with 20 entries. The asterisks inside
        /// some texts are part of the strings and appear wherever the text is displayed.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Lookups do not depend on the order the pairs are written. "18" sits between "09" and
            // "10" in the source, so code that lists the entries in numeric order should sort by
            // key itself. Most values carry trailing spaces.
            return new Dictionary<string, string>
            {
                { "01" , "Entrada de boleto                                                      "},
                { "02" , "Pedido de baixa                                                        "},
                { "04" , "Concessão de abatimento                                                "},
                { "05" , "Cancelamento de abatimento                                             "},
                { "06" , "Alteração de vencimento                                                "},
                { "07" , "Alteração da identificação do boleto na empresa (Controle Participante)"},
                { "08" , "Alteração seu número                                                   "},
                { "09" , "Pedido de Protesto                                                     "},
                { "18" , "Pedido de Sustação de Protesto                                         "},
                { "10" , "Concessão de Desconto                                                  "},
                { "11" , "Cancelamento de desconto                                               "},
                { "12" , "Transferência de Titularidade automática                               "},
                { "15" , "Transferência da carteira Simples para a carteira Cessão**             "},
                { "16" , "Baixa de Cessão por Descaracterização***                               "},
                { "17" , "Baixa de Cessão por Pagamento***                                       "},
                { "31" , "Alteração de outros dados*                                             "},
                { "47" , "Alteração do Valor Nominal do boleto                                   "},
                { "48" , "Alteração do Valor Mínimo ou Percentual Mínimo                         "},
                { "49" , "Alteração do Valor Máximo ou Percentual Máximo                         "},
                { "98" , "Não Protestar (Antes de iniciar o ciclo de protesto )                  "},
            };
        }
    }
}
