/*
 * Holds the lookup tables that TabelasDoBancoKobold supplies in place of the base TabelasDoBanco
 * versions. The largest table maps two-digit occurrence codes to a title status, stored as an int.
 * Three of those occurrences also carry a list of four-digit reason codes (motivos), each with its
 * own description and status. Three small dictionaries hold document species, their abbreviations
 * and remittance actions. No field or shared state exists: every method builds and returns new
 * collections on each call, so the methods can be called in any order and any number of times.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold
{
    /// <summary>
    /// Holds no fields and adds no behaviour beyond the four overrides, each of which returns
    /// literal data. Replacing a table means editing the matching override. Whatever in
    /// TabelasDoBanco calls these methods keeps working, provided the returned shapes stay the
    /// same: a List of OcorrenciaBancaria, or a Dictionary&lt;string, string&gt;.
    /// </summary>
    public class TabelasDoBancoKobold : TabelasDoBanco
    {
        /// <summary>
        /// Builds the full occurrence table from scratch on every call, with no caching. A caller
        /// that adds, removes or edits entries, or edits a nested Motivos list, changes only its
        /// own copy; the next call returns the original data again. The list holds 26 occurrences.
        /// Each status comes from calling To&lt;int&gt;() on a StatusDeBoletoEnum member:
        /// Confirmado for 02, 12, 13, 14, 19, 20, 21, 23, 42 and 88; Baixado for 06, 17, 41, 66, 67
        /// and 68; Cancelado for 09 and 10; BaixaEmCartorio for 15; Rejeitado for 03, 27, 32, 33
        /// and 69; and NaoAlterar for 01 and 43.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Codes are strings, so matching is exact text: "06" and "6" are different keys, and
            // the leading zero must stay. Descricao values keep their trailing spaces, so any
            // comparison or display sees the padded text unless a caller trims it. Only 03, 27 and
            // 32 set Motivos; every other entry keeps whatever default OcorrenciaBancaria gives
            // that property. Each of the three Motivos lists holds the same 54 four-digit codes
            // and descriptions, built as separate instances, so a change to one copy must be
            // repeated in the other two to keep them aligned. Every motivo, including 0000, has
            // the Rejeitado status. Worked example: occurrence "27" with motivo "0008" gives the
            // occurrence status Rejeitado and the motivo text "Nosso número inválido", also
            // Rejeitado.
            var lista = new List<OcorrenciaBancaria>
            {
                // Remessa v
                new OcorrenciaBancaria { Codigo = "01", Descricao = "Pedido de Entrada                                            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                // Retorno v
                new OcorrenciaBancaria { Codigo = "02", Descricao = "Entrada Confirmada                                           ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "03", Descricao = "Entrada Rejeitada                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), 
                                         Motivos = 
                                            new List<OcorrenciaBancariaMotivo>
                                            {
                                                new OcorrenciaBancariaMotivo{ Codigo = "0000",  Descricao = "Instrução aprovada                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0002",  Descricao = "Código do registro de detalhe inválido                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0003",  Descricao = "Código de ocorrência inválido                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0004",  Descricao = "Código de ocorrência não permitida para esta carteira                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0005",  Descricao = "Código de ocorrência não numérico                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0007",  Descricao = "Código da Empresa Inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0008",  Descricao = "Nosso número inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0009",  Descricao = "Nosso número duplicado                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0010",  Descricao = "Carteira Inválida                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0016",  Descricao = "Data de vencimento inválida                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0021",  Descricao = "Espécie do título inválida                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0022",  Descricao = "Espécie do título não permitida para a carteira                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0024",  Descricao = "Data de emissão inválida                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0029",  Descricao = "Valor do desconto inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0031",  Descricao = "Concessão de desconto já existente                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0033",  Descricao = "Valor do abatimento inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0034",  Descricao = "Concessão de abatimento já existente                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0038",  Descricao = "Prazo para protesto inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0039",  Descricao = "Pedido de protesto não permitido para o título                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0040",  Descricao = "Título com ordem de protesto emitido                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0041",  Descricao = "Pedido de cancelamento/sustação para título sem instrução de protesto ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0060",  Descricao = "Movimento para título não cadastrado                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0101",  Descricao = "CGC ou CPF inválido *                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0102",  Descricao = "CEP Inválido *                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0103",  Descricao = "Número do título não inválido *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0104",  Descricao = "Valor do título não informado *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0105",  Descricao = "Data de emissão não informada *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0106",  Descricao = "Data de vencimento inválida *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0107",  Descricao = "Espécie do título inválida *                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0108",  Descricao = "Nosso número inválido *                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0109",  Descricao = "Código do registro de detalhe inválido                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0110",  Descricao = "Código de ocorrência inválido *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0111",  Descricao = "Sacado com título protestado *                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0112",  Descricao = "Sacado com cheque devolvido *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0113",  Descricao = "Sacado com limite de crédito ultrapassado *                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0114",  Descricao = "Título com prazo longo *                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0115",  Descricao = "Cedente com limite de crédito ultrapassado *                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0116",  Descricao = "Nome do sacado inválido *                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0150",  Descricao = "Título recusado na operação *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9001",  Descricao = "Nome do arquivo inválido *                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9002",  Descricao = "Identificação do registro header inválido *                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9003",  Descricao = "Código de serviço inválido *                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9004",  Descricao = "Tamanho do registro inválido *                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9005",  Descricao = "Código do Cliente no header inválido *                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9006",  Descricao = "Data da gravação inválida *                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9007",  Descricao = "Sequencial do registro header inválido *                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9008",  Descricao = "Código do cliente no registro detalhe inválido *                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9009",  Descricao = "Sequencial do registro detalhe inválido *                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9010",  Descricao = "Sequencial do registro trailler inválido *                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9011",  Descricao = "Registro inválido *                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9012",  Descricao = "Código de barras inválido *                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9013",  Descricao = "Título já existe com o código informado *                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9014",  Descricao = "Empregado Não Cadastrado *                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9015",  Descricao = "Nome do Empregado Não Confere *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() }
                                            } 
                         },
                new OcorrenciaBancaria { Codigo = "06", Descricao = "Liquidação Normal                                            ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria { Codigo = "09", Descricao = "Baixado / Protestado                                         ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "10", Descricao = "Baixado Conforme Instruções                                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "12", Descricao = "Abatimento Concedido                                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "13", Descricao = "Abatimento Cancelado                                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "14", Descricao = "Vencimento Alterado                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "15", Descricao = "Liquidação em Cartório                                       ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() },
                new OcorrenciaBancaria { Codigo = "17", Descricao = "Liquidação após Baixa ou Título não Registrado               ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria { Codigo = "19", Descricao = "Confirmação Recebimento de Instrução de Protesto             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "20", Descricao = "Confirmação Recebimento de Instrução de Sustação de Protesto ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "21", Descricao = "Transferência de Carteira                                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "23", Descricao = "Entrada de Título em Cartório                                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "27", Descricao = "Baixa Rejeitada                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                                            Motivos = 
                                            new List<OcorrenciaBancariaMotivo>
                                            {
                                                new OcorrenciaBancariaMotivo{ Codigo = "0000",  Descricao = "Instrução aprovada                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0002",  Descricao = "Código do registro de detalhe inválido                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0003",  Descricao = "Código de ocorrência inválido                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0004",  Descricao = "Código de ocorrência não permitida para esta carteira                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0005",  Descricao = "Código de ocorrência não numérico                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0007",  Descricao = "Código da Empresa Inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0008",  Descricao = "Nosso número inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0009",  Descricao = "Nosso número duplicado                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0010",  Descricao = "Carteira Inválida                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0016",  Descricao = "Data de vencimento inválida                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0021",  Descricao = "Espécie do título inválida                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0022",  Descricao = "Espécie do título não permitida para a carteira                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0024",  Descricao = "Data de emissão inválida                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0029",  Descricao = "Valor do desconto inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0031",  Descricao = "Concessão de desconto já existente                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0033",  Descricao = "Valor do abatimento inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0034",  Descricao = "Concessão de abatimento já existente                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0038",  Descricao = "Prazo para protesto inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0039",  Descricao = "Pedido de protesto não permitido para o título                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0040",  Descricao = "Título com ordem de protesto emitido                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0041",  Descricao = "Pedido de cancelamento/sustação para título sem instrução de protesto ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0060",  Descricao = "Movimento para título não cadastrado                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0101",  Descricao = "CGC ou CPF inválido *                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0102",  Descricao = "CEP Inválido *                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0103",  Descricao = "Número do título não inválido *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0104",  Descricao = "Valor do título não informado *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0105",  Descricao = "Data de emissão não informada *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0106",  Descricao = "Data de vencimento inválida *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0107",  Descricao = "Espécie do título inválida *                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0108",  Descricao = "Nosso número inválido *                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0109",  Descricao = "Código do registro de detalhe inválido                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0110",  Descricao = "Código de ocorrência inválido *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0111",  Descricao = "Sacado com título protestado *                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0112",  Descricao = "Sacado com cheque devolvido *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0113",  Descricao = "Sacado com limite de crédito ultrapassado *                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0114",  Descricao = "Título com prazo longo *                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0115",  Descricao = "Cedente com limite de crédito ultrapassado *                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0116",  Descricao = "Nome do sacado inválido *                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0150",  Descricao = "Título recusado na operação *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9001",  Descricao = "Nome do arquivo inválido *                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9002",  Descricao = "Identificação do registro header inválido *                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9003",  Descricao = "Código de serviço inválido *                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9004",  Descricao = "Tamanho do registro inválido *                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9005",  Descricao = "Código do Cliente no header inválido *                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9006",  Descricao = "Data da gravação inválida *                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9007",  Descricao = "Sequencial do registro header inválido *                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9008",  Descricao = "Código do cliente no registro detalhe inválido *                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9009",  Descricao = "Sequencial do registro detalhe inválido *                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9010",  Descricao = "Sequencial do registro trailler inválido *                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9011",  Descricao = "Registro inválido *                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9012",  Descricao = "Código de barras inválido *                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9013",  Descricao = "Título já existe com o código informado *                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9014",  Descricao = "Empregado Não Cadastrado *                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9015",  Descricao = "Nome do Empregado Não Confere *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() }
                                            }                          
                         },
                new OcorrenciaBancaria { Codigo = "32", Descricao = "Instrução Rejeitada                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), 
                                         Motivos = 
                                            new List<OcorrenciaBancariaMotivo>
                                            {
                                                new OcorrenciaBancariaMotivo{ Codigo = "0000",  Descricao = "Instrução aprovada                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0002",  Descricao = "Código do registro de detalhe inválido                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0003",  Descricao = "Código de ocorrência inválido                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0004",  Descricao = "Código de ocorrência não permitida para esta carteira                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0005",  Descricao = "Código de ocorrência não numérico                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0007",  Descricao = "Código da Empresa Inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0008",  Descricao = "Nosso número inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0009",  Descricao = "Nosso número duplicado                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0010",  Descricao = "Carteira Inválida                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0016",  Descricao = "Data de vencimento inválida                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0021",  Descricao = "Espécie do título inválida                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0022",  Descricao = "Espécie do título não permitida para a carteira                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0024",  Descricao = "Data de emissão inválida                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0029",  Descricao = "Valor do desconto inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0031",  Descricao = "Concessão de desconto já existente                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0033",  Descricao = "Valor do abatimento inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0034",  Descricao = "Concessão de abatimento já existente                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0038",  Descricao = "Prazo para protesto inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0039",  Descricao = "Pedido de protesto não permitido para o título                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0040",  Descricao = "Título com ordem de protesto emitido                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0041",  Descricao = "Pedido de cancelamento/sustação para título sem instrução de protesto ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0060",  Descricao = "Movimento para título não cadastrado                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0101",  Descricao = "CGC ou CPF inválido *                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0102",  Descricao = "CEP Inválido *                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0103",  Descricao = "Número do título não inválido *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0104",  Descricao = "Valor do título não informado *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0105",  Descricao = "Data de emissão não informada *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0106",  Descricao = "Data de vencimento inválida *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0107",  Descricao = "Espécie do título inválida *                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0108",  Descricao = "Nosso número inválido *                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0109",  Descricao = "Código do registro de detalhe inválido                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0110",  Descricao = "Código de ocorrência inválido *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0111",  Descricao = "Sacado com título protestado *                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0112",  Descricao = "Sacado com cheque devolvido *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0113",  Descricao = "Sacado com limite de crédito ultrapassado *                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0114",  Descricao = "Título com prazo longo *                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0115",  Descricao = "Cedente com limite de crédito ultrapassado *                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0116",  Descricao = "Nome do sacado inválido *                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "0150",  Descricao = "Título recusado na operação *                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9001",  Descricao = "Nome do arquivo inválido *                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9002",  Descricao = "Identificação do registro header inválido *                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9003",  Descricao = "Código de serviço inválido *                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9004",  Descricao = "Tamanho do registro inválido *                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9005",  Descricao = "Código do Cliente no header inválido *                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9006",  Descricao = "Data da gravação inválida *                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9007",  Descricao = "Sequencial do registro header inválido *                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9008",  Descricao = "Código do cliente no registro detalhe inválido *                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9009",  Descricao = "Sequencial do registro detalhe inválido *                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9010",  Descricao = "Sequencial do registro trailler inválido *                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9011",  Descricao = "Registro inválido *                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9012",  Descricao = "Código de barras inválido *                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9013",  Descricao = "Título já existe com o código informado *                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9014",  Descricao = "Empregado Não Cadastrado *                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                                new OcorrenciaBancariaMotivo{ Codigo = "9015",  Descricao = "Nome do Empregado Não Confere *                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() }
                                            }
                         },
                new OcorrenciaBancaria { Codigo = "33", Descricao = "Conta a pagar ACEITA                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "41", Descricao = "Liquidação Pós Baixa                                         ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria { Codigo = "42", Descricao = "Título Retirado do Cartório                                  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "43", Descricao = "Despesa de Cartório                                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "66", Descricao = "Liquidação Normal de Título Recomprado                       ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria { Codigo = "67", Descricao = "Liquidação de Título Recusado                                ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria { Codigo = "68", Descricao = "Liquidação de Título sem Tentativa de Entrada                ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria { Codigo = "69", Descricao = "Recusa de Título em Operação                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "88", Descricao = "Instrução de Cartório Confirmado                             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() }
            };
            // Returns the list in the order the entries are written, which is ascending by
            // occurrence code. Nothing here enforces unique codes. If a duplicate Codigo is added,
            // both entries stay in the list, and a first-match search by a caller would find only
            // the earlier one.
            return lista;
        }

        
        /// <summary>
        /// Maps a species key to its full name. Only "D" exists, mapping to "Duplicata Mercantil".
        /// The keys must stay the same as those in ObterSiglaEspeciesDeDocumentos, so that a key
        /// found in one table can also be looked up in the other.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
        	
            // Returns a new dictionary on each call, using the default string comparer, which is
            // case-sensitive, so "d" does not match "D". Reading a missing key through the indexer
            // throws KeyNotFoundException, while TryGetValue returns false instead. A duplicate
            // key added to this initializer would make Add throw ArgumentException each time the
            // method runs.
            return new Dictionary<string, string>()
            {
                { "D", "Duplicata Mercantil" },
            };
        }

        /// <summary>
        /// Maps each species key to the abbreviation used for it. Here "D" maps to itself, so the
        /// key and the abbreviation are the same text. A species added to ObterEspeciesDeDocumentos
        /// needs an entry here under the same key.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Follows the same rules as the species dictionary above: a new instance on every
            // call, a case-sensitive key, a throw from the indexer on a missing key, and a throw
            // at call time if the initializer repeats a key.
            return new Dictionary<string, string>()
            {
                { "D", "D" },
            };
        }

        /// <summary>
        /// Lists the remittance actions by code. The single action "01" matches occurrence "01" at
        /// the top of OcorrenciaBancarias, the remittance entry, whose status is NaoAlterar. A new
        /// action added here would likely need a matching occurrence code in that list.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The value "Remessa" keeps its trailing spaces as written, so comparisons against it,
            // or text built from it, include the padding unless it is trimmed. The key is the
            // two-digit string "01", so the leading zero is part of the match.
            return new Dictionary<string, string>()
            {
                { "01", "Remessa                                        " }
            };
        }
    }
}
