/*
 * Supplies one bank's fixed code tables for boleto collection files. These are remittance
 * instruction codes, document species with their descriptions and abbreviations, and return
 * occurrence codes with the boleto status each one implies. Each override builds a new collection
 * from literals and returns it. The class therefore keeps no state and needs no call order, and a
 * caller that edits a returned dictionary or list changes only its own copy. The species
 * description table and the species abbreviation table use the same seven keys, so a code found in
 * one is also found in the other. Only the rejected-entry occurrence carries a nested list of
 * reason codes.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste
{
    /// <summary>
    /// The class declares no fields and no constructor, so all of its behaviour lives in the four
    /// overrides below, and each works on its own. Every code is a two-character, zero-padded
    /// string. A caller that looks up "1" instead of "01" gets false from ContainsKey or
    /// TryGetValue, and a KeyNotFoundException from the dictionary indexer. Callers that hold
    /// numbers must format them with two digits before any lookup. Descriptions come back exactly
    /// as written, with their trailing spaces and tabs, because nothing in this class trims them.
    /// </summary>
    public class TabelasDoBancoDoNordeste : TabelasDoBanco
    {
        /// <summary>
        /// Maps each remittance action code to its description, and holds fourteen codes. The codes
        /// are not continuous: "03", "05" and "11" are absent, and so is everything between "13"
        /// and "31", and between "33" and "99". A lookup of any of these with TryGetValue returns
        /// false. For example, "09" resolves to the protest request and "10" to its opposite, while
        /// "11" finds nothing. The "01" description is padded with tab characters while the others
        /// are padded with spaces, so the stored strings differ in length and content from what
        /// their visible text suggests.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // A collection initializer calls Add once for each pair in order. If someone adds a
            // second entry with a key that is already present, such as another "02", the
            // dictionary throws an ArgumentException every time this method runs. The compiler
            // does not catch this. A new action code must therefore get a key that is not already
            // in the list. The dictionary uses the default ordinal string comparer, so keys must
            // match exactly, including any leading zero.
            return new Dictionary<string, string>()
            {
                { "01", "Entrada Normal.\t\t\t\t\t\t\t" },
                { "02", "Pedido de Baixa.                          " },
                { "04", "Concessão de Abatimento.                  " },
                { "06", "Alteração de Vencimento.                  " },
                { "07", "Alteração do Uso da Empresa.              " },
                { "08", "Alteração do Seu Número.                  " },
                { "09", "Protestar.                                " },
                { "10", "Não Protestar.                            " },
                { "12", "Inclusão de Ocorrência.                   " },
                { "13", "Exclusão de Ocorrência.                   " },
                { "31", "Alteração de Outros Dados.                " },
                { "32", "Pedido de Devolução.                      " },
                { "33", "Pedido de Devolução (entregue ao Sacado). " },
                { "99", "Pedido dos Títulos em Aberto.             " },
            };
        }

        /// <summary>
        /// Maps each document species code to a readable description. There are seven codes: "01"
        /// through "06", plus "19". Codes "07" to "18" are not defined, so a species code in that
        /// range has no description here. Any species added to this method also needs a key in
        /// ObterSiglaEspeciesDeDocumentos. Without it, the two tables stop sharing a key set, and a
        /// lookup that succeeds in one table can fail in the other.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The same duplicate-key rule applies: a repeated key throws ArgumentException when
            // the dictionary is built, so each new species needs a fresh code. The "01"
            // description ends in tab characters while the others end in spaces. Code that
            // compares, aligns or writes these strings into fixed-width output must allow for
            // that, or trim them first.
            return new Dictionary<string, string>()
            {
                { "01", "Duplicata Mercantil \t\t\t\t\t" },
                { "02", "Nota Promissória.                     " },
                { "03", "Cheque.                               " },
                { "04", "Carnê.                                " },
                { "05", "Recibo.                               " },
                { "06", "Duplicata Prest. Serviços             " },
                { "19", "Outros.                               " },
            };
        }

        /// <summary>
        /// Maps each document species code to its short abbreviation, using the same seven keys as
        /// ObterEspeciesDeDocumentos. All abbreviations are two letters except "19", which maps to
        /// the three-letter "OUT". Code that places the abbreviation into a fixed two-character
        /// slot must handle that one case.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // A worked example: the code "06" resolves to the services duplicate description in
            // ObterEspeciesDeDocumentos and to "DS" here. The code "19" resolves to the "other"
            // description there and to "OUT" here. A code such as "07" is found in neither table.
            return new Dictionary<string, string>()
            {
                { "01", "DM" },
                { "02", "NP" },
                { "03", "CH" },
                { "04", "CR" },
                { "05", "RC" },
                { "06", "DS" },
                { "19", "OUT" },
            };
        }

        /// <summary>
        /// Lists the return occurrence codes with a description and the boleto status each one
        /// implies. The status is stored as the int produced by the To&lt;int&gt; extension on
        /// StatusDeBoletoEnum. There are eighteen entries. "02" gives Confirmado. "06", "09" and
        /// "15" give Baixado, covering normal settlement, simple write-off and automatic write-off.
        /// "51" gives Rejeitado. The other thirteen give NaoAlterar, so alterations, protest
        /// confirmations and abatement notices leave the title's status as it is. Because this is a
        /// List rather than a dictionary, a lookup by code must search the entries, and adding a
        /// duplicate code would not throw.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Only the "51" rejected-entry occurrence sets Motivos in its initializer; the other
            // seventeen leave it unset here. Its reason list has seventy-seven codes, "01" through
            // "77", with no gaps. Each one carries Rejeitado, the same status as the parent, so
            // the reason code never changes the resulting status. Several descriptions repeat
            // under different codes: "33" and "54" both describe an invalid state, and "37" and
            // "50" both describe a title digit that does not match. Code that maps a returned
            // reason should therefore match on Codigo and not on Descricao.
            return new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria{ Codigo = "02", Descricao = "Entrada Confirmada.\t\t\t\t\t\t", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "04", Descricao = "Alteração.                                 ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "06", Descricao = "Liquidação Normal.                         ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "07", Descricao = "Pagamento por Conta.                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "08", Descricao = "Pagamento por Cartório.                    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "09", Descricao = "Baixa Simples.                             ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "10", Descricao = "Devolvido - Protestado                     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "11", Descricao = "Em ser.                                    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "12", Descricao = "Abatimento Concedido.                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "13", Descricao = "Abatimento Cancelado.                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "14", Descricao = "Vencimento Alterado.                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "15", Descricao = "Baixa Automática                           ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria{ Codigo = "18", Descricao = "Alteração Depositária.                     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "19", Descricao = "Confirmação de Protesto.                   ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "20", Descricao = "Confirmação de Sustar-Protesto.            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "21", Descricao = "Alteração Informações de Controle da Empresa", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{ Codigo = "22", Descricao = "Alteração Seu Número.                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria{
                    Codigo = "51", Descricao = "Entrada Rejeitada                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo{ Codigo = "01", Descricao = "Falta valor do IOC.\t\t\t\t\t\t\t", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "02", Descricao = "Não permite desconto/ abatimento.              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "03", Descricao = "Código do serviço inválido.                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "04", Descricao = "Novo vencimento igual/ menor que o da entrada. ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "05", Descricao = "Novo vencimento igual ao do Título.            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "06", Descricao = "Espécie Documento Inválida.                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "07", Descricao = "Espécie Documento Inexistente.                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "08", Descricao = "Tipo Operação Inválida.                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "09", Descricao = "Tipo Operação Inexistente.                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "10", Descricao = "Contrato Proibido para esta Carteira.          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "11", Descricao = "Falta Número do Contrato.                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "12", Descricao = "Proibido Informar Tipo de Conta.               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "13", Descricao = "Tipo de Conta do Contrato Inexistente.         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "14", Descricao = "Dígito de Contrato não confere.                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "15", Descricao = "Contrato Inexistente.                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "16", Descricao = "Data de Emissão Inválida.                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "17", Descricao = "Falta Valor do Título.                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "18", Descricao = "Vencimento Inválido.                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "19", Descricao = "Data Vencimento Anterior a Emissão.            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "20", Descricao = "Falta Vencimento Desconto.                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "21", Descricao = "Data Desconto Inválida.                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "22", Descricao = "Data Desconto Posterior ao Vencimento.         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "23", Descricao = "Falta Valor Desconto.                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "24", Descricao = "Falta Mora-1-Dia.                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "25", Descricao = "Banco/Agência Cobrador Inexistente.            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "26", Descricao = "BCO/AGE Cobrador não Cadastrado.               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "27", Descricao = "Código Pessoa Inválido.                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "28", Descricao = "Falta CEP, Banco e Agência Cobrador.           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "29", Descricao = "Falta Nome Sacado.                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "30", Descricao = "Falta Endereço.                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "31", Descricao = "Falta Cidade.                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "32", Descricao = "Falta Estado.                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "33", Descricao = "Estado Inválido.                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "34", Descricao = "Falta CPF/ CGC do Sacado.                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "35", Descricao = "Falta numeração - Bloquete emitido.            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "36", Descricao = "Título Pré-Numerado já Existente.              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "37", Descricao = "Dígito do Título Não Confere.                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "38", Descricao = "Proibido Protestar.                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "39", Descricao = "Proibido título pré-numerado p/ Correspondente.", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "40", Descricao = "Dígito Cliente/ Contrato com Erro.             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "41", Descricao = "Dígito Nosso Número com Erro.                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "42", Descricao = "Título Inexistente.                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "43", Descricao = "Título Liquidado.                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "44", Descricao = "Título Não Pode Ser Baixado.                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "45", Descricao = "Valor Nominal Incorreto.                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "46", Descricao = "Proibido Taxa – Multa p/ Correspondente.       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "47", Descricao = "Falta Tipo de Conta do Contrato.               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "48", Descricao = "Tipo de Conta Inexistente.                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "49", Descricao = "Dígito Contrato Não Confere.                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "50", Descricao = "Dígito do Título Não Confere.                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "51", Descricao = "Título Inexistente ou Liquidado.               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "52", Descricao = "Valor Abatimento Inválido.                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "53", Descricao = "Data Vencimento Inválida.                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "54", Descricao = "Estado Inválido.                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "55", Descricao = "Falta Tipo de Pessoa P/ Alteração de CGC/ CPF. ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "56", Descricao = "CPF/ CGC com Erro.                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "57", Descricao = "Data Emissão Inválida.                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "58", Descricao = "Data Vencimento Desconto Inválida.             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "59", Descricao = "Aceite Inválido para Espécie Documento.        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "60", Descricao = "Não Aceite Inválido para Espécie Documento.    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "61", Descricao = "Banco/ Agência Cobrador Inválido.              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "62", Descricao = "Limite Operacional Não Cadastrado.             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "63", Descricao = "Título já em situação de protesto.             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "64", Descricao = "Proibido alterar vencimento título descontado. ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "65", Descricao = "Proibido informar nosso número p/ cod. carteira.", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "66", Descricao = "Falta vencimento desconto-2.                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "67", Descricao = "Data desconto-2 inválida.                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "68", Descricao = "Data desconto-2 posterior ao vencimento.       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "69", Descricao = "Falta valor desconto-2.                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "70", Descricao = "Data vencimento desconto-2 inválida.           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "71", Descricao = "IOC maior que valor do título.                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "72", Descricao = "CEP não pertence ao Estado.                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "73", Descricao = "Seu número já existente.                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "74", Descricao = "Moeda Inválida para o tipo de Operação.        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "75", Descricao = "Moeda inexistente.                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "76", Descricao = "Nosso número/ dígito com erro.                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo{ Codigo = "77", Descricao = "Dias vencidos superior ao prazo de devolução.  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    }
                }
            };
        }
    }
}
