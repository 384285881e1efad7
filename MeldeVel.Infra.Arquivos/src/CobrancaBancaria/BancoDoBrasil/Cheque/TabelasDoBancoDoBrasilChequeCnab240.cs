/*
 * Holds the Banco do Brasil CNAB 240 cheque-custody code tables as fixed data: return occurrences
 * with their reason codes, document species with long names and abbreviations, and remittance
 * actions. Each override builds and returns a new collection on every call, so nothing is cached
 * or shared between callers, and changing a result has no effect on later calls. The layout class
 * creates one instance and forwards its lookups here. Every occurrence and reason carries a
 * StatusTitulo taken from StatusDoChequeGenericoEnum, which is how a bank code is mapped onto the
 * program's generic cheque status.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque
{
    /// <summary>
    /// Overrides four TabelasDoBanco members with fixed Banco do Brasil cheque data; it declares no
    /// fields, so any two instances return equal tables.
    /// </summary>
    public class TabelasDoBancoDoBrasilChequeCnab240 : TabelasDoBanco
    {
        /// <summary>
        /// Builds seven occurrences, codes "00" through "06", in code order. Each occurrence maps
        /// to one generic status: 00 Recebido, 01 Custodiado, 02 Rejeitado, 03 and 04 Compensado,
        /// 05 Devolvido, 06 Cancelado. Every reason under an occurrence repeats its parent's
        /// status, so a reason never moves a cheque to a different status than the occurrence
        /// itself.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Reason codes are unique only within one occurrence: "57" appears under "00" with
            // status Recebido and again under "02" with status Rejeitado, so a lookup has to pair
            // the occurrence code with the reason code. Reasons are not kept in numeric order
            // (under "00" the order is 51, 52, 53, 58, 57), so anything relying on position rather
            // than Codigo sees that order.
            List<OcorrenciaBancaria> ocorrencias = new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria()
                {
                    // Occurrence "00" lists five reasons; descriptions are returned exactly as
                    // written, including trailing spaces and, in some entries, tab characters, so
                    // any display or comparison sees that padding.
                    Codigo = "00",
                    Descricao = "Cheque Recebido pelo BB",
                    StatusTitulo = ((int)StatusDoChequeGenericoEnum.Recebido).To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // StatusTitulo is an int, so each enum member is cast and passed
                            // through the To<int> extension before being stored; every entry in
                            // this file follows the same pattern.
                            Codigo = "51",
                            Descricao = "Emitente Sem Verificacão no CCF\t\t",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Recebido).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "52",
                            Descricao = "Emitente Sem Ocorrencia no CCF        ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Recebido).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "53",
                            Descricao = "Emitente Com Ocorrencia no CCF        ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Recebido).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "58",
                            Descricao = "Data 'Bom para' alterada pelo sistema",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Recebido).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "57",
                            Descricao = "CGC/CPF do Cheque lnvalido            ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Recebido).To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "01",
                    Descricao = "Cheque Custodiado      ",
                    StatusTitulo = ((int)StatusDoChequeGenericoEnum.Custodiado).To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence "01" has three reasons, 54 to 56, all keeping the cheque
                            // in Custodiado.
                            Codigo = "54",
                            Descricao = "Cheque Custodiado em Garantia\t",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Custodiado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "55",
                            Descricao = "Cheques Substituido da Garantia",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Custodiado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "56",
                            Descricao = "Cheque Excedente da Garamtia   ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Custodiado).To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "02",
                    Descricao = "Cheque Recusado        ",
                    StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence "02" has the longest list, fourteen reasons: 07 to 17 in
                            // sequence, then 19, 20 and 57; code 18 is not listed, so a returned
                            // 18 under "02" finds no reason entry.
                            Codigo = "07",
                            Descricao = "Banco nao Cadastrado na COMPE\t   ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "08",
                            Descricao = "Agencia nao Cadastrada na COMPE   ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "09",
                            Descricao = "Conta BB invalida                 ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "10",
                            Descricao = "Data 'Born Para' invalida         ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "11",
                            Descricao = "Valor do Cheque lnvalido          ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "12",
                            Descricao = "Dados da Linha 1 invalidos        ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "13",
                            Descricao = "Dados da Banda Magnetica invalidos",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "14",
                            Descricao = "Cheque em Duplicidade no Arquivo  ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "15",
                            Descricao = "Cheque ja Custodiado              ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "16",
                            Descricao = "Agencia Acolhedora nao Cadastrada ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "17",
                            Descricao = "Registro DETALHE invalido         ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "19",
                            Descricao = "Dados do VERSO do Cheque lnvalidos",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "20",
                            Descricao = "Remessa Recusada                  ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "57",
                            Descricao = "CGC/CPF do Cheque lnvalido        ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Rejeitado).To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "03",
                    Descricao = "Cheque Liquidado       ",
                    StatusTitulo = ((int)StatusDoChequeGenericoEnum.Compensado).To<int>(),
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "04",
                    Descricao = "Cheque Descontado      ",
                    StatusTitulo = ((int)StatusDoChequeGenericoEnum.Compensado).To<int>(),
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "05",
                    Descricao = "Cheque Devolvido       ",
                    StatusTitulo = ((int)StatusDoChequeGenericoEnum.Devolvido).To<int>(),
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "06",
                    Descricao = "Cheque Excluido        ",
                    StatusTitulo = ((int)StatusDoChequeGenericoEnum.Cancelado).To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence "06" has reasons 21, 59 and 60, all Cancelado. The three
                            // occurrences just above it, "03", "04" and "05", assign no Motivos,
                            // so they carry whatever default the OcorrenciaBancaria type gives
                            // that property, and a caller iterating reasons must allow for that.
                            Codigo = "21",
                            Descricao = "Cheque excluido conforme solicitação",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Cancelado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "59",
                            Descricao = "Excluido por falta de confirmação   ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Cancelado).To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "60",
                            Descricao = "Exlcuido pela agencia               ",
                            StatusTitulo = ((int)StatusDoChequeGenericoEnum.Cancelado).To<int>()
                        }
                    }
                }
            };
            // A new list is returned per call, so a caller may sort or filter it without affecting
            // other callers.
            return ocorrencias;
        }
        /// <summary>
        /// Returns fourteen document species keyed by two-digit codes with gaps (for example there
        /// is no "03" or "05"); names are padded with trailing spaces as written.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Keys here are the same fourteen as in ObterSiglaEspeciesDeDocumentos, so a code
            // found in one is found in the other; for example "17" gives "Recibo" here and "REC"
            // there.
            Dictionary<string, string> especies = new Dictionary<string, string>
            {
                { "01", "Cheque                   " },
                { "02", "Duplicata Mercantil      " },
                { "04", "Duplicata de Serviço     " },
                { "06", "Duplicata Rural          " },
                { "07", "Letra de Câmbio          " },
                { "12", "Nota Promissória         " },
                { "16", "Nota de Seguro           " },
                { "17", "Recibo                   " },
                { "19", "Nota de Debito           " },
                { "20", "Apólice de Seguro        " },
                { "26", "Warrant                  " },
                { "27", "Dívida Ativa de Estado   " },
                { "28", "Divida Ativa de Município" },
                { "29", "Dívida Ativa da União    " }
            };
            return especies;
        }
        /// <summary>
        /// Abbreviations for the same species codes vary from two to three letters, e.g. "01" is
        /// "CH" and "26" is "WAR", so they are not fixed-width.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Indexing the returned Dictionary with a code absent from the table, such as "03",
            // throws KeyNotFoundException; TryGetValue avoids that.
            var especies = new Dictionary<string, string>
            {
                { "01", "CH" },
                { "02", "DM" },
                { "04", "DS" },
                { "06", "DR" },
                { "07", "LC" },
                { "12", "NP" },
                { "16", "NS" },
                { "17", "REC" },
                { "19", "ND" },
                { "20", "AS" },
                { "26", "WAR" },
                { "27", "DAE" },
                { "28", "DAM" },
                { "29", "DAU" }
            };
            return especies;
        }
        /// <summary>
        /// Only one remittance action exists, code "07"; the layout's ObterAcoesRemessa passes this
        /// dictionary through unchanged.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Being a dictionary initializer, a second entry with an existing key here would make
            // Add throw ArgumentException each time the method runs; the same holds for the
            // species tables above.
            var acoes = new Dictionary<string, string>
            {
                { "07", "Captura de Cheques Clientes" }
            };
            return acoes;
        }

    }
}
