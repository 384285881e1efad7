/*
 * Holds BTG's collection code tables: document species with full descriptions, species
 * abbreviations and remittance action codes. It also holds constant classes for registration form,
 * wallet type, document type and inscription type. Each table method builds a new dictionary on
 * every call, so callers can change the result without affecting later calls. Occurrences are not
 * defined per bank here and come from TabelaFebrabanCob240. BancoBTGCob240Layout forwards its
 * lookup methods to these overrides, and the print path uses the abbreviation table to replace a
 * species code with the text printed on the boleto.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG
{
    public partial class TabelasDoBancoBTG : TabelasDoBanco
    {
        /// <summary>
        /// Delegates entirely to TabelaFebrabanCob240, so this bank uses that table's occurrence
        /// list unchanged.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();

        /// <summary>
        /// Keys are two-digit species codes, and values are padded with trailing spaces to a common
        /// width. Most values begin with the abbreviation, but codes 25 to 30, 33 and 99 do not;
        /// their abbreviations appear only in ObterSiglaEspeciesDeDocumentos.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            var especiesdedocumento = new Dictionary<string, string>
            {
                {"01","CH Cheque                             "},
                {"02","DM Duplicata Mercantil                "},
                {"03","DMI Duplicata Mercantil p / Indicação "},
                {"04","DS Duplicata de Serviço               "},
                {"05","DSI Duplicata de Serviço p / Indicação"},
                {"06","DR Duplicata Rural                    "},
                {"07","LC Letra de Câmbio                    "},
                {"08","NCC Nota de Crédito Comercial         "},
                {"09","NCE Nota de Crédito a Exportação      "},
                {"10","NCI Nota de Crédito Industrial        "},
                {"11","NCR Nota de Crédito Rural             "},
                {"12","NP Nota Promissória                   "},
                {"13","NPR Nota Promissória Rural            "},
                {"14","TM Triplicata Mercantil               "},
                {"15","TS Triplicata de Serviço              "},
                {"16","NS Nota de Seguro                     "},
                {"17","RC Recibo                             "},
                {"18","FAT Fatura                            "},
                {"19","ND Nota de Débito                     "},
                {"20","AP Apólice de Seguro                  "},
                {"21","ME Mensalidade Escolar                "},
                {"22","PC Parcela de Consórcio               "},
                {"23","NF Nota Fiscal                        "},
                {"24","DD Documento de Dívida                "},
                {"25","Cédula de Produto Rural               "},
                {"26","Warrant                               "},
                {"27","Dívida Ativa de Estado                "},
                {"28","Dívida Ativa de Município             "},
                {"29","Dívida Ativa da União                 "},
                {"30","Encargos condominiais                 "},
                {"31","CC Cartão de Crédito                  "},
                {"32","BDP – Boleto de Proposta              "},
                {"33","Boleto de Depósito e Aporte           "},
                {"99","Outros                                "}
            };

            return especiesdedocumento;
        }

        /// <summary>
        /// Uses the same 34 keys as ObterEspeciesDeDocumentos, each mapped to an abbreviation
        /// padded to six characters. A code added to one table needs a matching key here, or
        /// ObterBoletoParaImpressao keeps the raw code as the document type.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            var especiesdedocumento = new Dictionary<string, string>
            {
                {"01","CH    "},
                {"02","DM    "},
                {"03","DMI   "},
                {"04","DS    "},
                {"05","DSI   "},
                {"06","DR    "},
                {"07","LC    "},
                {"08","NCC   "},
                {"09","NCE   "},
                {"10","NCI   "},
                {"11","NCR   "},
                {"12","NP    "},
                {"13","NPR   "},
                {"14","TM    "},
                {"15","TS    "},
                {"16","NS    "},
                {"17","RC    "},
                {"18","FAT   "},
                {"19","ND    "},
                {"20","AP    "},
                {"21","ME    "},
                {"22","PC    "},
                {"23","NF    "},
                {"24","DD    "},
                {"25","CPR   "},
                {"26","War   "},
                {"27","DAE   "},
                {"28","DAM   "},
                {"29","DAU   "},
                {"30","EC    "},
                {"31","CC    "},
                {"32","BDP   "},
                {"33","BDA   "},
                {"99","OUT   "}
            };

            return especiesdedocumento;
        }

        /// <summary>
        /// Keys run 01 to 24, 30, 31, 33 to 35 and 40 to 49. Codes 25 to 29, 32 and 36 to 39 have
        /// no entry, so indexing the dictionary with them throws KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
            {
                { "01", "Entrada de Títulos                                        " },
                { "02", "Pedido de Baixa                                           " },
                { "03", "Protesto para Fins Falimentares                           " },
                { "04", "Concessão de Abatimento                                   " },
                { "05", "Cancelamento de Abatimento                                " },
                { "06", "Alteração de Vencimento                                   " },
                { "07", "Concessão de Desconto                                     " },
                { "08", "Cancelamento de Desconto                                  " },
                { "09", "Protestar                                                 " },
                { "10", "Sustar Protesto e Baixar Título                           " },
                { "11", "Sustar Protesto e Manter em Carteira                      " },
                { "12", "Alteração de Juros de Mora                                " },
                { "13", "Dispensar Cobrança de Juros de Mora                       " },
                { "14", "Alteração de Valor / Percentual de Multa                  " },
                { "15", "Dispensar Cobrança de Multa                               " },
                { "16", "Alteração de Valor / Data de Desconto                     " },
                { "17", "Não conceder Desconto                                     " },
                { "18", "Alteração do Valor de Abatimento                          " },
                { "19", "Prazo Limite de Recebimento - Alterar                     " },
                { "20", "Prazo Limite de Recebimento - Dispensar                   " },
                { "21", "Alterar número do título dado pelo Beneficiário           " },
                { "22", "Alterar número controle do Participante                   " },
                { "23", "Alterar dados do Pagador                                  " },
                { "24", "Alterar dados do Sacador / Avalista                       " },
                { "30", "Recusa da Alegação do Pagador                             " },
                { "31", "Alteração de Outros Dados                                 " },
                { "33", "Alteração dos Dados do Rateio de Crédito                  " },
                { "34", "Pedido de Cancelamento dos Dados do Rateio de Crédito     " },
                { "35", "Pedido de Desagendamento do Débito Automático             " },
                { "40", "Alteração de Carteira                                     " },
                { "41", "Cancelar protesto                                         " },
                { "42", "Alteração de Espécie de Título                            " },
                { "43", "Transferência de carteira/ modalidade de cobrança         " },
                { "44", "Alteração de contrato de cobrança                         " },
                { "45", "Negativação Sem Protesto                                  " },
                { "46", "Solicitação de Baixa de Título Negativado Sem Protesto    " },
                { "47", "Alteração do Valor Nominal do Título                      " },
                { "48", "Alteração do Valor Mínimo/ Percentual                     " },
                { "49", "Alteração do Valor Máximo/ Percentual                     " },
            };
        }
    }

    /// <summary>
    /// Holds the registration form codes as single-character strings, "1" to "3".
    /// </summary>
    public class FormaCadastramentoTituloBancoBTG
    {
        public const string ComRegistro = "1";
        public const string SemRegistro = "2";
        public const string ComRegistro_RecusaDebitoAutomatico = "3";
    }

    /// <summary>
    /// This class has no access modifier, so it is internal to the assembly. These single-digit
    /// values go into Carteira.Tipo, while the two-digit "01" to "06" in Carteira.Codigo are what
    /// the barcode and the nosso número use.
    /// </summary>
    class TipoDeCarteiraBancoBTG
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";
        public const string CobrancaVendor = "5";
        public const string CobrancaCessao = "6";
    }

    /// <summary>
    /// Holds the document type codes as the strings "1" and "2".
    /// </summary>
    public class TipoDocumentoBancoBTG
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }

    /// <summary>
    /// Holds the inscription type codes. The values jump from "3" to "9", and nothing is defined
    /// for 4 to 8.
    /// </summary>
    public class TipoInscriacaoBancoBTG
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string PisPasep = "3";
        public const string Outros = "9";
    }
}
