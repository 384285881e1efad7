/*
 * Supplies the fixed code tables for the 150-position layout: document species descriptions and
 * abbreviations, remittance action names, and the automatic-debit return occurrences with their
 * status. The methods override TabelasDoBanco, so a caller holding the base type gets these
 * tables. The return reader in this document creates a new instance for each file it reads and
 * calls only OcorrenciaBancarias, matching each F detail's code against it. The methods share no
 * state, and every lookup depends on exact two-character string codes with their leading zero.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    /// <summary>
    /// Code tables for this layout. Each call builds new instances, so callers may change the
    /// result without side effects.
    /// </summary>
    public class TabelasDoBancoSantander150 : TabelasDoBanco
    {
        /// <summary>
        /// The descriptions are padded with blanks to a shared width. Callers that show or compare
        /// them should trim first.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Keys are two-character strings compared ordinally, so a caller must pass the code
            // with its leading zero: "07" finds the Letra de Câmbio entry, while "7" does not.
            // Reading a missing key through the indexer throws KeyNotFoundException, while
            // TryGetValue returns false instead. The keys differ from the abbreviation table: "18"
            // and "25" appear here but have no abbreviation, and "30", "97" and "98" have an
            // abbreviation but no description.
            return new Dictionary<string, string>()
            {
                { "01", "Duplicata " },
                { "02", "DM Duplicata Mercantil        " },
                { "04", "DS Duplicata de Serviço       " },
                { "07", "LC Letra de Câmbio            " },
                { "12", "NP Nota Promissória           " },
                { "13", "NPR Nota Promissória Rural    " },
                { "17", "RC Recibo                     " },
                { "18", "FAT Fatura                    " },
                { "20", "AP Apólice de Seguro          " },
                { "25", "Cédula de Produto Rural       " },
                { "31", "BCC – Boleto Cartão de Crédito" },
                { "32", "BDP – Boleto de Proposta      " },
            };
        }

        /// <summary>
        /// "07" and "30" both map to "LC". Dictionary keys must stay unique, or building it throws
        /// at run time.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // An abbreviation is not always the prefix shown in the species description: "13"
            // reads "NPR" there but "NR" here, and "01" gives "DP" while its description has no
            // prefix at all. Because two codes share "LC", mapping an abbreviation back to a code
            // is not one-to-one, and searching the values for "LC" finds both "07" and "30". Codes
            // "18" and "25" have no entry here, so any step that needs both a description and an
            // abbreviation must handle a missing key in one of the two tables.
            return new Dictionary<string, string>()
            {
                { "01", "DP" },
                { "02", "DM" },
                { "04", "DS" },
                { "07", "LC" },
                { "30", "LC" },
                { "12", "NP" },
                { "13", "NR" },
                { "17", "RC" },
                { "20", "AP" },
                { "31", "BCC" },
                { "32", "BDP" },
                { "97", "CH" },
                { "98", "ND" },
            };
        }

        /// <summary>
        /// Actions sent in the remittance, keyed by a two-digit code. The keys are not in numeric
        /// order, and duplicate keys throw at run time.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The descriptions are padded with blanks to the width of the longest one, the "07"
            // entry, so trimming is needed before display or comparison. The asterisks in "15",
            // "16", "17" and "31" are part of the text and are not removed by trimming blanks.
            // Codes that fall between the listed ones, such as "03" or "13", have no entry, so a
            // lookup of them must be handled as missing. A Dictionary does not promise an
            // enumeration order, so callers that need a stable order should sort by key.
            return new Dictionary<string, string>()
            {
                { "01", "Entrada de boleto                                                      " },
                { "02", "Pedido de baixa                                                        " },
                { "04", "Concessão de abatimento                                                " },
                { "05", "Cancelamento de abatimento                                             " },
                { "06", "Alteração de vencimento                                                " },
                { "07", "Alteração da identificação do boleto na empresa (Controle Participante)" },
                { "08", "Alteração seu número                                                   " },
                { "09", "Pedido de Protesto                                                     " },
                { "18", "Pedido de Sustação de Protesto                                         " },
                { "10", "Concessão de Desconto                                                  " },
                { "11", "Cancelamento de desconto                                               " },
                { "12", "Transferência de Titularidade automática                               " },
                { "15", "Transferência da carteira Simples para a carteira Cessão**             " },
                { "16", "Baixa de Cessão por Descaracterização***                               " },
                { "17", "Baixa de Cessão por Pagamento***                                       " },
                { "31", "Alteração de outros dados*                                             " },
                { "47", "Alteração do Valor Nominal do boleto                                   " },
                { "48", "Alteração do Valor Mínimo ou Percentual Mínimo                         " },
                { "49", "Alteração do Valor Máximo ou Percentual Máximo                         " },
                { "98", "Não Protestar (Antes de iniciar o ciclo de protesto )                  " },
            };
        }

        /// <summary>
        /// Return codes for automatic debit. The reader matches them exactly against the whole code
        /// field. Only "00" and "31" count as paid (Baixado). Every other code, including "80", is
        /// marked Rejeitado.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // This is a List, not a Dictionary, so a repeated Codigo would not throw. The reader's
            // FirstOrDefault would return the first entry, and the later one would never be
            // reached. Every Codigo here has two characters, so only a return code of exactly two
            // characters can match: "01" finds the insufficient-funds entry, while "0001" finds
            // nothing and gives Pagamento false. The descriptions are padded with blanks to the
            // width of the "81" text, so they should be trimmed before display or comparison.
            return new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria() { Codigo = "00", Descricao = "Débito efetuado.                                                                                       ", StatusTitulo = (StatusDeBoletoEnum.Baixado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "01", Descricao = "Débito não efetuado - Insuficiência de fundos.                                                         ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "02", Descricao = "Débito não efetuado - Conta corrente não cadastrada.                                                   ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "04", Descricao = "Débito não efetuado - Outras restrições.                                                               ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "10", Descricao = "Débito não efetuado - Agência em regime de encerramento.                                               ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "12", Descricao = "Débito não efetuado - Valor inválido.                                                                  ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "13", Descricao = "Débito não efetuado - Data de lançamento inválida.                                                     ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "14", Descricao = "Débito não efetuado - Agência inválida.                                                                ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "15", Descricao = "Débito não efetuado - DAC da conta corrente inválido.                                                  ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "18", Descricao = "Débito não efetuado - Data do débito anterior à do processamento.                                      ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "19", Descricao = "Débito não efetuado - Agência/Conta não pertence ao CPF/CNPJ informado.                                ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "20", Descricao = "Débito não efetuado - Conta corrente conjunta não solidária.                                           ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "30", Descricao = "Débito não efetuado - Sem contrato de débito automático.                                               ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "31", Descricao = "Débito efetuado em data diferente da data informada - Feriado na praça de Débito                       ", StatusTitulo = (StatusDeBoletoEnum.Baixado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "80", Descricao = "Débito Autorizado – Convênio/Lançamento autorizado pelo Cliente                                        ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "81", Descricao = "Débito Não Autorizado – Convênio/Lançamento não autorizado pelo Cliente e prazo de autorização expirado", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "88", Descricao = "Inclusão convênio misto recusada. Existe cancelamento nos últimos 60 dias                              ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "89", Descricao = "Valor superior ao limite estabelecido pelo convênio                                                    ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "90", Descricao = "Data inferior a data de início do convênio                                                             ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "91", Descricao = "Valor superior ao limite estabelecido pelo consumidor                                                  ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "92", Descricao = "Conta com bloqueio                                                                                     ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "93", Descricao = "Conta não admite saldo negativo                                                                        ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "94", Descricao = "Conta cancelada                                                                                        ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "95", Descricao = "Conta não existe                                                                                       ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "96", Descricao = "Erro genérico do sistema contas correntes                                                              ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
                new OcorrenciaBancaria() { Codigo = "97", Descricao = "Conta fechada. É necessário ativar a conta                                                             ", StatusTitulo = (StatusDeBoletoEnum.Rejeitado).To<int>() },
            };
        }
    }
}
