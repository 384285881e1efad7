/*
 * Describes a CNAB 240 payment layout for bank code 707 as fixed lookup tables, which other code
 * reads through the ILayoutDePagamento members. The identifying properties give the layout code, a
 * readable description, the bank codes, the country and the layout type, and report Pix as not
 * implemented. ObterFinalidades maps five-digit purpose codes to descriptions for outgoing
 * payments. ObterOcorrencias maps two-character return codes to their messages, and
 * ObterSituacaoDasOcorrencias maps the same codes to a status integer, so one code read from a
 * return record can be looked up in both to get a text and a status. No state is kept and every
 * member builds its result again on each access, so the calls can be made in any order.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240
{
    /// <summary>
    /// Has no fields and no constructor logic, so a new instance needs no setup and any member can
    /// be read first. Every property is expression-bodied and each method returns a freshly built
    /// collection.
    /// </summary>
    public class DaycovalCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// Joins the bank code 707 and the format name with an underscore, giving "707_CNAB240".
        /// The bank part repeats the single entry in CodigosDeBanco, so changing one without the
        /// other makes the two disagree.
        /// </summary>
        public string CodigoDoLayout => "707_CNAB240";
        /// <summary>
        /// Readable label only. Unlike CodigoDoLayout it carries no bank number.
        /// </summary>
        public string DescricaoDoLayout => "Daycoval Padrao CNAB 240";
        /// <summary>
        /// Because of the =&gt; body, each read builds a new one-element list. Adding to or
        /// clearing the returned list therefore changes only that caller's copy, and the next read
        /// again yields just "707".
        /// </summary>
        public List<string> CodigosDeBanco => new()
        {
            "707"
        };

        /// <summary>
        /// Also rebuilt on every read, so edits to the returned list do not persist. Its single
        /// entry is the two-letter country code for Brazil.
        /// </summary>
        public List<string> Paises => new()
        {
            "BR"
        };

        /// <summary>
        /// Declares the generic LayoutRemessaERetorno type. The To&lt;int&gt; extension turns it
        /// into an int, so the interface exposes a plain number rather than the enum. Code
        /// comparing this value must convert the enum member the same way.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// Constant false, so any check of this flag sees this layout as having no Pix support.
        /// Nothing in the purpose or occurrence tables below changes that.
        /// </summary>
        public bool PixImplementado => false;


        /// <summary>
        /// Returns a new dictionary on each call, keyed by zero-padded five-digit purpose codes.
        /// The codes are not contiguous; for example 00012 to 00015 and 00017 to 00099 are absent.
        /// An indexer lookup of an unlisted code therefore throws KeyNotFoundException, while
        /// TryGetValue returns false. Descriptions are not unique: 00006 and 00009 map to the same
        /// text. Building a reverse map keyed by description with ToDictionary would throw on that
        /// duplicate, and a reverse lookup would return only one of the two codes.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Descriptions are right-padded with spaces so they line up in one fixed-width column.
            // The 00520 text is the longest and has no padding. A caller comparing a description
            // against user input, or printing it in a narrower field, has to Trim it first. 99999
            // is the catch-all entry.
            var finalidades = new Dictionary<string, string>
            {
                ["00001"] = "Pagamento de Impostos, Tributos e Taxas                                   ",
                ["00002"] = "Pagamento a Concessionárias de Serviço Público                            ",
                ["00003"] = "Pagamento de Dividendos                                                   ",
                ["00004"] = "Pagamento de Salários                                                     ",
                ["00005"] = "Pagamento de Fornecedores                                                 ",
                ["00006"] = "Pagamento de Honorários                                                   ",
                ["00007"] = "Pagamento de Aluguéis e Taxas e Condomínio                                ",
                ["00008"] = "Pagamento de Duplicatas e Títulos                                         ",
                ["00009"] = "Pagamento de Honorários                                                   ",
                ["00010"] = "Crédito em Conta                                                          ",
                ["00011"] = "Pagamento a Corretoras                                                    ",
                ["00016"] = "Crédito em Conta Investimento                                             ",
                ["00100"] = "Depósito Judicial                                                         ",
                ["00101"] = "Pensão Alimentícia                                                        ",
                ["00200"] = "Transferência Internacional de Reais                                      ",
                ["00201"] = "Ajuste Posição Mercado Futuro                                             ",
                ["00202"] = "Repasse de valores do BNDES                                               ",
                ["00203"] = "Liquidação de compromisso com BNDES                                       ",
                ["00204"] = "Compra/Venda de Ações – Bolsas de Valores e Mercado de Balcão             ",
                ["00205"] = "Contrato referenciado em Ações/Índices de Ações – BV/BMF                  ",
                ["00300"] = "Restituição de Imposto de Renda                                           ",
                ["00500"] = "Restitiuição de Prêmio de Seguros                                         ",
                ["00501"] = "Pagamento de indenização de Sinistro de Seguro                            ",
                ["00502"] = "Pagamento de Prêmio de Co-seguro                                          ",
                ["00503"] = "Restituição de prêmio de Co-seguro                                        ",
                ["00504"] = "Pagamento de indenização de Co-seguro                                     ",
                ["00505"] = "Pagamento de prêmio de Resseguro                                          ",
                ["00506"] = "Restituição de prêmio de Resseguro                                        ",
                ["00507"] = "Pagamento de Indenização de Sinistro de Resseguro                         ",
                ["00508"] = "Restituição de Indenização de Sinistro de Resseguro                       ",
                ["00509"] = "Pagamento de Despesas com Sinistros                                       ",
                ["00510"] = "Pagamento de Inspeções/Vistorias Prévias                                  ",
                ["00511"] = "Pagamento de Resgate de Título de Capitalização                           ",
                ["00512"] = "Pagamento de Sorteio de Título de Capitalização                           ",
                ["00513"] = "Pagamento de Devolução de Mensalidade de Título de Capitalização          ",
                ["00514"] = "Restituição de Contribuição de Plano Previdenciário                       ",
                ["00515"] = "Pagamento de Benefício Previdenciário de Pecúlio                          ",
                ["00516"] = "Pagamento de Benefício Previdenciário de Pensão                           ",
                ["00517"] = "Pagamento de Benefício Previdenciário de Aposentadoria                    ",
                ["00518"] = "Pagamento de Resgate Previdenciário                                       ",
                ["00519"] = "Pagamento de Comissão de Corretagem                                       ",
                ["00520"] = "Pagamento de Transferências/Portabilidade de Reserva de Seguro/Previdência",
                ["99999"] = "Outros                                                                    "
            };
            // Nothing is cached, so each call allocates the whole table again. A caller that adds
            // or removes entries changes only its own copy.
            return finalidades;
        }

        /// <summary>
        /// Builds the table of return occurrence codes, each exactly two characters. "00" is the
        /// only all-digit code, and every other code starts with an uppercase letter followed by a
        /// letter or digit (for example "A1", "D0", "EX"). The dictionary uses the default ordinal,
        /// case-sensitive comparer, so a code read as "ae" does not match "AE" unless the caller
        /// uppercases it. A value taken from a record with surrounding spaces also has to be
        /// trimmed before lookup.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Messages are uppercase and right-padded with spaces to a common width, like the
            // purpose descriptions. The key set here is the same as in
            // ObterSituacaoDasOcorrencias. Adding a code here without giving it a status there
            // leaves a status lookup for that code with nothing to find, and the reverse leaves a
            // status with no message.
            return new Dictionary<string, string>
            {
                ["00"] = "PAGAMENTO EFETUADO                                              ",
                ["AE"] = "DATA DE PAGAMENTO ALTERADA                                      ",
                ["AG"] = "NÚMERO DO LOTE INVÁLIDO                                         ",
                ["AH"] = "NÚMERO SEQUENCIAL DO REGISTRO NO LOTE INVÁLIDO                  ",
                ["AI"] = "PRODUTO DEMONSTRATIVO DE PAGAMENTO NÃO CONTRATADO               ",
                ["AJ"] = "TIPO DE MOVIMENTO INVÁLIDO                                      ",
                ["AL"] = "CÓDIGO DO BANCO FAVORECIDO INVÁLIDO                             ",
                ["AM"] = "AGÊNCIA DO FAVORECIDO INVÁLIDA                                  ",
                ["AN"] = "CONTA CORRENTE DO FAVORECIDO INVÁLIDA                           ",
                ["AO"] = "NOME DO FAVORECIDO INVÁLIDO                                     ",
                ["AP"] = "DATA/HORA DE LANÇAMENTO/PAGAMENTO/ARRECADAÇÃO/APURAÇÃOINVÁLIDA  ",
                ["AQ"] = "QUANTIDADE DE REGISTROS MAIOR QUE 999999                        ",
                ["AR"] = "VALOR ARRECADADO INVÁLIDO                                       ",
                ["A1"] = "CÓDIGO DO BANCO DAYCOVAL INVÁLIDO                               ",
                ["A2"] = "TIPO DE PAGAMENTO INVÁLIDO OU INDISPONÍVEL                      ",
                ["A3"] = "FORMA DE PAGAMENTO INVÁLIDA OU INDISPONÍVEL                     ",
                ["A4"] = "TIPO DE PESSOA INVÁLIDA                                         ",
                ["A5"] = "COD OCORRÊNCIA CONTIDO NUM REG PERTECENTE A UM ARQUIVO REMESSA  ",
                ["A6"] = "AGÊNCIA INATIVA                                                 ",
                ["A7"] = "CONTA INATIVA                                                   ",
                ["A8"] = "CONTA PARALISADA                                                ",
                ["A9"] = "CONTA ENCERRADA                                                 ",
                ["B0"] = "CONTA BLOQUEADA                                                 ",
                ["B1"] = "TRANSF P/ MESMA TITULARIDADE ENTRE CONTAS DE TITULAR DIFERENTES ",
                ["B2"] = "TRANSF. DE CONTA INVESTIMENTO PARA TERCEIRO                     ",
                ["B3"] = "PAGAMENTO PENDENTE DE APROVAÇÃO                                 ",
                ["B4"] = "ERRO NO PROCESSAMENTO                                           ",
                ["B5"] = "RECUSADO PELO BANCO                                             ",
                ["B6"] = "CANCELADO PELO BANCO                                            ",
                ["BC"] = "NOSSO NÚMERO INVÁLIDO                                           ",
                ["BD"] = "PAGAMENTO AGENDADO                                              ",
                ["BE"] = "PAGAMENTO AGENDADO COM FORMA ALTERADA PARA OP                   ",
                ["BI"] = "CNPJ/CPF DO FAVORECIDO NO SEGMENTO B INVÁLIDO                   ",
                ["CD"] = "CNPJ / CPF INFORMADO DIVERGENTE DO CADASTRADO                   ",
                ["CE"] = "PAGAMENTO CANCELADO                                             ",
                ["CF"] = "VALOR DO DOCUMENTO INVÁLIDO                                     ",
                ["CG"] = "VALOR DO ABATIMENTO INVÁLIDO                                    ",
                ["CH"] = "VALOR DO DESCONTO INVÁLIDO                                      ",
                ["CI"] = "CNPJ / CPF / IDENTIFICADOR / INSCRIÇÃO ESTADUAL INVÁLIDO        ",
                ["CJ"] = "VALOR DA MULTA INVÁLIDO                                         ",
                ["CK"] = "TIPO DE INSCRIÇÃO INVÁLIDA                                      ",
                ["CL"] = "VALOR DO INSS INVÁLIDO                                          ",
                ["CM"] = "VALOR DO COFINS INVÁLIDO                                        ",
                ["CN"] = "CONTA NÃO CADASTRADA                                            ",
                ["CO"] = "VALOR DE OUTRAS ENTIDADES INVÁLIDO                              ",
                ["CP"] = "CONFIRMAÇÃO DE OP CUMPRIDA                                      ",
                ["CQ"] = "SOMA DAS FATURAS DIFERE DO PAGAMENTO                            ",
                ["CR"] = "VALOR DO CSLL INVÁLIDO                                          ",
                ["CS"] = "DATA DE VENCIMENTO DA FATURA INVÁLIDA                           ",
                ["DA"] = "NÚMERO DE DEPEND. SALÁRIO FAMILIA INVALIDO                      ",
                ["DB"] = "NÚMERO DE HORAS SEMANAIS INVÁLIDO                               ",
                ["DC"] = "SALÁRIO DE CONTRIBUIÇÃO INSS INVÁLIDO                           ",
                ["DD"] = "SALÁRIO DE CONTRIBUIÇÃO FGTS INVÁLIDO                           ",
                ["DE"] = "VALOR TOTAL DOS PROVENTOS INVÁLIDO                              ",
                ["DF"] = "VALOR TOTAL DOS DESCONTOS INVÁLIDO                              ",
                ["DG"] = "VALOR LÍQUIDO NÃO NUMÉRICO                                      ",
                ["DH"] = "VALOR LIQ. INFORMADO DIFERE DO CALCULADO                        ",
                ["DI"] = "VALOR DO SALÁRIO-BASE INVÁLIDO                                  ",
                ["DJ"] = "BASE DE CÁLCULO IRRF INVÁLIDO                                   ",
                ["DK"] = "BASE DE CÁLCULO FGTS INVÁLIDA                                   ",
                ["DL"] = "FORMA DE PAGAMENTO INCOMPATÍVEL COM HOLERITE                    ",
                ["DM"] = "E-MAIL DO FAVORECIDO INVÁLIDO                                   ",
                ["DV"] = "DOC/TED DEVOLVIDO PELO BANCO FAVORECIDO                         ",
                ["D0"] = "FINALIDADE DO HOLERITE INVÁLIDA                                 ",
                ["D1"] = "MÊS DE COMPETENCIA DO HOLERITE INVÁLIDA                         ",
                ["D2"] = "DIA DA COMPETENCIA DO HOLETITE INVÁLIDA                         ",
                ["D3"] = "CENTRO DE CUSTO INVÁLIDO                                        ",
                ["D4"] = "CAMPO NUMÉRICO DA FUNCIONAL INVÁLIDO                            ",
                ["D5"] = "DATA INÍCIO DE FÉRIAS NÃO NUMÉRICA                              ",
                ["D6"] = "DATA INÍCIO DE FÉRIAS INCONSISTENTE                             ",
                ["D7"] = "DATA FIM DE FÉRIAS NÃO NUMÉRICO                                 ",
                ["D8"] = "DATA FIM DE FÉRIAS INCONSISTENTE                                ",
                ["D9"] = "NÚMERO DE DEPENDENTES IR INVÁLIDO                               ",
                ["EM"] = "CONFIRMAÇÃO DE OP EMITIDA                                       ",
                ["EX"] = "DEVOLUÇÃO DE OP NÃO SACADA PELO FAVORECIDO                      ",
                ["E0"] = "TIPO DE MOVIMENTO HOLERITE INVÁLIDO                             ",
                ["E1"] = "VALOR 01 DO HOLERITE/INFORME INVÁLIDO                           ",
                ["E2"] = "VALOR 02 DO HOLERITE/INFORME INVÁLIDO                           ",
                ["E3"] = "VALOR 03 DO HOLERITE/INFORME INVÁLIDO                           "
            };
        }

        /// <summary>
        /// Sorts each return code into one of three statuses, stored as ints through To&lt;int&gt;.
        /// "00" is Liquidado; AE, B3, BD, BE and CP are Agendado; every other listed code is
        /// Rejeitado. Traced example: a record carrying "BD" gets "PAGAMENTO AGENDADO" from
        /// ObterOcorrencias and the Agendado value here, while "CE" gets "PAGAMENTO CANCELADO" and
        /// Rejeitado. An unlisted code such as "ZZ" has no entry, so the caller's lookup decides
        /// what happens: the indexer throws and TryGetValue returns false.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Values are the enum's integer form rather than the enum itself, so callers compare
            // them against SituacaoDaOcorrenciaEnum members converted with To<int>. Keys follow
            // the same order as ObterOcorrencias. Comparing the two tables line by line shows
            // whether a new code has both a message and a status.
            var ocorrencias = new Dictionary<string,int>
            {
                ["00"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["AE"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["AG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A1"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A2"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A3"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A4"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A5"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A6"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A7"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A8"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["A9"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["B0"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["B1"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["B2"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["B3"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["B4"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["B5"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["B6"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BD"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BE"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CP"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["CQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CS"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D0"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D1"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D2"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D3"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D4"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D5"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D6"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D7"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D8"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["D9"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["EM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["EX"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["E0"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["E1"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["E2"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["E3"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
            };
            // Like the other two tables, a new dictionary is built and returned on every call,
            // with nothing kept between calls.
            return ocorrencias;
        }
    }
}
