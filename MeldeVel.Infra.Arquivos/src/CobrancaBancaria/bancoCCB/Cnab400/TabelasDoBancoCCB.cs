/*
 * Supplies the lookup tables a CNAB 400 cobrança layout reads for one bank: return-file occurrence
 * codes with their descriptions and boleto status, rejection motives nested under two of those
 * occurrences, document species names and their short siglas, and the instruction codes a remessa
 * can carry. Every method builds and returns a new collection on each call, and no field or state
 * is shared between calls. Keys and codes are two-digit, zero-padded strings, not numbers. The
 * species and sigla dictionaries use the same seven keys, so a code resolved in one also resolves
 * in the other. Many descriptions keep trailing spaces and some hold tab characters.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400;

/// <summary>
/// Overrides the table members of TabelasDoBanco with this bank's values, so callers that work
/// through the base type get these codes without knowing the bank. The class has no fields or
/// constructor logic; every answer comes from the literals inside each method body, so changing a
/// code or description means editing the matching initializer below. Because each method returns a
/// new collection, a caller that adds, removes or edits entries changes only its own copy, and the
/// next call again sees the full table as written here.
/// </summary>
public class TabelasDoBancoCCB : TabelasDoBanco
{
    /// <summary>
    /// Returns twenty occurrences, each with a code, a description and a status stored as an int
    /// through the To&lt;int&gt;() extension on StatusDeBoletoEnum. The status mapping is: 02, 04,
    /// 05, 12, 13, 14, 17 and 99 give Confirmado; 03, 16, 18 and 31 give Rejeitado; 06, 07 and 08
    /// give Baixado; 09 and 10 give Cancelado; 11 gives NaoAlterar; 15 gives BaixaEmCartorio; 19
    /// gives BaixaNoCartao. For example, a return line with occurrence "07" resolves to Baixado.
    /// Only 03 and 31 set Motivos, and every motive in both lists carries Rejeitado.
    /// </summary>
    public override List<OcorrenciaBancaria> OcorrenciaBancarias()
    {
        // Entries are listed in ascending code order, from "02" through "19", then "31" and "99".
        // No code appears twice at this level, so a search by code finds at most one occurrence.
        // Descriptions are kept exactly as typed, including runs of trailing spaces. Entries 16,
        // 17, 18 and 19 also hold an embedded tab before their padding, so a consumer that prints
        // or compares descriptions should trim them first. Example: occurrence "03" with motive
        // "15" yields "ENTRADA REJEITADA  " and then "TITULO DUPLICADO" followed by spaces, both
        // with status Rejeitado.
        return new List<OcorrenciaBancaria>()
        {
            new OcorrenciaBancaria()
            {
                // Codes here are text with a leading zero, so "02" and the integer 2 are different
                // keys. A caller that parses or pads the code from a fixed-width return field must
                // produce the same two-character form to match. The entries under "03" follow the
                // same two-character convention for their motive codes. Editing one of these
                // strings changes which return records are recognised, because the code is the
                // only identifier an entry carries; descriptions and status values ride along with
                // it and can be changed without affecting lookup.
                Codigo = "02",
                Descricao = "ENTRADA CONFIRMADA",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "ENTRADA REJEITADA  ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "REGISTRO FORA DA SEQUENCIA                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "VENCIMENTO INVÁLIDO                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "VENCTO NAO PERMITIDO                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "11", Descricao = "DATA EMISSAO INVALIDA                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "OCORRENCIA NAO CAD.                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "CEP INVÁLIDO                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "14", Descricao = "AG. COB. NAO PERMITIDA                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "TITULO DUPLICADO                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "16", Descricao = "ERRO  CNPJ/CPF                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "17", Descricao = "ERRO DIG.N.NUMERO                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "18", Descricao = "TITULO VENCIDO                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "19", Descricao = "ERRO CNPJ/CPF SACADOR AVALISTA                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "25", Descricao = "RESTRICAO SERASA                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "CLIENTE NAO AUTORIZADO P/TRANSM.               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "27", Descricao = "N. NUMERO DUPL.NO MOV.                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "28", Descricao = "CNPJ SACADO IGUAL AO CEDENTE                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "32", Descricao = "CNPJ SACADO IGUAL CEDENTE                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "33", Descricao = "NOME DO SACADO INVÁLIDO                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "34", Descricao = "ENDERECO DO SACADO INVALIDO                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "35", Descricao = "PRACA DO SACADO INVALIDA                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "36", Descricao = "INSTRUCAO DE PROTESTO INVALIDA                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "41", Descricao = "DIVERGENCIA DIAS DE PROTESTO                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "42", Descricao = "VALOR INVÁLIDO                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "47", Descricao = "CEP NAO ATENDIDO                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "48", Descricao = "COBRANÇA ESPECIAL:DADOS INCONSIST.             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "49", Descricao = "COBRANÇA ESPECIAL:ERRO INF.PARCELA             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "51", Descricao = "JA EXISTE BORDERO DIGITADO AG.                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "52", Descricao = "DATA DA MULTA E OBRIGATORIA                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "53", Descricao = "DATA DA MULTA INVALIDA                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "54", Descricao = "VLR / PERCENT MULTA OBRIGATORIO                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "55", Descricao = "TIPO DE MULTA INVÁLIDO                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "56", Descricao = "BANCO NAO ACEITA MULTA                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "60", Descricao = "CARNE REJEITADO                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "61", Descricao = "INDICADOR PGAMENTO PARCIAL INVÁLIDO            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "62", Descricao = "QUANTIDADE PAC. PARCIAL                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "63", Descricao = "COBRANÇA CARNÊ: DADOS INCONSISTENTES           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "64", Descricao = "COBRANÇA CARNÊ: ERRO INFORMAÇÃO DE PARCELA     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "67", Descricao = "VALOR DO ABATIMENTO MAIOR QUE O VALOR DE FACE  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "71", Descricao = "CNPJ SACADOR AVALISTA IGUAL AO SACADO          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "72", Descricao = "NOME / CNPJ INVÁLIDO SAC AVALISTA              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "73", Descricao = "SAC AVALISTA COLIG AO SACADO                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "75", Descricao = "SACADOR AVALISTA BLOQUEADO                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "76", Descricao = "VALOR MINIMO E VALOR MAXIMO INVÁLIDO           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "80", Descricao = "HOMOLOGACAO                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "83", Descricao = "DATA LIMITE PAG.EH OBRIGATORIA                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "84", Descricao = "QUANTIDADE DE PARCELAS OBRIGATORIO             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "85", Descricao = "VALOR MINIMO OBRIGATORIO                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "86", Descricao = "DATA DO SEGUNDO VENCIMENTO INVÁLIDA            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "87", Descricao = "DATA DO TERCEIRO VENCIMENTO INVÁLIDA           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "88", Descricao = "VALOR SEG.DESCONTO INVÁLIDO                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "89", Descricao = "VALOR TER. DESCONTO INVÁLIDO                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "90", Descricao = "DATA LIMITE PAGAMENTO INVALIDA                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "91", Descricao = "DATA DO PRIMEIRO VENCIMENTO INVÁLIDA           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "92", Descricao = "VALOR DESCONTO INVALIDO                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "93", Descricao = "INDICADOR VALOR DIVERGÊNTE E OBRIGATORIO       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "96", Descricao = "TRANSF.PARA COBRANCA CC2                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "97", Descricao = "ACEITO PELO USUARIO                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "98", Descricao = "ACEITO POR INDICE DE REJEICAO                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo { Codigo = "99", Descricao = "REJEITADO PELO BANCO                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() }
                }
            },
            new OcorrenciaBancaria
            {
                Codigo = "04",
                Descricao = "TRANSFERÊNCIA DE CARTEIRA – ENTRADA                                 ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "05",
                Descricao = "TRANSFERÊNCIA DE CARTEIRA – BAIXA                                   ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "LIQUIDAÇÃO NORMAL                                                   ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "07",
                Descricao = "LIQUIDAÇÃO POR CONTA                                                ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "08",
                Descricao = "LIQUIDAÇÃO POR SALDO                                                ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = "BAIXADO AUTOMATICAMENTE                                             ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "BAIXADO CONFORME INSTRUÇÕES                                         ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "11",
                Descricao = "EM SER (POSIÇÃO EM ABERTO)                                          ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = "ABATIMENTO CONCEDIDO                                                ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = "ABATIMENTO CANCELADO                                                ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "VENCIMENTO ALTERADO                                                 ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "LIQUIDAÇÃO EM CARTÓRIO                                              ",
                StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "16",
                Descricao = "DEVOLUÇÃO DO CARTÓRIO\t                                             ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "17",
                Descricao = "CONFIRMA ENVIO P/ CARTÓRIO\t                                         ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "18",
                Descricao = "TÍTULO NÃO PROCESSADO\t                                             ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = "BAIXA POR CRÉDITO MANUAL \t                                         ",
                StatusTitulo = StatusDeBoletoEnum.BaixaNoCartao.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "31",
                Descricao = "INSTRUÇÃO REJEITADA   ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Motive codes under occurrence 31 are written with a space before and
                        // after the digits, so " 01 " is four characters long. The motives under
                        // 03 use bare two-character codes such as "04". A code taken from a return
                        // record therefore needs its surrounding spaces handled before it is
                        // compared with this list. The descriptions here also begin with a space
                        // and end in long padding. Codes run from " 01 " to " 58 " with no gaps,
                        // then " 67 " and " 72 ". Motives " 41 " and " 47 " carry the same
                        // description text.
                        Codigo = " 01 ",
                        Descricao = " TÍTULO ESTÁ EM CARTÓRIO.                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 02 ",
                        Descricao = " PRAZO LIMITE PARA SUSTAR PROTESTO EXPIROU.                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 03 ",
                        Descricao = " ESSA INSTRUÇÃO JÁ FOI SOLICITADA.                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 04 ",
                        Descricao = " TÍTULO JÁ POSSUI BAIXA SOLICITADA.                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 05 ",
                        Descricao = " DATA DE DESCONTO NÃO PERMITIDA PARA O VENCIMENTO.                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 06 ",
                        Descricao = " INSTRUÇÃO NÃO PERMITIDA PARA TÍTULO VENCIDO.                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 07 ",
                        Descricao = " TÍTULO NÃO ESTÁ CONFIRMADO EM CARTÓRIO.                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 08 ",
                        Descricao = " DATA DESCONTO NÃO PODE SER MAIOR QUE A DATA DE VENCIMENTO.                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 09 ",
                        Descricao = " VALOR INFORMADO NÃO PODE SER MAIOR OU IGUAL AO VALOR DO TÍTULO.                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 10 ",
                        Descricao = " A DATA INFORMADA NÃO PODE SER MENOR QUE A DATA DE VENCIMENTO.                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 11 ",
                        Descricao = " INSTRUÇÃO NÃO PERMITIDA PARA ESSE TIPO DE CARTEIRA.                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 12 ",
                        Descricao = " INSTRUÇÃO NÃO PERMITIDA PARA TÍTULO A VENCER.                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 13 ",
                        Descricao = " A DATA INFORMADA NÃO PODE SER MENOR QUE A DATA ATUAL.                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 14 ",
                        Descricao = " PERMITIDO APENAS ZERAR OU MAIOR QUE REGISTRADO.                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 15 ",
                        Descricao = " TÍTULO POSSUÍ PRAZO AUTOMÁTICO PARA PROTESTO.                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 16 ",
                        Descricao = " TÍTULO NÃO POSSUÍ INSTRUÇÃO DE CARTÓRIO.                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 17 ",
                        Descricao = " A DATA DA MULTA DEVE SER MAIOR QUE A DATA DE VENCIMENTO.                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 18 ",
                        Descricao = " NÃO PERMITIDO ALTERAR DA CARTEIRA CC PARA TD.                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 19 ",
                        Descricao = " TÍTULO JÁ ESTÁ CONFIRMADO EM CARTÓRIO.                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 20 ",
                        Descricao = " NÃO PERMITIDO EMITIR SEGUNDA VIA PARA TÍTULO DDA.                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 21 ",
                        Descricao = " NÃO É PERMITIDO COMANDAR INSTRUÇÃO EM FINAIS DE SEMANA, OU FERIADO NACIONAL.            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 22 ",
                        Descricao = " INSTRUÇÃO NÃO PERMITIDA PARA TÍTULO DDA.                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 23 ",
                        Descricao = " A UF INFORMADA NÃO ATENDE AO CEP DO TÍTULO.                                             ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 24 ",
                        Descricao = " O CEP INFORMADO NÃO É ATENDIDO PELO CCB.                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 25 ",
                        Descricao = " O CEP INFORMADO NÃO ATENDE A UF DO TÍTULO.                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 26 ",
                        Descricao = " NENHUM ARGUMENTO FOI INFORMADO!                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 27 ",
                        Descricao = " CONSULTAR SUA AGÊNCIA DE RELACIONAMENTO!                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 28 ",
                        Descricao = " PERMITIDO PARA TÍTULO VENCIDO A MAIS DE TRÊS DIAS.                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 29 ",
                        Descricao = " TÍTULO JÁ PERTENCE A CARTEIRA SELECIONADA.                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 30 ",
                        Descricao = " TÍTULO JÁ ESTÁ NA CS, UTILIZE O COMANDO ESPECIFICO PARA ZERAR PRAZO CARTÓRIO.           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 31 ",
                        Descricao = " INSTRUCAO AGUARDANDO APROVAÇÃO.                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 32 ",
                        Descricao = " DADOS DO TÍTULO NÃO FORAM ENCONTRADOS NA COBRANÇA.                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 33 ",
                        Descricao = " VALOR MÍNIMO NÃO PODE SER MAIOR QUE VALOR MÁXIMO.                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 34 ",
                        Descricao = " VALOR MÍNIMO NÃO PODE SER MAIOR QUE VALOR DO TÍTULO.                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 35 ",
                        Descricao = " VALOR MÍNIMO NÃO PODE IGUAL A ZERO.                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 36 ",
                        Descricao = " VALOR MÁXIMO NÃO PODE SER MENOR QUE VALOR MINIMO.                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 37 ",
                        Descricao = " VALOR MÁXIMO NÃO PODE SER MAIOR QUE VALOR DO TÍTULO.                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 38 ",
                        Descricao = " DATA INVÁLIDA.                                                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 39 ",
                        Descricao = " DATA LIMITE ULTRAPASSA PRAZO PERMITIDO.                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 40 ",
                        Descricao = " PARÂMETRO INVÁLIDO.                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 41 ",
                        Descricao = " A SOMA DOS DESCONTOS É SUPERIOR AO VALOR DO TÍTULO.                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 42 ",
                        Descricao = " VALOR DO PRIMEIRO DESCONTO NÃO PODE SER MAIOR QUE VALOR DO TÍTULO.                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 43 ",
                        Descricao = " VALOR DO SEGUNDO DESCONTO NÃO PODE SER MAIOR QUE VALOR DO TÍTULO.                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 44 ",
                        Descricao = " VALOR DO TERCEIRO DESCONTO NÃO PODE SER MAIOR QUE VALOR DO TÍTULO.                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 45 ",
                        Descricao = " NENHUMA DATA DE DESCONTO PODERÁ SER MENOR QUE A DATA ATUAL.                             ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 46 ",
                        Descricao = " NENHUMA DATA DE DESCONTO PODERÁ SUPERIOR A DATA DE VENCIMENTO.                          ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 47 ",
                        Descricao = " A SOMA DOS DESCONTOS É SUPERIOR AO VALOR DO TÍTULO.                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 48 ",
                        Descricao = " A DATA DO PRIMEIRO DESCONTO DEVE SER MENOR QUE AS DATAS DO SEGUNDO E TERCEIRO DESCONTO. ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 49 ",
                        Descricao = " A DATA DO SEGUNDO DESCONTO DEVE ESTAR ENTRE AS DATAS DO PRIMERO E TERCEIRO DESCONTO.    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 50 ",
                        Descricao = " A DATA DO TERCEIRO DESCONTO DEVE SER MAIOR QUE AS DATAS DO PRIMEIRO E SEGUNDO DESCONTO. ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 51 ",
                        Descricao = " AS DATAS DOS DESCONTOS NÃO FORAM INFORMADAS.                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 52 ",
                        Descricao = " NÃO FORAM INFORMADOS OS DADOS DO PRIMEIRO DESCONTO.                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 53 ",
                        Descricao = " DATA DE DESCONTO NÃO PREENCHIDA PARA O VALOR INFORMADO.                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 54 ",
                        Descricao = " VALOR DE DESCONTO NÃO PREENCHIDO PARA A DATA INFORMADA.                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 55 ",
                        Descricao = " CCB BRASIL NÃO ATENDE AO CEP E UF INFORMADOS.                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 56 ",
                        Descricao = " INSTRUCAO EM APROVAÇÃO.                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 57 ",
                        Descricao = " INSTRUCAO AGUARDANDO LIBERAÇÃO DA AGÊNCIA.                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 58 ",
                        Descricao = " SUSTAÇÃO ENVIADA PARA SISTEMA DE CÁRTORIO.                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 67 ",
                        Descricao = " VALOR DO ABATIMENTO MAIOR QUE O VALOR DE FACE                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = " 72 ",
                        Descricao = " DATA LIMITE PARA PAGAMENTO NÃO PODE SER MENOR QUE DATA DE VENCIMENTO                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    }
                }
            },
            new OcorrenciaBancaria
            {
                Codigo = "99",
                Descricao = "INSTRUÇÃO ACEITA   ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            }
        };
    }

    /// <summary>
    /// Maps document species codes to their full names. Seven species are defined: 01, 02, 06, 07,
    /// 24, 32 and 92. A caller that reads a code missing from this set through the Dictionary
    /// indexer gets a KeyNotFoundException. TryGetValue or ContainsKey can be used to check for a
    /// code first without throwing.
    /// </summary>
    public override Dictionary<string, string> ObterEspeciesDeDocumentos()
    {
        // The values for "24" and "32" end with a trailing space, so comparing the names directly
        // with untrimmed strings gives a different result for those two codes than for the other
        // five. The collection initializer calls Add for each pair, which throws on a repeated key
        // at construction time. The seven keys here are all distinct, so building the dictionary
        // succeeds. Example: "07" returns "DUPLICATA MERCANTIL".
        return new Dictionary<string, string>
        {
            { "01", "DUPLICATA" },
            { "02", "NOTA PROMISSORIA" },
            { "06", "NOTA PROMISSORIA RURAL" },
            { "07", "DUPLICATA MERCANTIL" },
            { "24", "CARTÃO DE CREDITO " },
            { "32", "DUPLICATA RURAL " },
            { "92", "MENSALIDADE" }
        };
    }

    /// <summary>
    /// Gives the two-letter abbreviation for each species code, using exactly the keys of
    /// ObterEspeciesDeDocumentos. Code "01" therefore maps both to "DUPLICATA" there and to "DP"
    /// here. Keeping the two key sets in step matters, because a code added to only one method
    /// fails when a caller looks it up in the other with the indexer.
    /// </summary>
    public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
    {
        // Every sigla is exactly two uppercase letters with no padding, unlike some of the full
        // names. Example: species "92" yields "MS" here and "MENSALIDADE" in
        // ObterEspeciesDeDocumentos. A species "24" yields "CT" here, while its full name carries
        // a trailing space.
        return new Dictionary<string, string>
        {
            { "01", "DP" },
            { "02", "NP" },
            { "06", "NR" },
            { "07", "DM" },
            { "24", "CT" },
            { "32", "DR" },
            { "92", "MS" }
        };
    }

    /// <summary>
    /// Lists the instruction codes that can go in a remessa record, mapped to their descriptions.
    /// Twenty codes are defined, from "01" for a new entry through "49" for changing protest days;
    /// numbers such as 03, 07 and 10 to 17 have no entry. Looking up an undefined code with the
    /// indexer throws KeyNotFoundException. Several instruction codes share numbers with return
    /// occurrence codes in OcorrenciaBancarias, but the two tables are independent and describe
    /// different things.
    /// </summary>
    public override Dictionary<string, string> ObterAcoesDaRemessa()
    {
        // Descriptions are padded with trailing spaces to a wide column, and the entries for "01"
        // and "02" also hold a tab character. Trimming before display or comparison gives the bare
        // text, for example "REMESSA ( ENTRADA )" for "01". Keys are distinct, so the
        // initializer's Add calls do not throw. Example: instruction "06" resolves to "PRORROGAR
        // VENCIMENTO" followed by padding.
        return new Dictionary<string, string>
        {
            { "01", "REMESSA ( ENTRADA ) \t                                           " },
            { "02", "SOLICITAR BAIXAR DE TÍTULO  \t                                   " },
            { "04", "CONCEDER ABATIMENTO \t                                           " },
            { "05", "CANCELAR ABATIMENTO                                              " },
            { "06", "PRORROGAR VENCIMENTO                                             " },
            { "08", "ALTERAR SEU NUMERO                                               " },
            { "09", "ENVIAR PARA CARTÓRIO                                             " },
            { "18", "SUSTAÇÃO DE PROTESTO E SOLICITAÇÃO DE BAIXA                      " },
            { "19", "SUSTAÇÃO DE PROTESTO                                             " },
            { "20", "EMITIR SEGUNDA VIA DE BOLETO                                     " },
            { "25", "ALTERAR MENSAGEM                                                 " },
            { "26", "INCLUIR/ALTERAR DADOS DE MULTA                                   " },
            { "27", "ALTERAR DADOS SACADOR AVALISTA                                   " },
            { "31", "ALTERAR DADOS DO SACADO                                          " },
            { "40", "ALTERAR AUTORIZAÇÃO PARA PAGTO DIFERENTE DO VALOR FACE           " },
            { "41", "ALTERAR DATA LIMITE PARA PAGAMENTO                               " },
            { "42", "CONCEDER DESCONTOS                                               " },
            { "43", "CANCELAR DESCONTOS                                               " },
            { "44", "ALTERAR VENCIMENTO E VALOR PARA CARTÃO DE CRÉDITO                " },
            { "49", "ALTERAR DIAS DE PROTESTO                                         " }
        };
    }
}
