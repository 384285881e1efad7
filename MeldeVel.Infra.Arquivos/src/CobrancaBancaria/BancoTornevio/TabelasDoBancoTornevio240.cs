/*
 * Holds the fixed code tables for the bank's CNAB 240 billing exchange: return occurrence codes
 * with the boleto status each implies, document species with full names and with bare
 * abbreviations, and remittance action codes. Each method builds and returns a new collection on
 * every call and shares no state with the others, so the methods can be called in any order.
 * Callers may also modify the results freely. All keys are two-digit strings, and the descriptive
 * texts carry trailing spaces out to a common width, so trim them before comparing or joining.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio
{
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Overrides the base class's table methods with this bank's values. BancoTornevioCob240Layout
    /// creates one instance and forwards each of its own table methods here.
    /// </summary>
    public class TabelasDoBancoTornevio240 : TabelasDoBanco
    {
        /// <summary>
        /// Maps each occurrence code from a return file to a description and a StatusTitulo, stored
        /// as the int form of a StatusDeBoletoEnum value. Several codes share a status. Liquidação
        /// (06) is the only code mapped to Baixado. Codes 05, 09, 17 and 25 map to Cancelado, and
        /// codes 28, 36, 48 and 49 map to NaoAlterar instead of a confirmed, rejected or cancelled
        /// outcome.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The codes are not contiguous. Codes 01, 10, 16, 18, 21, 22, 31, 32, everything from
            // 61 to 84, and everything above 86 have no entry, so a return code among them will
            // not be found here. For example, looking up code 03 finds the second item, whose
            // StatusTitulo is the int value of Rejeitado. Looking up 06 finds the Liquidação item
            // with Baixado.
            var itens = new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria { Codigo = "02", Descricao = "Entrada Confirmada                                                              ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "03", Descricao = "Entrada Rejeitada                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "04", Descricao = "Transferência de Carteira/Entrada                                               ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "05", Descricao = "Transferência de Carteira/Baixa                                                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "06", Descricao = "Liquidação                                                                      ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria { Codigo = "07", Descricao = "Confirmação do Recebimento da Instrução de Desconto                             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "08", Descricao = "Confirmação do Recebimento do Cancelamento do Desconto                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "09", Descricao = "Baixa                                                                           ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "11", Descricao = "Títulos em Carteira (Em Ser)                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "12", Descricao = "Confirmação Recebimento Instrução de Abatimento                                 ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "13", Descricao = "Confirmação Recebimento Instrução de Cancelamento Abatimento                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "14", Descricao = "Confirmação Recebimento Instrução Alteração de Vencimento                       ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "15", Descricao = "Franco de Pagamento                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "17", Descricao = "Liquidação Após Baixa ou Liquidação Título Não Registrado                       ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "19", Descricao = "Confirmação Recebimento Instrução de Protesto                                   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "20", Descricao = "Confirmação Recebimento Instrução de Sustação/Cancelamento de Protesto          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "23", Descricao = "Remessa a Cartório (Aponte em Cartório)                                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "24", Descricao = "Retirada de Cartório e Manutenção em Carteira                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "25", Descricao = "Protestado e Baixado (Baixa por Ter Sido Protestado)                            ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "26", Descricao = "Instrução Rejeitada                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "27", Descricao = "Confirmação do Pedido de Alteração de Outros Dados                              ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "28", Descricao = "Débito de Tarifas/Custas                                                        ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "29", Descricao = "Ocorrências do Pagador                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "30", Descricao = "Alteração de Dados Rejeitada                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "33", Descricao = "Confirmação da Alteração dos Dados do Rateio de Crédito                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "34", Descricao = "Confirmação do Cancelamento dos Dados do Rateio de Crédito                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "35", Descricao = "Confirmação do Desagendamento do Débito Automático                              ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "36", Descricao = "Confirmação de envio de e-mail/SMS                                              ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "37", Descricao = "Envio de e-mail/SMS rejeitado                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "38", Descricao = "Confirmação de alteração do Prazo Limite de Recebimento (a data deve ser        ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "39", Descricao = "Confirmação de Dispensa de Prazo Limite de Recebimento                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "40", Descricao = "Confirmação da alteração do número do título dado pelo Beneficiário             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "41", Descricao = "Confirmação da alteração do número controle do Participante                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "42", Descricao = "Confirmação da alteração dos dados do Pagador                                   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "43", Descricao = "Confirmação da alteração dos dados do Pagadorr/Avalista                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "44", Descricao = "Título pago com cheque devolvido                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "45", Descricao = "Título pago com cheque compensado                                               ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "46", Descricao = "Instrução para cancelar protesto confirmada                                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "47", Descricao = "Instrução para protesto para fins falimentares confirmada                       ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "48", Descricao = "Confirmação de instrução de transferência de carteira/modalidade de cobrança    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "49", Descricao = "Alteração de contrato de cobrança                                               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "50", Descricao = "Título pago com cheque pendente de liquidação                                   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "51", Descricao = "Título DDA reconhecido pelo Pagador                                             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "52", Descricao = "Título DDA não reconhecido pelo Pagador                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "53", Descricao = "Título DDA recusado pela CIP                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "54", Descricao = "Confirmação da Instrução de Baixa de Título Negativado sem Protesto             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "55", Descricao = "Confirmação de Pedido de Dispensa de Multa                                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "56", Descricao = "Confirmação do Pedido de Cobrança de Multa                                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "57", Descricao = "Confirmação do Pedido de Alteração de Cobrança de Juros                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "58", Descricao = "Confirmação do Pedido de Alteração do Valor/Data de Desconto                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "59", Descricao = "Confirmação do Pedido de Alteração do Beneficiário do Título                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "60", Descricao = "Confirmação do Pedido de Dispensa de Juros de Mora                              ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "85", Descricao = "Confirmação de Desistência de Protesto                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "86", Descricao = "Confirmação de cancelamento do Protesto                                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
            };

            // The list is built inside this call, so each caller gets its own instance, ordered
            // ascending by code as written.
            return itens;
        }

        /// <summary>
        /// Maps a two-digit species code to a display name, padded with trailing spaces, which for
        /// most entries starts with the species abbreviation followed by its full name. For
        /// example, key 12 gives NP Nota Promissória plus padding. The keys are 01 through 25 plus
        /// 99, the same set as ObterSiglaEspeciesDeDocumentos, so a code chosen from one table can
        /// always be looked up in the other.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // A collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException when this method runs, not at compile time. String keys compare
            // ordinally, so "2" does not match "02", and callers must pass the zero-padded form.
            return new Dictionary<string, string>
            {
                { "01", "CH Cheque                             " },
                { "02", "DM Duplicata Mercantil                " },
                { "03", "DMI Duplicata Mercantil p/ Indicação  " },
                { "04", "DS Duplicata de Serviço               " },
                { "05", "DSI Duplicata de Serviço p/ Indicação " },
                { "06", "DR Duplicata Rural                    " },
                { "07", "LC Letra de Câmbio                    " },
                { "08", "NCC Nota de Crédito Comercial         " },
                { "09", "NCE Nota de Crédito a Exportação      " },
                { "10", "NCI Nota de Crédito Industrial        " },
                { "11", "NCR Nota de Crédito Rural             " },
                { "12", "NP Nota Promissória                   " },
                { "13", "NPR Nota Promissória Rural            " },
                { "14", "TM Triplicata Mercantil               " },
                { "15", "TS Triplicata de Serviço              " },
                { "16", "NS Nota de Seguro                     " },
                { "17", "RC Recibo                             " },
                { "18", "FAT Fatura                            " },
                { "19", "ND Nota de Débito                     " },
                { "20", "AP Apólice de Seguro                  " },
                { "21", "ME Mensalidade Escolar                " },
                { "22", "PC Parcela de Consórcio               " },
                { "23", "NF Nota Fiscal                        " },
                { "24", "DD Documento de Dívida                " },
                { "25", "Cédula de Produto Rural               " },
                { "99", "Outros                                " }
            };
        }

        /// <summary>
        /// Returns just the abbreviation for each species code, with no padding. For example, key
        /// 03 gives DMI, the same letters that open entry 03 of ObterEspeciesDeDocumentos, and key
        /// 99 gives OUT.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // A new dictionary is created per call, so removing or changing entries in the result
            // leaves later calls unaffected. Adding a pair here needs a key not already present,
            // or construction throws.
            return new Dictionary<string, string>
{
    { "01", "CH" },
    { "02", "DM" },
    { "03", "DMI" },
    { "04", "DS" },
    { "05", "DSI" },
    { "06", "DR" },
    { "07", "LC" },
    { "08", "NCC" },
    { "09", "NCE" },
    { "10", "NCI" },
    { "11", "NCR" },
    { "12", "NP" },
    { "13", "NPR" },
    { "14", "TM" },
    { "15", "TS" },
    { "16", "NS" },
    { "17", "RC" },
    { "18", "FAT" },
    { "19", "ND" },
    { "20", "AP" },
    { "21", "ME" },
    { "22", "PC" },
    { "23", "NF" },
    { "24", "DD" },
    { "25", "CPR" },
    { "99", "OUT" }
};
        }

        /// <summary>
        /// Maps remittance action codes to padded descriptions. The keys run from 01 to 21, then
        /// 23, 24, 30, 31, 33 to 35 and 40 to 46. Codes such as 22, 25 to 29, 32 and 36 to 39 have
        /// no entry. A few numbers, such as 33 and 34, appear both here and in OcorrenciaBancarias,
        /// where the descriptions refer to the same change to credit-split data.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Reading an absent key through the indexer throws KeyNotFoundException, while
            // TryGetValue returns false. Callers that may receive codes outside this set, such as
            // 22, need the second form.
            return new Dictionary<string, string>
            {
                { "01", "Entrada de Títulos                                    " },
                { "02", "Pedido de Baixa                                       " },
                { "03", "Protesto para Fins Falimentares                       " },
                { "04", "Concessão de Abatimento                               " },
                { "05", "Cancelamento de Abatimento                            " },
                { "06", "Alteração de Vencimento                               " },
                { "07", "Concessão de Desconto                                 " },
                { "08", "Cancelamento de Desconto                              " },
                { "09", "Protesto                                              " },
                { "10", "Sustar Protesto e Baixar Título                       " },
                { "11", "Sustar Protesto e Manter em Carteira                  " },
                { "12", "Alteração de Juros de Mora                            " },
                { "13", "Dispensar Cobrança de Juros de Mora                   " },
                { "14", "Alteração de Valor/Percentual de Multa                " },
                { "15", "Dispensar Cobrança de Multa                           " },
                { "16", "Alteração de Valor/Data de Desconto                   " },
                { "17", "Não conceder Desconto                                 " },
                { "18", "Alteração do Valor de Abatimento                      " },
                { "19", "Prazo Limite de Recebimento – Alterar                 " },
                { "20", "Prazo Limite de Recebimento - Dispensar               " },
                { "21", "Alterar número do título dado pelo cedente            " },
                { "23", "Alterar número controle do Participante               " },
                { "24", "Alterar dados do Sacado                               " },
                { "30", "Recusa da Alegação do Sacado                          " },
                { "31", "Alteração de Outros Dados                             " },
                { "33", "Alteração dos Dados do Rateio de Crédito              " },
                { "34", "Pedido de Cancelamento dos Dados do Rateio de Crédito " },
                { "35", "Pedido de Desagendamento do Débito Automático         " },
                { "40", "Alteração de Carteira                                 " },
                { "41", "Cancelar protesto                                     " },
                { "42", "Alteração de Espécie de Título                        " },
                { "43", "Transferência de carteira/modalidade de cobrança      " },
                { "44", "Alteração de contrato de cobrança                     " },
                { "45", "Negativação Sem Protesto                              " },
                { "46", "Solicitação de Baixa de Título Negativado Sem Protesto" }
            };
        }
    }
}
