/*
 * Describes one payment file layout, the CNAB 240 format for bank code 212, through the
 * ILayoutDePagamento and ILayoutBancario contracts. The identification members return fixed
 * values: a layout code, a display description, the bank codes and countries it applies to, a
 * layout type taken from an enum, and a flag that turns PIX handling off. Three methods return
 * lookup tables keyed by two-character codes: payment purposes, return occurrences with their
 * texts, and the situation each occurrence code stands for. The class holds no fields or state, so
 * members can be called in any order, and each call builds a fresh object.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;


namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240
{
    /// <summary>
    /// Stateless implementation of both layout interfaces. Nothing is cached, so every property
    /// getter and Obter method allocates its result anew, and a caller that edits a returned list
    /// or dictionary changes only its own copy. The two occurrence tables are meant to be read with
    /// the same key, so a new code added to one of them needs a matching entry in the other.
    /// </summary>
    public class BancoOriginalCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        #region ILayout
        /// <summary>
        /// Esse código será usado para identificar qual o tipo de layout foi importado
        /// </summary>
        public string CodigoDoLayout
        {
            // Joins the bank code "212", which also appears in CodigosDeBanco, with the format
            // name. Both are separate literals, so changing the bank code in one place does not
            // update the other, and anything that stored this code from an earlier import would
            // stop matching.
            get { return "212_CNAB240"; }
        }



        /// <summary>
        /// Human-readable name of the layout, returned as a fixed literal with no localization or
        /// formatting applied.
        /// </summary>
        public string DescricaoDoLayout
        {
            // Plain text with no trailing padding, unlike the description values in the lookup
            // tables further down.
            get { return "Banco Original Padrao CNAB 240"; }
        }


        /// <summary>
        /// Códigos dos bancos
        /// </summary>
        public List<string> CodigosDeBanco
        {
            // Each read builds a new list, so adding or removing items on the result has no effect
            // on what the next read returns.
            get
            {
                // Holds a single entry. The code is a three-digit string matched as text, so it
                // equals neither the integer 212 nor a differently padded form such as "0212".
                return new List<string>()
                {
                    "212"
                };
            }
        }

        /// <summary>
        /// Caso o layout alguma porpriedade especifica para um pais, definir aqui em qual pais ele deve ser usado. 
        /// </summary>
        public List<string> Paises
        {
            // As with CodigosDeBanco, a new single-item list is created on every read, so callers
            // cannot alter the country set for later reads.
            get
            {
                // "BR" is an uppercase two-letter country code stored as a string; under an
                // ordinal comparison it would not match "br".
                return new List<string>()
                {
                    "BR"
                };
            }
        }
        /// <summary>
        /// The property is typed int, so the enum member is converted before it is returned. The
        /// number a caller sees is whatever value the enum assigns to LayoutRemessaERetorno.
        /// </summary>
        public int TipoLayout
        {
            get
            {
                // The conversion goes through the To<int> extension imported from
                // MeldeVel.Infra.Tipos.Extensoes. Changing the value assigned to
                // LayoutRemessaERetorno in its enum changes the int reported here, and any stored
                // or compared copy of that number would no longer line up.
                return EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
            }
        }

        //Indica se deve-se chamar ou nao o gerador e importador de arquivo PIX
        public bool PixImplementado { get { return false; } }

      
        #endregion

        /// <summary>
        /// Returns the payment purpose codes as a new dictionary keyed by two-digit strings with
        /// leading zeros. Keys run from "01" to "13" and then from "16" to "19"; "14" and "15" are
        /// not present. A lookup with the indexer for those keys, or for an unpadded key such as
        /// "1", throws KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // The descriptions are padded with trailing spaces so the values line up, and that
            // padding is part of each value. Exact string comparisons against the text must
            // include the spaces or trim first. A repeated key in this initializer would make Add
            // throw ArgumentException each time the method runs, not at compile time.
            return new Dictionary<string, string>
            {
                { "01", "Crédito em Conta                                           " },
                { "02", "Pagamento de Aluguel/Condomínio                            " },
                { "03", "Pagamento de Duplicata/Títulos                             " },
                { "04", "Pagamento de Dividendos                                    " },
                { "05", "Pagamento de Mensalidade Escolar                           " },
                { "06", "Pagamento de Salários                                      " },
                { "07", "Pagamento a Fornecedores                                   " },
                { "08", "Operações de Câmbios/Fundos/Bolsa de Valores               " },
                { "09", "Repasse de Arrecadação/Pagamento de Tributos               " },
                { "10", "Transferência Internacional em Real                        " },
                { "11", "DOC para Poupança                                          " },
                { "12", "DOC para Depósito Judicial                                 " },
                { "13", "Outros                                                     " },
                { "16", "Pagamento de bolsa auxílio                                 " },
                { "17", "Remuneração à cooperado                                    " },
                { "18", "Pagamento de honorários                                    " },
                { "19", "Pagamento de prebenda (Remuneração a padres e sacerdotes)  " },
            };
        }
        /// <summary>
        /// Maps each return occurrence code to its description. Codes are two characters: either
        /// digits such as "00" and "01", or uppercase letters mixed with digits such as "AG" or
        /// "H1". The dictionary uses the default string comparer, which is ordinal and
        /// case-sensitive, so "ag" finds nothing. Only "00" describes an effected credit or debit.
        /// The other entries describe errors, rejections or notices about the file, the batch or a
        /// single entry.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Values are space-padded to line up; "HD" is long enough to fill the width with no
            // padding. Example: key "AG" returns "Agência/Conta Corrente/DV Inválido" followed by
            // trailing spaces, which a caller showing or storing the text may want to trim. The
            // same ArgumentException rule for repeated keys applies here as in ObterFinalidades.
            return new Dictionary<string, string>
            {
                { "00", "Crédito ou Débito Efetivado                                           " },
                { "01", "Saldo Insuficiente                                                    " },
                { "AB", "Tipo de Operação Inválido                                             " },
                { "AC", "Tipo de Serviço Inválido                                              " },
                { "AD", "Forma de Lançamento Inválida                                          " },
                { "AE", "Tipo/Número de Inscrição Inválido                                     " },
                { "AF", "Código de Convênio Inválido                                           " },
                { "AG", "Agência/Conta Corrente/DV Inválido                                    " },
                { "AH", "Nº Seqüencial do Registro no Lote Inválido                            " },
                { "AI", "Código de Segmento de Detalhe Inválido                                " },
                { "AJ", "Tipo de Movimento Inválido                                            " },
                { "AL", "Código do Banco Favorecido ou do Pagador Inválido                     " },
                { "AM", "Agência do Favorecido Inválida                                        " },
                { "AN", "Conta Corrente/DV do Favorecido Inválido                              " },
                { "AO", "Nome do Favorecido Não Informado                                      " },
                { "AP", "Data Inválida                                                         " },
                { "AQ", "Tipo/Quantidade da Moeda Inválido                                     " },
                { "AR", "Valor do Lançamento Inválido                                          " },
                { "AT", "Tipo/Número de Inscrição do Favorecido/Pagador Inválido               " },
                { "AU", "Logradouro do Favorecido Não Informado                                " },
                { "AV", "Nº do Local do Favorecido Não Informado                               " },
                { "AW", "Bairro/Cidade do Favorecido Não Informada                             " },
                { "AX", "CEP/Complemento do Favorecido Inválido                                " },
                { "AY", "Sigla do Estado do Favorecido Inválida                                " },
                { "BB", "Número do Documento Inválido (Seu Número)                             " },
                { "BC", "Nosso Número Inválido                                                 " },
                { "BD", "Inclusão Efetuada com Sucesso                                         " },
                { "BE", "Alteração Efetuada com Sucesso                                        " },
                { "BF", "Exclusão Efetuada com Sucesso                                         " },
                { "CA", "Código de Barras - Código do Banco Inválido                           " },
                { "CB", "Código de Barras - Código da Moeda Inválido                           " },
                { "CC", "Código de Barras - Dígito Verificador Geral Inválido                  " },
                { "CD", "Código de Barras - Valor do Título Inválido                           " },
                { "CE", "Código de Barras - Campo Livre Inválido                               " },
                { "CF", "Valor do Documento Inválido                                           " },
                { "CG", "Valor do Abatimento Inválido                                          " },
                { "CH", "Valor do Desconto Inválido                                            " },
                { "CI", "Valor de Mora Inválido                                                " },
                { "CJ", "Valor da Multa Inválido                                               " },
                { "F1", "Liquidação de pagamento antecipado                                    " },
                { "H1", "Arquivo sem trailer                                                   " },
                { "HA", "Lote Não Aceito                                                       " },
                { "HC", "Convênio com a Empresa Inexistente                                    " },
                { "HD", "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato" },
                { "HE", "Tipo de Serviço Inválido para o Contrato                              " },
                { "HG", "Lote de Serviço Fora de Seqüência                                     " },
                { "HH", "Lote de Serviço Inválido                                              " },
                { "HI", "Arquivo não aceito                                                    " },
                { "HJ", "Tipo de Registro Inválido                                             " },
                { "HK", "Código Remessa / Retorno Inválido\t\t\t\t\t\t\t\t\t\t" },
                { "HL", "Versão de layout inválida                                             " },
                { "HU", "Grade Horária Encerrada                                               " },
                { "OF", "Pagamento antecipado                                                  " },
                { "PA", "Código de identificação para o Favorecido inválido                    " },
                { "PC", "Conta Salário não vinculada ao Convênio                               " },
                { "PD", "Pagamento cancelado por falta de autorização                          " },
                { "PE", "N° Sequencial do Arquivo inválido para processamento                  " },
                { "PF", "Data/valor inválidos para pagamento (Base CIP)                        " },
                { "PG", "Sistema em contingência – Pagamento realizado                         " },
                { "PH", "Conta Impedida Legalmente                                             " },
                { "PI", "Finalidade TED inválida                                               " },
                { "PJ", "Pagamento agendado/liquidado/cancelado anteriormente (duplicidade)    " },
                { "PK", "Tipo de Arquivo Inválido                                              " },
                { "PL", "Pagamento inválido                                                    " },
                { "PM", "Dados obrigatórios não informados ou conteúdo inválido                " },
                { "PN", "Endereço de e-mail ou número do celular incorreto                     " },
                { "PO", "Código de Profissão/Ocupação inválido                                 " },
                { "PQ", "Impedimento cadastral                                                 " },
                { "PR", "Funcionário já possui conta salário neste convênio                    " },
                { "PS", "Registro Detalhe incompleto                                           " },
                { "PT", "Conta Salário aberta                                                  " },
                { "TA", "Lote Não Aceito - Totais do Lote com Diferença                        " },
                { "TB", "Quantidades incorretas de lotes ou registros                          " },
                { "YA", "Título Não Encontrado                                                 " },
                { "ZE", "Título bloqueado na base                                              " },
                { "ZF", "Sistema em contingência – título valor maior que referência           " },
                { "ZG", "Sistema em contingência – título vencido                              " },
                { "ZH", "Sistema em contingência – título indexado                             " },
                { "ZI", "Beneficiário divergente                                               " },
                { "ZJ", "Limite de pagamentos parciais excedido                                " },
                { "ZK", "Boleto já liquidado                                                   " },
                { "ZO", "Boleto fora da faixa                                                  " },
            };
        }

        /// <summary>
        /// Classifies each occurrence code as an int taken from SituacaoDaOcorrenciaEnum. The key
        /// set matches ObterOcorrencias entry for entry, so a code found in one table is found in
        /// the other. "00" is the only key mapped to Liquidado; every other key maps to Rejeitado,
        /// so the result for this bank takes only two values. As with the other tables, a fresh
        /// dictionary is built on each call.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Worked example: code "00" yields Liquidado.To<int>() here and "Crédito ou Débito
            // Efetivado" in ObterOcorrencias. Code "HA" yields Rejeitado.To<int>() here and "Lote
            // Não Aceito" there. A code present in neither table, such as "ZZ", throws
            // KeyNotFoundException on an indexer lookup in both, unless callers use TryGetValue.
            // The enum is reached through the Bancos.Ocorrencias path written out in full on each
            // entry.
            return new Dictionary<string, int>
            {
                { "00", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "01", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AB", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AC", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AD", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AJ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AL", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AM", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AN", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AP", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AQ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AR", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AT", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AU", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AV", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AW", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AX", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AY", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BB", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BC", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BD", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CB", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CC", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CD", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CJ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "F1", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H1", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HC", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HD", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HJ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HK", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HL", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HU", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "OF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PC", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PD", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PJ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PK", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PL", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PM", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PN", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PQ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PR", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PS", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PT", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "TA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "TB", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZJ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZK", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
            };
        }
    }
}
