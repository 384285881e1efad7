/*
 * Supplies this bank's CNAB 240 payment layout to the rest of the file infrastructure. It does so
 * through fixed identification properties and three lookup tables that are built fresh on every
 * call. ObterFinalidades maps five-digit payment purpose codes to descriptions. ObterOcorrencias
 * maps two-character return codes to descriptions, and ObterSituacaoDasOcorrencias maps that same
 * key set to a status taken from SituacaoDaOcorrenciaEnum. A code read from a return line can
 * therefore be looked up in both tables to get its text and its status. The class holds no fields,
 * so nothing is shared between calls and no call order is required.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240
{
    /// <summary>
    /// Implements both the payment-layout and the bank-layout interfaces, so one instance can be
    /// handed to code that expects either. Every member returns a literal or builds its result on
    /// the spot, and there are no fields, so any two instances behave identically.
    /// </summary>
    public class BancoTokioCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// Literal identifier whose numeric prefix repeats the single entry of CodigosDeBanco.
        /// Changing one without the other leaves the two out of step for any code that matches
        /// layouts by either value.
        /// </summary>
        public string CodigoDoLayout => "456_CNAB240";
        /// <summary>
        /// Free-text description; nothing in this class reads it.
        /// </summary>
        public string DescricaoDoLayout => "Banco Tokio MItsubshi CNAB 240";
        /// <summary>
        /// Expression-bodied, so every read allocates a new one-element list. Adding to the
        /// returned list changes nothing here, and two reads never return the same reference.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "456" };
        /// <summary>
        /// Built per read in the same way as CodigosDeBanco, and holds only the two-letter country
        /// code.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Converts the LayoutRemessaERetorno member of EnumTipoLayoutGenerico to an integer
        /// through the project's To&lt;int&gt; extension. The conversion runs again on each read,
        /// and the resulting number depends on how that enum is declared.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// Constant false, so anything that checks this flag before offering PIX gets a negative
        /// answer for this layout.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Returns a new dictionary from purpose code to description on each call. Keys are
        /// five-character, zero-padded strings compared by the default ordinal string comparer. A
        /// purpose held as the number 5 must be formatted as "00005" before lookup, because "5" or
        /// "0005" finds nothing. The numbering is not contiguous: it jumps from "00015" to "00018"
        /// and from "00020" to "00100". A code outside the listed keys is absent, so the indexer
        /// throws KeyNotFoundException while TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Each description is padded with trailing spaces to the same width. Callers that
            // display, store or compare these texts carry the padding along unless they trim. A
            // new entry should be padded the same way to keep the table uniform. The collection
            // initializer uses the indexer form, so a repeated key would silently overwrite the
            // earlier value instead of throwing as Add would.
            var finalidades = new Dictionary<string, string>
            {
                ["00001"] = "Pagamento de Impostos, Tributos e Taxas                                                         ",
                ["00002"] = "Pagamento a Concessionárias de Serviço Público                                                  ",
                ["00003"] = "Pagamentos de Dividendos                                                                        ",
                ["00004"] = "Pagamento de Salários                                                                           ",
                ["00005"] = "Pagamento de Fornecedores                                                                       ",
                ["00006"] = "Pagamento de Honorários                                                                         ",
                ["00007"] = "Pagamento de Alugueis e Taxas de Condomínio                                                     ",
                ["00008"] = "Pagamento de Duplicatas e Títulos                                                               ",
                ["00009"] = "Pagamento de Mensalidade Escolar                                                                ",
                ["00010"] = "Credito em Conta                                                                                ",
                ["00011"] = "Pagamento a Corretoras                                                                          ",
                ["00012"] = "Pagamento de Boleto Bancário em Cartório                                                        ",
                ["00013"] = "Pagamento de Tarifas pela Prestação de Serviços de Arrecadação de Convênios                     ",
                ["00014"] = "Repasse de valores ref. A títulos liquidados em cartórios de protesto                           ",
                ["00015"] = "Liquidação financeira de operação de cartão                                                     ",
                ["00018"] = "Operações seguro habitacional - SFH                                                             ",
                ["00019"] = "Operações de FDS – Caixa                                                                        ",
                ["00020"] = "Pagamento de Operações de Crédito                                                               ",
                ["00100"] = "Deposito Judicial                                                                               ",
                ["00101"] = "Pensão Alimentícia                                                                              ",
                ["00110"] = "Transferência entre contas de mesma titularidade                                                ",
                ["00200"] = "Transferência Internacional em Reais                                                            ",
                ["00201"] = "Ajuste Posição Mercado Futuro                                                                   ",
                ["00202"] = "Repasse de Valores do BNDES                                                                     ",
                ["00203"] = "Liquidação de Compromissos junto ao BNDES                                                       ",
                ["00204"] = "Operação de Compra/Venda de Ações - Bolsas de Valores e Mercado de Balcão                       ",
                ["00205"] = "Contratos referenciados em ações ou índices de ações - Bolsas de Valores, de Merc. e de Futuro  ",
                ["00206"] = "Operação de Câmbio '00300' = Restituição de Imposto de Renda                                    ",
                ["00400"] = "TEA - Transferência Eletrônica Agendada                                                         ",
                ["00500"] = "Restituição de Prêmios de Seguros                                                               ",
                ["00501"] = "Pagamento de Indenização de Sinistro de Seguro                                                  ",
                ["00502"] = "Pagamento de Prêmio de Co-Seguro                                                                ",
                ["00503"] = "Restituição de Prêmio de Co-Seguro                                                              ",
                ["00504"] = "Pagamento de Indenização de Sinistro de Co-Seguro                                               ",
                ["00505"] = "Pagamento de Prêmio de Resseguro                                                                ",
                ["00506"] = "Restituição de Prêmio de Resseguro                                                              ",
                ["00507"] = "Pagamento de Indenização de Sinistro de Resseguro                                               ",
                ["00508"] = "Restituição de Indenização de Sinistro de Resseguro                                             ",
                ["00509"] = "Pagamento de Despesas com Sinistros                                                             ",
                ["00510"] = "Pagamento de Inspeções/Vistorias Previas                                                        ",
                ["00511"] = "Pagamento de Resgate de Titulo da Capitalização                                                 ",
                ["00512"] = "Pagamento de Sorteio de Titulo de Capitalização                                                 ",
                ["00513"] = "Pagamento de Devolução de Mensalidade de Titulo de Capitalização                                ",
                ["00514"] = "Restituição de Contribuição de Plano Previdenciário                                             ",
                ["00515"] = "Pagamento de Beneficio Previdenciário de Pecúlio                                                ",
                ["00516"] = "Pagamento de Beneficio Previdenciário de Pensão                                                 ",
                ["00517"] = "Pagamento de Beneficio Previdenciário de Aposentadoria                                          ",
                ["00518"] = "Pagamento de Resgate Previdenciário                                                             ",
                ["00519"] = "Pagamento de Comissão de Corretagem                                                             ",
                ["00520"] = "Pagamento de Transferências/Portabilidade de Reserva de Seguro/Previdência                      "
            };
            // A fresh instance per call lets a caller add or remove entries without affecting
            // later calls or other callers.
            return finalidades;
        }

        /// <summary>
        /// Returns a new map from two-character return code to description. Most keys are uppercase
        /// letter pairs from "AA" to "ZA"; the rest are "00" to "03" and the letter-digit code
        /// "H1". Lookups are case-sensitive and exact, so "aa" does not match "AA", and a code cut
        /// from a wider field with surrounding spaces, such as "AB ", must be trimmed before it is
        /// found.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // The key set here is identical to the one in ObterSituacaoDasOcorrencias, checked
            // entry by entry. A code added to only one table would give a return line a
            // description without a status, or a status without a description. Values are padded
            // with trailing spaces to one width, and the "HD" text fills that whole width. As in
            // the purpose table, indexer initialization lets a duplicate key overwrite instead of
            // failing.
            var ocorrencias = new Dictionary<string, string>
            {
                ["00"] = "Pagamento Efetuado                                                ",
                ["01"] = "Insuficiência de Fundos - Debito não Efetuado                     ",
                ["02"] = "Pagamento Cancelado pelo Pagador                                  ",
                ["03"] = "Débito Autorizado pela Agência -Efetuado                          ",
                ["AA"] = "Controle Inválido                                                 ",
                ["AB"] = "Tipo de Operação Inválido                                         ",
                ["AC"] = "Tipo de Serviço Inválido                                          ",
                ["AD"] = "Forma de Lançamento Inválida                                      ",
                ["AE"] = "Tipo/Número de Inscrição Inválido                                 ",
                ["AF"] = "Código de Convênio Inválido                                       ",
                ["AG"] = "Agência/Conta Corrente/DV Inválido                                ",
                ["AH"] = "Nº Sequencial do Registro no Lote Inválido                        ",
                ["AI"] = "Código de Segmento de Detalhe Inválido                            ",
                ["AJ"] = "Tipo de Movimento Inválido                                        ",
                ["AK"] = "Código da Câmara de Compensação do Banco Favorecido Inválido      ",
                ["AL"] = "Código do Banco Favorecido Inválido                               ",
                ["AM"] = "Agência Mantenedora da Conta Corrente do Favorecido Inválida      ",
                ["AN"] = "Conta Corrente/DV do Favorecido Inválido                          ",
                ["AO"] = "Nome do Favorecido Não Informado                                  ",
                ["AP"] = "Data Lançamento Inválido                                          ",
                ["AQ"] = "Tipo/Quantidade da Moeda Inválida                                 ",
                ["AR"] = "Valor do Lançamento Inválido                                      ",
                ["AS"] = "Aviso ao Favorecido - Identificação Inválida                      ",
                ["AT"] = "Tipo/Número de Inscrição do Favorecido Inválido                   ",
                ["AU"] = "Endereço do Favorecido Não Informado                              ",
                ["AV"] = "Nº do Local do Favorecido Não Informado                           ",
                ["AW"] = "Cidade do Favorecido Não Informada                                ",
                ["AX"] = "CEP/Complemento do Favorecido Inválido                            ",
                ["AY"] = "Sigla do Estado do Favorecido Inválida                            ",
                ["AZ"] = "Código/Nome do Banco Depositário Inválido                         ",
                ["BA"] = "Código/Nome da Agência Depositária Não Informado                  ",
                ["BB"] = "Seu Número Inválido                                               ",
                ["BC"] = "Nosso Número Inválido                                             ",
                ["BD"] = "Inclusão Efetuada com Sucesso                                     ",
                ["BE"] = "Alteração Efetuada com Sucesso                                    ",
                ["BF"] = "Exclusão Efetuada com Sucesso                                     ",
                ["BG"] = "Agência/Conta Impedida Legalmente                                 ",
                ["BK"] = "Empresa não enviou remessa no vencimento                          ",
                ["BL"] = "Valor da parcela inválida                                         ",
                ["BM"] = "Identificação do contrato inválida                                ",
                ["CA"] = "Código de Barras - Código do Banco Inválido                       ",
                ["CB"] = "Código de Barras - Código da Moeda Inválido                       ",
                ["CC"] = "Código de Barras - Dígito Verificador Geral Inválido              ",
                ["CD"] = "Código de Barras - Valor do Título Inválido                       ",
                ["CE"] = "Código de Barras - Campo Livre Inválido                           ",
                ["CF"] = "Valor do Documento Inválido                                       ",
                ["CG"] = "Valor do Abatimento Inválido                                      ",
                ["CH"] = "Valor do Desconto Inválido                                        ",
                ["CI"] = "Valor de Mora Inválido                                            ",
                ["CJ"] = "Valor da Multa Inválido                                           ",
                ["CK"] = "Valor do IR Inválido                                              ",
                ["CL"] = "Valor do ISS Inválido                                             ",
                ["CM"] = "Valor do IOF Inválido                                             ",
                ["CN"] = "Valor de Outras Deduções Inválido                                 ",
                ["CO"] = "Valor de Outros Acréscimos Inválido                               ",
                ["CP"] = "Valor do INSS Inválido                                            ",
                ["HA"] = "Lote Não Aceito                                                   ",
                ["HB"] = "Inscrição da Empresa Inválida para o Contrato                     ",
                ["HC"] = "Convênio com a Empresa Inexistente/Inválido para o Contrato       ",
                ["HD"] = "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Cont",
                ["HE"] = "Tipo de Serviço Inválido para o Contrato                          ",
                ["HF"] = "Conta Corrente da Empresa com Saldo Insuficiente                  ",
                ["HG"] = "Lote de Serviço Fora de Sequência                                 ",
                ["HH"] = "Lote de Serviço Inválido                                          ",
                ["HI"] = "Arquivo não aceito                                                ",
                ["HJ"] = "Tipo de Registro Inválido                                         ",
                ["HK"] = "Código Remessa / Retorno Inválido                                 ",
                ["HL"] = "Versão de layout inválida                                         ",
                ["H1"] = "Arquivo sem trailer                                               ",
                ["TA"] = "Lote Não Aceito - Totais do Lote com Diferença                    ",
                ["YA"] = "Título Não Encontrado                                             ",
                ["YB"] = "Identificador Registro Opcional Inválido                          ",
                ["YC"] = "Código Padrão Inválido                                            ",
                ["YD"] = "Código de Ocorrência Inválido                                     ",
                ["YE"] = "Complemento de Ocorrência Inválido                                ",
                ["YF"] = "Alegação já Informada                                             ",
                ["ZA"] = "Agência / Conta do Favorecido Substituída                         "
            };

            // Built anew on each call, like the purpose table, so callers own what they receive.
            return ocorrencias;
        }

        /// <summary>
        /// Classifies each return code into a SituacaoDaOcorrenciaEnum value stored as an int
        /// through To&lt;int&gt;. Only "00" and "03" map to Liquidado, and only "BD" and "BE" map
        /// to Agendado. Every other key maps to Rejeitado, including "02" and "BF". Example: a
        /// return line carrying "BD" yields Agendado here and its matching description from
        /// ObterOcorrencias, while one carrying "AG" yields Rejeitado.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Integers are stored instead of enum members, so consumers must compare them against
            // the enum converted the same way. The number for each status comes from the enum
            // declaration, not from this table.
            var ocorrencias = new Dictionary<string, int>
            {
                ["00"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["01"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["02"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["03"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["AA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AS"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AU"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AW"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AX"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AY"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AZ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BD"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BE"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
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
                ["CP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H1"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["TA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
            };

            // There is no fallback entry: a code missing from this map gets no status here.
            // Indexer lookup of such a code throws KeyNotFoundException, while TryGetValue returns
            // false.
            return ocorrencias;
        }
    }
}
