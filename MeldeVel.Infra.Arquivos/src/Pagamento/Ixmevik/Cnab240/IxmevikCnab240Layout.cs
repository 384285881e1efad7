/*
 * Describes a CNAB 240 payment layout tied to bank code 637 and country BR. It exposes fixed
 * identifiers and flags as properties and builds three lookup tables on demand: purpose codes to
 * descriptions, return codes to descriptions, and the same return codes to a numeric status. The
 * two return-code tables use identical keys, so any code found in one also resolves in the other.
 * Nothing is cached or shared between calls, because every getter and method builds a new object
 * when it runs, so callers need no particular call order.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240
{
    /// <summary>
    /// The class has no fields and no constructor logic, so instances are interchangeable and hold
    /// no state. Each property and table is rebuilt from literals whenever it is read. Editing a
    /// returned list or dictionary therefore changes only that caller's copy and never affects a
    /// later read.
    /// </summary>
    public class IxmevikCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// Identifier string that joins the bank code listed in CodigosDeBanco with the layout
        /// family, giving "637" + "_" + "CNAB240". If the bank code below changes, this string does
        /// not follow it automatically, so both must be edited together to stay consistent.
        /// </summary>
        public string CodigoDoLayout => "637_CNAB240";
        /// <summary>
        /// Human-readable label only; nothing in this class parses or compares it, so changing the
        /// text does not affect how codes are resolved.
        /// </summary>
        public string DescricaoDoLayout => "Ixmevik Padrao CNAB 240";
        /// <summary>
        /// Expression-bodied property, so each read allocates a new one-element list. Adding to or
        /// clearing the list a caller receives has no effect on the next read, which again returns
        /// just "637". The code is kept as a three-character string, not a number, so any
        /// comparison against it must use the same zero-padded text.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "637" };
        /// <summary>
        /// Also rebuilt on every access, holding the single two-letter code "BR". Matching against
        /// it is an ordinary string comparison, so "br" in lowercase would not be equal.
        /// </summary>
        public List<string> Paises => new List<string>() { "BR" };
        /// <summary>
        /// Converts the enum member LayoutRemessaERetorno with the To&lt;int&gt;() extension each
        /// time the property is read, so the value exposed here is an int rather than the enum
        /// itself. Code that compares it must convert the enum the same way; comparing against a
        /// different member's converted value will not match.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Fixed flag that is independent of the tables below. The return-code tables still contain
        /// the PA–PN entries and map them to a status, so those codes resolve even though this
        /// property reports false.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Returns the table of payment purpose codes, keyed by two-digit zero-padded strings from
        /// "01" to "08", eight entries in all. Lookups use the dictionary's default ordinal,
        /// case-sensitive comparer, so a key must match exactly: "1" or " 1" will not find "01".
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Every description string carries trailing spaces after its text, so the stored
            // values are longer than the visible words. A caller that displays the text or
            // compares it with other text may need to trim it first, otherwise an equality check
            // against the bare phrase fails. Keys are added one at a time through the collection
            // initializer, so a repeated key would throw ArgumentException when this method runs
            // rather than when the code is built.
            Dictionary<string, string> finalidades =
                new Dictionary<string, string>()
                { { "01", "Crédito em Conta                                                              "},
{"02", "Pagamento de Aluguel/Condomínio                                               "},
{"03", "Pagamento de Duplicata/Títulos                                                "},
{"04", "Pagamento de Dividendos                                                       "},
{"05", "Pagamento de Mensalidade Escolar                                              "},
{"06", "Pagamento de Salários                                                         "},
{"07", "Pagamento a Fornecedores                                                      "},
{"08", "Operações de Câmbios/Fundos/Bolsa de Valores                                  "},
                };

            // A new dictionary is built on each call, so callers may add or remove entries freely
            // without affecting other callers or later calls.
            return finalidades;
        }

        /// <summary>
        /// Returns the return-code table with 93 entries. The keys are the numeric codes "00" to
        /// "03" plus letter pairs grouped by first letter: AA–AZ, BA–BS, CA–CP, HA–HI, ZG–ZK and
        /// PA–PN. Every key is exactly two characters, and lookup is ordinal and case-sensitive.
        /// For example "AG" resolves, but "ag" or "AG " (with a trailing space) raises
        /// KeyNotFoundException through the indexer. Use TryGetValue when the input may come from
        /// an unexpected source.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // The descriptions here are padded with trailing spaces to a common width, wider than
            // those in ObterFinalidades, so the same trimming caution applies before display or
            // comparison. Some descriptions contain non-ASCII characters such as accented letters,
            // the en dash and the degree-style ordinal sign. Any writer that emits this text into
            // a file must use an encoding that can represent them. A duplicate key added here
            // throws ArgumentException during the call itself, so a new code must first be checked
            // against the existing list.
            Dictionary<string, string> ocorrencias =
                new Dictionary<string, string>() { { "00", "Crédito ou Débito Efetivado                                                                       " },
{"01", "Insuficiência de Fundos - Débito Não Efetuado                                                     "},
{"02", "Crédito ou Débito Cancelado pelo Pagador/Credor                                                   "},
{"03", "Débito Autorizado pela Agência - Efetuado                                                         "},
{"AA", "Controle Inválido                                                                                 "},
{"AB", "Tipo de Operação Inválido                                                                         "},
{"AC", "Tipo de Serviço Inválido                                                                          "},
{"AD", "Forma de Lançamento Inválida                                                                      "},
{"AE", "Tipo/Número de Inscrição Inválido                                                                 "},
{"AF", "Código de Convênio Inválido                                                                       "},
{"AG", "Agência/Conta Corrente/DV Inválido                                                                "},
{"AH", "Nº Seqüencial do Registro no Lote Inválido                                                        "},
{"AI", "Código de Segmento de Detalhe Inválido                                                            "},
{"AJ", "Tipo de Movimento Inválido                                                                        "},
{"AK", "Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido                          "},
{"AL", "Código do Banco Favorecido, Instituição de Pagamento ou Depositário Inválido                      "},
{"AM", "Agência Mantenedora da Conta Corrente do Favorecido Inválida                                      "},
{"AN", "Conta Corrente/DV/Conta de Pagamento do Favorecido Inválido                                       "},
{"AO", "Nome do Favorecido Não Informado                                                                  "},
{"AP", "Data Lançamento Inválido                                                                          "},
{"AQ", "Tipo/Quantidade da Moeda Inválido                                                                 "},
{"AR", "Valor do Lançamento Inválido                                                                      "},
{"AS", "Aviso ao Favorecido - Identificação Inválida                                                      "},
{"AT", "Tipo/Número de Inscrição do Favorecido Inválido                                                   "},
{"AU", "Logradouro do Favorecido Não Informado                                                            "},
{"AV", "Nº do Local do Favorecido Não Informado                                                           "},
{"AW", "Cidade do Favorecido Não Informada                                                                "},
{"AX", "CEP/Complemento do Favorecido Inválido                                                            "},
{"AY", "Sigla do Estado do Favorecido Inválida                                                            "},
{"AZ", "Código/Nome do Banco Depositário Inválido                                                         "},
{"BA", "Código/Nome da Agência Depositária Não Informado                                                  "},
{"BB", "Seu Número Inválido                                                                               "},
{"BC", "Nosso Número Inválido                                                                             "},
{"BD", "Inclusão Efetuada com Sucesso                                                                     "},
{"BE", "Alteração Efetuada com Sucesso                                                                    "},
{"BF", "Exclusão Efetuada com Sucesso                                                                     "},
{"BG", "Agência/Conta Impedida Legalmente/Bloqueada                                                       "},
{"BH", "mpresa não pagou salário                                                                          "},
{"BI", "Falecimento do mutuário                                                                           "},
{"BJ", "Empresa não enviou remessa do mutuário                                                            "},
{"BK", "Empresa não enviou remessa no vencimento                                                          "},
{"BL", "Valor da parcela inválida                                                                         "},
{"BM", "Identificação do contrato inválida                                                                "},
{"BN", "Operação de Consignação Incluída com Sucesso                                                      "},
{"BO", "Operação de Consignação Alterada com Sucesso                                                      "},
{"BP", "Operação de Consignação Excluída com Sucesso                                                      "},
{"BQ", "Operação de Consignação Liquidada com Sucesso                                                     "},
{"BR", "Reativação Efetuada com Sucesso                                                                   "},
{"BS", "Suspensão Efetuada com Sucesso                                                                    "},
{"CA", "Código de Barras - Código do Banco Inválido                                                       "},
{"CB", "Código de Barras - Código da Moeda Inválido                                                       "},
{"CC", "Código de Barras - Dígito Verificador Geral Inválido                                              "},
{"CD", "Código de Barras - Valor do Título Inválido                                                       "},
{"CE", "Código de Barras - Campo Livre Inválido                                                           "},
{"CF", "Valor do Documento Inválido                                                                       "},
{"CG", "Valor do Abatimento Inválido                                                                      "},
{"CH", "Valor do Desconto Inválido                                                                        "},
{"CI", "Valor de Mora Inválido                                                                            "},
{"CJ", "Valor da Multa Inválido                                                                           "},
{"CK", "Valor do IR Inválido                                                                              "},
{"CL", "Valor do ISS Inválido                                                                             "},
{"CM", "Valor do IOF Inválido                                                                             "},
{"CN", "Valor de Outras Deduções Inválido                                                                 "},
{"CO", "Valor de Outros Acréscimos Inválido                                                               "},
{"CP", "Valor do INSS Inválido                                                                            "},
{"HA", "Lote Não Aceito                                                                                   "},
{"HB", "Inscrição da Empresa Inválida para o Contrato                                                     "},
{"HC", "Convênio com a Empresa Inexistente/Inválido para o Contrato                                       "},
{"HD", "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato                            "},
{"HE", "Tipo de Serviço Inválido para o Contrato                                                          "},
{"HF", "Conta Corrente da Empresa com Saldo Insuficiente                                                  "},
{"HG", "Lote de Serviço Fora de Seqüência                                                                 "},
{"HH", "Lote de Serviço Inválido                                                                          "},
{"HI", "Arquivo não aceito                                                                                "},
{"ZG", "Sistema em contingência – título vencido                                                          "},
{"ZH", "Sistema em contingência – título indexado                                                         "},
{"ZI", "Beneficiário divergente                                                                           "},
{"ZJ", "Limite de pagamentos parciais excedido                                                            "},
{"ZK", "Boleto já liquidado                                                                               "},
{"PA", "Pix não efetivado                                                                                 "},
{"PB", "Transação interrompida devido a erro no PSP do Recebedor                                          "},
{"PC", "Número da conta transacional encerrada no PSP do Recebedor                                        "},
{"PD", "Tipo incorreto para a conta transacional especificada                                             "},
{"PE", "Tipo de transação não é suportado/autorizado na conta transacional especificada                   "},
{"PF", "CPF/CNPJ do usuário recebedor não é consistente com o titular da contatransacional especificada   "},
{"PG", "CPF/CNPJ do usuário recebedor incorreto                                                           "},
{"PH", "Ordem rejeitada pelo PSP do Recebedor                                                             "},
{"PI", "ISPB do PSP do Pagador inválido ou inexistente                                                    "},
{"PJ", "Chave não cadastrada no DICT                                                                      "},
{"PK", "QR Code inválido/vencido                                                                          "},
{"PL", "Forma de iniciação inválida                                                                       "},
{"PM", "Chave de pagamento inválida                                                                       "},
{"PN", "Chave de pagamento não informada                                                                  "},
                };

            // Returned as a fresh instance on each call, so the caller owns it and may modify it.
            // Any key added or removed here must be mirrored in ObterSituacaoDasOcorrencias to
            // keep the two key sets identical.
            return ocorrencias;
        }
        /// <summary>
        /// Maps each return code to an int produced by converting a SituacaoDaOcorrenciaEnum member
        /// with To&lt;int&gt;(). Its key set matches ObterOcorrencias entry for entry, all 93 codes
        /// in the same groups, so a code read from a return record can be looked up in both tables.
        /// Trace for "03": the entry holds Liquidado.To&lt;int&gt;(). For "AG" it holds
        /// Rejeitado.To&lt;int&gt;(). Since only two enum members appear, the values fall into just
        /// those two converted numbers. The enum is reached through a partially qualified namespace
        /// path, so it resolves relative to this file's namespace.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Only "00" and "03" map to Liquidado here, and every other code maps to Rejeitado,
            // including the codes whose descriptions report a successful inclusion, change,
            // deletion or settlement. A code added to ObterOcorrencias needs an entry here too.
            // Without one, a caller that indexes this dictionary with that code gets a
            // KeyNotFoundException rather than a default status.
            Dictionary<string, int> situacao =
                new Dictionary<string, int>() { { "00", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "01", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "02", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "03", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "AA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AB", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AC", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AD", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AJ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AK", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AL", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AM", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AN", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AP", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AQ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AR", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AS", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AT", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AU", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AV", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AW", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AX", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AY", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AZ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BB", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BC", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BD", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BJ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BK", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BL", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BM", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BN", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BP", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BQ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BR", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BS", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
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
                { "CK", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CL", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CM", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CN", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CP", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HB", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HC", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HD", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HF", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZG", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZH", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZI", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZJ", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZK", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PA", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PB", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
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
                };

            // Like the other tables, this dictionary is rebuilt on every call, with each enum
            // conversion repeated for all entries. Callers that look up many codes in a loop can
            // fetch it once and reuse the instance instead of calling this method per code.
            return situacao;
        }
    }
}
