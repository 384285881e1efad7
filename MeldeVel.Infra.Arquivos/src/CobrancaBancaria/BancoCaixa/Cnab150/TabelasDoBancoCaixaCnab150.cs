/*
 * Turns the numeric codes of a bank-file layout into readable meaning: remittance action
 * descriptions, document-species names with their short abbreviations, and return occurrences that
 * each carry a title status. All four tables override members of the TabelasDoBanco base, so code
 * written against the base can use this layout's tables without knowing the concrete type. Every
 * method builds and returns a brand-new collection on each call. There is therefore no shared
 * state and no required call order, and a caller that edits a returned table changes only its own
 * copy. The species and abbreviation tables use exactly the same keys, so a code found in one is
 * found in the other.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150
{
    /// <summary>
    /// Holds no fields and only overrides base members, so an instance is cheap and can be created
    /// wherever the base type is expected. Keys are strings with a leading zero, such as "01". A
    /// caller holding the number 1 or the text "1" must pad it to two characters before any lookup
    /// here will match, because string keys compare by exact text.
    /// </summary>
    public class TabelasDoBancoCaixaCnab150 : TabelasDoBanco
    {
        /// <summary>
        /// Maps each remittance action code to its description. The key set is sparse: 01, 02, 04
        /// to 18, 31, 33, 34, 36 to 38, 40, 47 and 48, giving 26 entries. Reading a code outside
        /// that set with the dictionary indexer, such as "03", "19" or "41", throws
        /// KeyNotFoundException, while TryGetValue returns false and leaves the caller to decide.
        /// Because a new dictionary is built per call, a caller that looks up many codes should
        /// keep one returned instance rather than calling this method for each code.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The descriptions carry trailing spaces so every value lines up with the longest one,
            // and they are returned exactly as written. For example, "09" yields the protest text
            // followed by several spaces, so code that compares or displays these values may need
            // to trim first. The collection initializer calls Add for each pair, so adding a
            // second entry whose key is already present would throw ArgumentException on every
            // call to this method, not only when that key is read.
            return new Dictionary<string, string>()
            {
                { "01" , "Entrada de Título                                     "},
                { "02" , "Pedido de Baixa                                       "},
                { "04" , "Concessão de Abatimento                               "},
                { "05" , "Cancelamento de Abatimento                            "},
                { "06" , "Alteração de Vencimento                               "},
                { "07" , "Concessão de Desconto                                 "},
                { "08" , "Cancelamento de Desconto                              "},
                { "09" , "Protestar (transferir de Devolução para Protesto)     "},
                { "10" , "Sustar Protesto e Baixar Título                       "},
                { "11" , "Sustar Protesto e Manter em Carteira                  "},
                { "12" , "Alteração de Juros de Mora                            "},
                { "13" , "Dispensar Cobrança de Juros de Mora                   "},
                { "14" , "Alteração de Valor/Percentual de Multa                "},
                { "15" , "Dispensar Cobrança de Multa                           "},
                { "16" , "Alteração do Valor de Desconto                        "},
                { "17" , "Não conceder Desconto                                 "},
                { "18" , "Alteração do Valor de Abatimento                      "},
                { "31" , "Alteração de Outros Dados                             "},
                { "33" , "Alteração dos Dados do Rateio de Crédito              "},
                { "34" , "Pedido de Cancelamento dos Dados do Rateio de Crédito "},
                { "36" , "Inclusão no Banco de Pagadores                        "},
                { "37" , "Alteração no Banco de Pagadores                       "},
                { "38" , "Exclusão no Banco de Pagadores                        "},
                { "40" , "Serviços                                              "},
                { "47" , "Alteração do Valor Nominal do Título                  "},
                { "48" , "Alteração valor/percentual mínimo/máximo              "}
            };
        }

        /// <summary>
        /// Maps document-species codes to their full names. Keys run from 01 to 25, then 30, 31, 32
        /// and 99, for 29 entries; codes 26 to 29 and 33 to 98 have no entry, and the indexer
        /// throws on them. The key list matches ObterSiglaEspeciesDeDocumentos entry for entry. For
        /// example, "12" yields the full promissory-note name here and "NP" there, so a caller can
        /// show either form for the same code.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // As in the actions table, names are padded with trailing spaces to the width of the
            // longest one, "Duplicata de Serviço p/ Indicação", which is the only value without
            // padding. Nothing here enforces that width. A new name longer than the current
            // longest would simply be longer than the rest, and the other values would no longer
            // line up with it unless they were re-padded by hand.
            return new Dictionary<string, string>()
            {
                { "01","Cheque                           "},
                { "02","Duplicata Mercantil              "},
                { "03","Duplicata Mercantil p/ Indicação "},
                { "04","Duplicata de Serviço             "},
                { "05","Duplicata de Serviço p/ Indicação"},
                { "06","Duplicata Rural                  "},
                { "07","Letra de Câmbio                  "},
                { "08","Nota de Crédito Comercial        "},
                { "09","Nota de Crédito à Exportação     "},
                { "10","Nota de Crédito Industrial       "},
                { "11","Nota de Crédito Rural            "},
                { "12","Nota Promissória                 "},
                { "13","Nota Promissória Rural           "},
                { "14","Triplicata Mercantil             "},
                { "15","Triplicata de Serviço            "},
                { "16","Nota de Seguro                   "},
                { "17","Recibo                           "},
                { "18","Fatura                           "},
                { "19","Nota de Débito                   "},
                { "20","Apólice de Seguro                "},
                { "21","Mensalidade Escolar              "},
                { "22","Parcela de Consórcio             "},
                { "23","Nota Fiscal                      "},
                { "24","Documento de Dívida              "},
                { "25","Cédula de Produto Rural          "},
                { "30","Encargos Condominiais            "},
                { "31","Cartão de Crédito                "},
                { "32","Boleto Proposta                  "},
                { "99","Outros                           "}
            };
        }

        /// <summary>
        /// Gives the short abbreviation for each document-species code, for places where the full
        /// name from ObterEspeciesDeDocumentos would not fit. The abbreviations are two or three
        /// letters and, unlike the full names, carry no padding. Any key added to one of the two
        /// species tables must also be added to the other. Otherwise a code would resolve in one
        /// table and throw on indexer access in the other.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Worked example: for code "18" this table gives "FAT" while the species table gives
            // "Fatura" followed by padding spaces; for "99" the pair is "OU" and "Outros". Each
            // abbreviation appears only once, so the table can also be inverted into a dictionary
            // keyed by abbreviation without a duplicate-key exception. Keeping abbreviations
            // distinct matters if any caller maps an abbreviation back to its code.
            return new Dictionary<string, string>()
            {
                { "01","CH"},
                { "02","DM"},
                { "03","DMI"},
                { "04","DS"},
                { "05","DSI"},
                { "06","DR"},
                { "07","LC"},
                { "08","NCC"},
                { "09","NCE"},
                { "10","NCI"},
                { "11","NCR"},
                { "12","NP"},
                { "13","NPR"},
                { "14","TM"},
                { "15","TS"},
                { "16","NS"},
                { "17","RC"},
                { "18","FAT"},
                { "19","ND"},
                { "20","AP"},
                { "21","ME"},
                { "22","PC"},
                { "23","NF"},
                { "24","DD"},
                { "25","CPR"},
                { "30","EC"},
                { "31","CC"},
                { "32","BP"},
                { "99","OU"}
            };

        }

        /// <summary>
        /// Lists the occurrence codes that can come back from the bank, each with a description and
        /// the title status it implies. Only "00" maps to StatusDeBoletoEnum.Baixado. Every other
        /// entry, including "99", maps to Rejeitado, so a caller that sets a title's status from
        /// this list marks it settled only on "00". Unlike the dictionaries, this is a List, so a
        /// duplicate code would not throw; a search by code would just return whichever match it
        /// reaches first, silently hiding the other entry.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // StatusTitulo is an int, so each enum member is cast to int and then passed through
            // the To<int> extension imported from MeldeVel.Infra.Tipos.Extensoes. Codes are two
            // characters from "00" to "99", except "100", which has three; "75" and "98" are
            // absent, so a lookup on either finds nothing. Descriptions are not unique: "Tipo de
            // Operação Inválido." appears under both "10" and "56", so any mapping must go by
            // Codigo, never by Descricao. C# initializer syntax accepts the trailing comma after
            // the last entry.
            return new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria(){ Codigo= "00", Descricao= "Débito/crédito efetuado." , StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "01", Descricao= "Número Remessa Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "02", Descricao= "Arquivo sem HEADER." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "03", Descricao= "Tipo Registro Invalido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "04", Descricao= "Código Banco Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "05", Descricao= "Insuficiência de Fundos." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "06", Descricao= "Tipo Serviço Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "07", Descricao= "Código do Convênio Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "08", Descricao= "Código da Remessa Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "09", Descricao= "Outras Restrições." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "10", Descricao= "Tipo de Operação Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "11", Descricao= "Agência Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "12", Descricao= "Número da Conta Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "13", Descricao= "Número de Lote Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "14", Descricao= "Código Segmento Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "15", Descricao= "Tipo Movimento Inválido" , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "16", Descricao= "Banco Favorecido Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "17", Descricao= "Nome do Favorecido Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "18", Descricao= "Seu Número Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "19", Descricao= "Data de Pagamento Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "20", Descricao= "Tipo de Moeda Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "21", Descricao= "Quantidade de Moeda Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "22", Descricao= "Valor de Pagamento Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "23", Descricao= "Tipo de Inscrição Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "24", Descricao= "Número de Inscrição Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "25", Descricao= "Logradouro/Complemento Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "26", Descricao= "Num. Local do Favorecido Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "27", Descricao= "Código Documento Favorecido Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "28", Descricao= "Bairro do Favorecido Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "29", Descricao= "Cidade do Favorecido Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "30", Descricao= "Num. CEP/Complemento Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "31", Descricao= "Estado do Favorecido Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "32", Descricao= "Código de Barras Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "33", Descricao= "Nome do Cedente Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "34", Descricao= "Data de Vencimento Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "35", Descricao= "Valor do Título Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "36", Descricao= "Qtde Regist. Lote C/Diferença." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "37", Descricao= "Valor Regist. Lote C/Diferença." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "38", Descricao= "Lote sem TRAILLER." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "39", Descricao= "Remessa sem TRAILLER." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "40", Descricao= "Total Registros do TRAILLER Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "41", Descricao= "Valor Total Registros do TRAILLER Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "42", Descricao= "Lote Fora de Seqüência." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "43", Descricao= "Nome Empresa Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "44", Descricao= "Num. Seq. De Registro Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "45", Descricao= "Nome do Banco Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "46", Descricao= "Data Movimento Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "47", Descricao= "Identificação Cliente Empresa Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "48", Descricao= "Código do Movimento Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "49", Descricao= "Tot. Lote no Arq C/Diferença." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "50", Descricao= "Convênio não Cadastrado." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "51", Descricao= "Parâmetro Transmissão não Cadastrado." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "52", Descricao= "Compromisso não Cadastrado." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "53", Descricao= "Agência Inativa." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "54", Descricao= "Agendamento já efetivado." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "55", Descricao= "Lote sem HEADER." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "56", Descricao= "Tipo de Operação Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "57", Descricao= "Agência Invalida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "58", Descricao= "Cadastramento Convênio Incompleto." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "59", Descricao= "Situação Atual Convênio não ativo." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "60", Descricao= "Conta a Debitar Inexistente no Cadastro de Optantes." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "61", Descricao= "Conta Compromisso Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "62", Descricao= "Número do Convênio Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "63", Descricao= "Tipo de Compromisso Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "64", Descricao= "Número de Compromisso Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "65", Descricao= "Mais de 1 TRAILLER na Remessa." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "66", Descricao= "Remessa com Erro." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "67", Descricao= "Data Opção Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "68", Descricao= "Qtde Moeda Lote C/Diferença." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "69", Descricao= "Optante já cadastrado para este Convênio." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "70", Descricao= "Indicação de Aviso sem endereço." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "71", Descricao= "Cód. De Barras/Cód. Banco Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "72", Descricao= "Cód. De Barras/Cód.Moeda Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "73", Descricao= "Cód de Barras/Dígito Verificador Geral Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "74", Descricao= "Código de Barras/Valor do Título Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "76", Descricao= "Quantidade de Parcelas Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "77", Descricao= "Indicador Bloqueio Parcela Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "78", Descricao= "Cadastro de Optantes Inexistente." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "79", Descricao= "Opção de Aviso sem endereço." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "80", Descricao= "Opção de Doc/OP sem endereço." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "81", Descricao= "Conta não Cadastrada." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "82", Descricao= "Tipo de Conta Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "83", Descricao= "Tipo de Operação diverge de Tipo de Compromisso." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "84", Descricao= "Tipo de Operação diverge com Tipo de Serviço." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "85", Descricao= "Data Cancelamento Expirada." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "86", Descricao= "Agendamento não Encontrado." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "87", Descricao= "Valor do débito maior que o valor limite." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "88", Descricao= "Índice Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "89", Descricao= "Data Atual do Compromisso não Ativa." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "90", Descricao= "Histórico não cadastrado." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "91", Descricao= "Registro já Existente na Base." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "92", Descricao= "Forma Parcelamento/Período Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "93", Descricao= "Erro no acesso TAB Parâmetro de Optantes." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "94", Descricao= "Convênio não cadastrado na TAB Parâmetro Optantes." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "95", Descricao= "Arquivo com data vencimento inferior a 03 dias úteis." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "96", Descricao= "Manutenção de Cadastro." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "97", Descricao= "Câmara de Compensação Inválida." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "99", Descricao= "Cancelamento Conforme Solicitado." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria(){ Codigo= "100", Descricao= "Código DOC Favorecido Inválido." , StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()},

            };

        }
    }
}
