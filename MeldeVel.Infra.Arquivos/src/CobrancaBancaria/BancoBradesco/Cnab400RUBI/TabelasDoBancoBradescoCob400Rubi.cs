/*
 * Supplies the lookup tables used to read and write CNAB 400 collection files for this bank
 * layout. The tables are the return occurrences with their rejection reasons, the document species
 * with long names and abbreviations, and the instruction codes a remittance can carry. Each of the
 * four methods overrides a member of TabelasDoBanco and builds a fresh collection from literals on
 * every call, so nothing is cached in the instance or shared between callers. Codes are
 * zero-padded strings: two digits for occurrences, species and remittance actions, and four digits
 * for reasons. Each occurrence carries a StatusDeBoletoEnum value stored as an int. Three
 * rejection occurrences carry identical but separately built reason lists.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

/// <summary>
/// Declares no fields, so an instance holds no state. Every table is rebuilt on each call, which
/// means concurrent calls work on their own locals and never see each other's collections. Because
/// the methods are overrides, code holding a TabelasDoBanco reference gets these tables whenever
/// this subclass is the object behind it.
/// </summary>
public class TabelasDoBancoBradescoCob400Rubi : TabelasDoBanco
    {
        


        /// <summary>
        /// Builds the list of return-file occurrence codes, each with a description and a target
        /// status. Entries are appended in ascending code order: 01, 02, 03, 06, 09, 10, 12, 13,
        /// 14, 15, 17, 19, 20, 23, 27 and 32, which is 16 in all. A code that is not written here,
        /// such as 04 or 05, has no entry, so a caller searching by Codigo finds nothing for it. A
        /// List does not enforce unique codes; they are unique only because each code is written
        /// once below.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            
            
            // The list is created per call and handed to the caller. Adding, removing or
            // reordering entries in a returned list has no effect on later calls or on other
            // callers.
            List<OcorrenciaBancaria> LstOcorrenciaBancaria = new List<OcorrenciaBancaria>();
            // StatusTitulo stores the enum converted to int through the To<int>() extension. Any
            // code comparing statuses must therefore use the same integer form. Occurrence 01 is
            // paired with NaoAlterar. Only 01 and 17 have that status in this table.
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "01", Descricao = "Pedido de Entrada                                     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // Occurrence descriptions carry trailing spaces, and those spaces are part of the
            // stored string. An equality test against plain text such as "Entrada Confirmada"
            // fails unless the value is trimmed first. Occurrence 02 is paired with Confirmado, as
            // are 12, 13, 14, 19, 20 and 23.
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "02", Descricao = "Entrada Confirmada                                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            
            // One variable is reused for the three occurrences that carry reasons: 03, 27 and 32.
            // Each reuse assigns a new object, so an entry already appended keeps its own data and
            // its own reason list.
            OcorrenciaBancaria ocorrencia;
            // Occurrence 03 is paired with Rejeitado. Unlike 01 and 02, it gets a list of reason
            // codes that a caller can search to explain the rejection.
            ocorrencia = new OcorrenciaBancaria { Codigo = "03", Descricao = "Entrada Rejeitada                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() };
            // Motivos is given a new list before the first Add. This keeps the Add calls
            // independent of how OcorrenciaBancaria initialises the property. Removing this line
            // would make every Add below rely on that default.
            ocorrencia.Motivos = new List<OcorrenciaBancariaMotivo>();
            // Reason codes are four-character zero-padded strings, so the key to search for is
            // "0008", never "8". Every reason in this list, this one included, carries Rejeitado,
            // the same status as its parent occurrence. Resolving a reason therefore never yields
            // a status different from the occurrence itself.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0000", Descricao = "Instrução aprovada                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // Reasons 0002 through 0060 have descriptions about fields of the detail record:
            // occurrence code, company code, our number, wallet, dates, species, discount, rebate
            // and protest. Codes are unique within the list, but some texts repeat under other
            // codes, so matching must go by Codigo and not by Descricao.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0002", Descricao = "Código do registro de detalhe inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0003", Descricao = "Código de ocorrência inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0004", Descricao = "Código de ocorrência não permitida para esta carteira                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0005", Descricao = "Código de ocorrência não numérico                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0007", Descricao = "Código da Empresa Inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // 0008 and 0009 both concern the our-number field, one invalid and one duplicated.
            // 0108 later repeats the text of 0008 under a different code.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0008", Descricao = "Nosso número inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0009", Descricao = "Nosso número duplicado                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0010", Descricao = "Carteira Inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0016", Descricao = "Data de vencimento inválida                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0021", Descricao = "Espécie do título inválida                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0022", Descricao = "Espécie do título não permitida para a carteira                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0024", Descricao = "Data de emissão inválida                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0029", Descricao = "Valor do desconto inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0031", Descricao = "Concessão de desconto já existente                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0033", Descricao = "Valor do abatimento inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0034", Descricao = "Concessão de abatimento já existente                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // Reasons 0038 to 0041 have descriptions about protest instructions. Remittance
            // actions 09, 18 and 19 in ObterAcoesDaRemessa also deal with protest, but nothing in
            // this code links the two tables; any pairing exists only in their texts.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0038", Descricao = "Prazo para protesto inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0039", Descricao = "Pedido de protesto não permitido para o título                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0040", Descricao = "Título com ordem de protesto emitido                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0041", Descricao = "Pedido de cancelamento/sustação para título sem instrução de protesto      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0060", Descricao = "Movimento para título não cadastrado                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // Reasons 0101 to 0150 form a second block whose texts overlap the first. 0106 repeats
            // 0016, 0107 repeats 0021, 0108 repeats 0008, 0109 repeats 0002 and 0110 repeats 0003.
            // A report grouping rejections by description would merge these pairs, while grouping
            // by code keeps them apart.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0101", Descricao = "CGC ou CPF inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0102", Descricao = "CEP Inválido                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0103", Descricao = "Número do título não inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0104", Descricao = "Valor do título não informado                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0105", Descricao = "Data de emissão não informada                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0106", Descricao = "Data de vencimento inválida                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0107", Descricao = "Espécie do título inválida                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0108", Descricao = "Nosso número inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0109", Descricao = "Código do registro de detalhe inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0110", Descricao = "Código de ocorrência inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // 0111 to 0115 describe conditions of the payer, the beneficiary or the title's term
            // rather than a malformed field. The table gives them no separate status, so they
            // resolve exactly like format errors.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0111", Descricao = "Sacado com título protestado                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0112", Descricao = "Sacado com cheque devolvido                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0113", Descricao = "Sacado com limite de crédito ultrapassado                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0114", Descricao = "Título com prazo longo                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0115", Descricao = "Cedente com limite de crédito ultrapassado                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0116", Descricao = "Nome do sacado inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0150", Descricao = "Titulo recusado na operação                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // Most texts in the 9001–9013 block refer to the file as a whole: its name, the
            // header, the trailer and detail sequence numbers, and the record size. 9012 and 9013
            // concern the bar code and a title that already exists.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9001", Descricao = "Nome do arquivo inválido                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9002", Descricao = "Identificação do registro header inválido                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9003", Descricao = "Código de serviço inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9004", Descricao = "Tamanho do registro inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9005", Descricao = "Código do Cliente no header inválido                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9006", Descricao = "Data da gravação inválida                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9007", Descricao = "Sequencial do registro header inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9008", Descricao = "Código do cliente no registro detalhe inválido                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9009", Descricao = "Sequencial do registro detalhe inválido                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9010", Descricao = "Sequencial do registro trailler inválido                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9011", Descricao = "Registro inválido                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9012", Descricao = "Código de barras inválido                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // 9013 is the last reason, which leaves 52 in the list, ascending from 0000. Codes
            // between them, such as 0001, 0006 or 0011 to 0015, are not present, so looking one of
            // them up returns nothing.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9013", Descricao = "Título já existe com o código informado                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // The occurrence is appended only after its reasons are filled, so it is complete when
            // it enters the list. The list stores a reference to this object. Any change made
            // through ocorrencia before it is reassigned would therefore also show up in the
            // appended entry.
            LstOcorrenciaBancaria.Add(ocorrencia);
            
            
            // 06 is the only occurrence paired with Baixado. Settlement at the notary office, 15,
            // uses BaixaEmCartorio instead. A check for settled titles that tests Baixado alone
            // will not match 15.
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "06", Descricao = "Liquidação Normal                                     ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            // 09 and 10 are both paired with Cancelado. The two write-off variants therefore share
            // a status and differ only by code and description.
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "09", Descricao = "Baixado Automaticamente                              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "10", Descricao = "Baixado Conforme Instruções                         ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            // 12, 13 and 14 report a rebate granted, a rebate cancelled and a changed due date.
            // All three map to Confirmado, the same status as the entry confirmation 02. The
            // status value alone therefore does not reveal that a rebate or due date changed; only
            // the code does.
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "12", Descricao = "Abatimento Concedido                                  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "13", Descricao = "Abatimento Cancelado                                  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "14", Descricao = "Vencimento Alterado                                   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // 15 is the only occurrence paired with BaixaEmCartorio.
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "15", Descricao = "Liquidação em Cartório                                ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() });
            // 17 is described as settlement after write-off or for a title not registered. It is
            // paired with NaoAlterar, like 01, so this table does not map it to a settled status.
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "17", Descricao = "Liquidação após Baixa ou Título não registrado        ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // 19 and 20 confirm the receipt of protest and protest-stay instructions, and 23 the
            // title's entry at the notary office. All three are paired with Confirmado. The text
            // of 20 is the longest occurrence description and has no trailing padding.
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "19", Descricao = "Confirmação Recebimeto Instrução de Protesto          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "20", Descricao = "Confirmação Recebimento Instrução Sustação de Protesto", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            LstOcorrenciaBancaria.Add(new OcorrenciaBancaria { Codigo = "23", Descricao = "Entrada do Título em Cartório                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // 27 follows the same pattern as 03: a Rejeitado occurrence with its own reason list.
            // A new object is created here, so the 03 entry already appended is left untouched.
            ocorrencia = new OcorrenciaBancaria { Codigo = "27", Descricao = "Baixa Rejeitada                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() };
            // A new list, not the one built for 03. The three reason lists are independent, so
            // editing or sorting one at run time leaves the others as they were.
            ocorrencia.Motivos = new List<OcorrenciaBancariaMotivo>();
            // The 52 reasons below repeat the 03 list code for code and text for text, each with
            // Rejeitado. Any change to a reason's code, text or status has to be made in all three
            // lists to keep them aligned.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0000", Descricao = "Instrução aprovada                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0002", Descricao = "Código do registro de detalhe inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0003", Descricao = "Código de ocorrência inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0004", Descricao = "Código de ocorrência não permitida para esta carteira                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0005", Descricao = "Código de ocorrência não numérico                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0007", Descricao = "Código da Empresa Inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0008", Descricao = "Nosso número inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0009", Descricao = "Nosso número duplicado                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0010", Descricao = "Carteira Inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0016", Descricao = "Data de vencimento inválida                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0021", Descricao = "Espécie do título inválida                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0022", Descricao = "Espécie do título não permitida para a carteira                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0024", Descricao = "Data de emissão inválida                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0029", Descricao = "Valor do desconto inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0031", Descricao = "Concessão de desconto já existente                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0033", Descricao = "Valor do abatimento inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0034", Descricao = "Concessão de abatimento já existente                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0038", Descricao = "Prazo para protesto inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0039", Descricao = "Pedido de protesto não permitido para o título                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0040", Descricao = "Título com ordem de protesto emitido                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0041", Descricao = "Pedido de cancelamento/sustação para título sem instrução de protesto      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0060", Descricao = "Movimento para título não cadastrado                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0101", Descricao = "CGC ou CPF inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0102", Descricao = "CEP Inválido                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0103", Descricao = "Número do título não inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0104", Descricao = "Valor do título não informado                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0105", Descricao = "Data de emissão não informada                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0106", Descricao = "Data de vencimento inválida                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0107", Descricao = "Espécie do título inválida                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0108", Descricao = "Nosso número inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0109", Descricao = "Código do registro de detalhe inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0110", Descricao = "Código de ocorrência inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0111", Descricao = "Sacado com título protestado                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0112", Descricao = "Sacado com cheque devolvido                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0113", Descricao = "Sacado com limite de crédito ultrapassado                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0114", Descricao = "Título com prazo longo                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0115", Descricao = "Cedente com limite de crédito ultrapassado                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0116", Descricao = "Nome do sacado inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0150", Descricao = "Titulo recusado na operação                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9001", Descricao = "Nome do arquivo inválido                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9002", Descricao = "Identificação do registro header inválido                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9003", Descricao = "Código de serviço inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9004", Descricao = "Tamanho do registro inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9005", Descricao = "Código do Cliente no header inválido                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9006", Descricao = "Data da gravação inválida                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9007", Descricao = "Sequencial do registro header inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9008", Descricao = "Código do cliente no registro detalhe inválido                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9009", Descricao = "Sequencial do registro detalhe inválido                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9010", Descricao = "Sequencial do registro trailler inválido                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9011", Descricao = "Registro inválido                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9012", Descricao = "Código de barras inválido                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9013", Descricao = "Título já existe com o código informado                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // Appends the 27 entry. ocorrencia is reassigned on the next line, so the object just
            // appended is not altered by the block that follows.
            LstOcorrenciaBancaria.Add(ocorrencia);
            // 32 is the third and last occurrence with reasons, again paired with Rejeitado.
            ocorrencia = new OcorrenciaBancaria { Codigo = "32", Descricao = "Instrução Rejeitada                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() };
            // Again a fresh list, independent of the lists built for 03 and 27.
            ocorrencia.Motivos = new List<OcorrenciaBancariaMotivo>();
            // The same 52 reasons as for 03 and 27, in the same ascending code order. A caller
            // that relies on that order, for example to stop scanning early, can do so only while
            // all three copies keep it.
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0000", Descricao = "Instrução aprovada                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0002", Descricao = "Código do registro de detalhe inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0003", Descricao = "Código de ocorrência inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0004", Descricao = "Código de ocorrência não permitida para esta carteira                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0005", Descricao = "Código de ocorrência não numérico                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0007", Descricao = "Código da Empresa Inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0008", Descricao = "Nosso número inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0009", Descricao = "Nosso número duplicado                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0010", Descricao = "Carteira Inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0016", Descricao = "Data de vencimento inválida                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0021", Descricao = "Espécie do título inválida                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0022", Descricao = "Espécie do título não permitida para a carteira                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0024", Descricao = "Data de emissão inválida                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0029", Descricao = "Valor do desconto inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0031", Descricao = "Concessão de desconto já existente                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0033", Descricao = "Valor do abatimento inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0034", Descricao = "Concessão de abatimento já existente                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0038", Descricao = "Prazo para protesto inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0039", Descricao = "Pedido de protesto não permitido para o título                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0040", Descricao = "Título com ordem de protesto emitido                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0041", Descricao = "Pedido de cancelamento/sustação para título sem instrução de protesto      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0060", Descricao = "Movimento para título não cadastrado                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0101", Descricao = "CGC ou CPF inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0102", Descricao = "CEP Inválido                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0103", Descricao = "Número do título não inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0104", Descricao = "Valor do título não informado                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0105", Descricao = "Data de emissão não informada                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0106", Descricao = "Data de vencimento inválida                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0107", Descricao = "Espécie do título inválida                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0108", Descricao = "Nosso número inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0109", Descricao = "Código do registro de detalhe inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0110", Descricao = "Código de ocorrência inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0111", Descricao = "Sacado com título protestado                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0112", Descricao = "Sacado com cheque devolvido                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0113", Descricao = "Sacado com limite de crédito ultrapassado                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0114", Descricao = "Título com prazo longo                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0115", Descricao = "Cedente com limite de crédito ultrapassado                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0116", Descricao = "Nome do sacado inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "0150", Descricao = "Titulo recusado na operação                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9001", Descricao = "Nome do arquivo inválido                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9002", Descricao = "Identificação do registro header inválido                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9003", Descricao = "Código de serviço inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9004", Descricao = "Tamanho do registro inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9005", Descricao = "Código do Cliente no header inválido                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9006", Descricao = "Data da gravação inválida                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9007", Descricao = "Sequencial do registro header inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9008", Descricao = "Código do cliente no registro detalhe inválido                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9009", Descricao = "Sequencial do registro detalhe inválido                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9010", Descricao = "Sequencial do registro trailler inválido                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9011", Descricao = "Registro inválido                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9012", Descricao = "Código de barras inválido                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            ocorrencia.Motivos.Add(new OcorrenciaBancariaMotivo { Codigo = "9013", Descricao = "Título já existe com o código informado                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // Appends 32 as the final entry, which brings the list to 16 occurrences.
            LstOcorrenciaBancaria.Add(ocorrencia);

            // Returns the list to the caller; the class keeps no reference to it.
            return LstOcorrenciaBancaria;
        }

        /// <summary>
        /// Builds the table mapping document species codes to their long names, 11 entries from 01
        /// to 99. A new dictionary is created on every call, so callers may modify it freely. Keys
        /// use the default string comparer, which is ordinal and case-sensitive. "01" finds
        /// "Duplicata Mercantil", while "1" or " 1" finds nothing.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The collection initializer calls Add for each pair. A repeated key would throw
            // ArgumentException when the method runs, not when it compiles. The values are padded
            // with trailing spaces to 18 characters; "Cobrança Seriada" is 16 letters plus 2
            // spaces, for example. "Duplicata Mercantil" is the exception at 19 characters with no
            // padding, and the padding is included wherever the value is printed.
            return new Dictionary<string, string>()
            {
                { "01" , "Duplicata Mercantil"},
                { "02" , "Nota Promissória  "},
                { "03" , "Nota de Seguro    "},
                { "04" , "Cobrança Seriada  "},
                { "05" , "Recibo            "},
                { "10" , "Letras de Câmbio  "},
                { "11" , "Nota de Débito    "},
                { "12" , "Duplicata de Serv."},
                { "31" , "Cartão de Crédito "},
                { "32" , "Boleto de Proposta"},
                { "99" , "Outros            "}
            };
        }


        /// <summary>
        /// Builds abbreviations for the same 11 species codes used by ObterEspeciesDeDocumentos, so
        /// one code indexes both tables. "12" gives "Duplicata de Serv." there and "DS" here. A
        /// code added to only one of the two methods makes a lookup of that code fail in the other.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Abbreviations are two letters, except "BDP" for 32 and "OUT" for 99, so the width is
            // not the same across entries. Unlike the long names, these values carry no trailing
            // spaces.
            return new Dictionary<string, string>()
            {
                { "01" , "DM"},
                { "02" , "NP"},
                { "03" , "NS"},
                { "04" , "CS"},
                { "05" , "RC"},
                { "10" , "LC"},
                { "11" , "ND"},
                { "12" , "DS"},
                { "31" , "CC"},
                { "32" , "BDP"},
                { "99", "OUT"}
            };
        }

        /// <summary>
        /// Builds the table mapping remittance instruction codes to descriptions: 23 entries from
        /// 01 to 69, with gaps, for example nothing between 09 and 18 or between 24 and 31. A new
        /// dictionary is returned on each call. Lookups need the zero-padded two-character key:
        /// "06" returns the due-date change text, and "6" finds nothing.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Values carry trailing spaces so that they line up. Only codes 21 and 22 are written
            // without padding, because their texts are the longest. The spaces, and the asterisk
            // in the text for 20, are part of the stored value, so a comparison with plain text
            // needs trimming first. As in the other tables, a repeated key would make the
            // initializer throw ArgumentException.
            return new Dictionary<string, string>()
{
                { "01" , "Remessa                                 "},
                { "02" , "Pedido de baixa                         "},
                { "03" , "Pedido de Protesto Falimentar           "},
                { "04" , "Concessão de abatimento                 "},
                { "05" , "Cancelamento de abatimento concedido    "},
                { "06" , "Alteração de vencimento                 "},
                { "07" , "Alteração do controle do participante   "},
                { "08" , "Alteração de seu número                 "},
                { "09" , "Pedido de protesto                      "},
                { "18" , "Sustar protesto e baixar Título         "},
                { "19" , "Sustar protesto e manter em carteira    "},
                { "20" , "Alteração de valor*                     "},
                { "21" , "Alteração de valor com emissão de Boleto"},
                { "22" , "Transferência Cessão crédito ID. Prod.10"},
                { "23" , "Transferência entre Carteiras           "},
                { "24" , "Dev. Transferência entre Carteiras      "},
                { "31" , "Alteração de outros dados               "},
                { "32" , "Instrução de Negativação                "},
                { "45" , "Pedido de Negativação                   "},
                { "46" , "Excluir Negativação com baixa           "},
                { "47" , "Excluir negativação e manter pendente   "},
                { "68" , "Acerto nos dados do rateio de crédito   "},
                { "69" , "Cancelamento do rateio de crédito       "}
};
        }
    }
