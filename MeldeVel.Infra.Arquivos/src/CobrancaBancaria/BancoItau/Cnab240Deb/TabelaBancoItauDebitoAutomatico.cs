/*
 * Supplies the code tables for automatic-debit CNAB 240 files by overriding TabelasDoBanco
 * members. Remittance action codes, document kinds and their abbreviations are returned as
 * code-to-text dictionaries, and return occurrence codes as a list of OcorrenciaBancaria entries,
 * each with a status. No state is kept: each method builds its collection from literals on every
 * call, so calls need no particular order and their results do not affect one another.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb
{
    /// <summary>
    /// Overrides four members of TabelasDoBanco and declares no fields, so every instance gives
    /// identical results.
    /// </summary>
    public class TabelaBancoItauDebitoAutomatico : TabelasDoBanco
    {
        /// <summary>
        /// tabela 2.2 e 2.3 dENTRO DO 08.23 - MANUAL DE DOCUMENTOS ITAU PADRAO CNAB 240 AUTORIZA BOLETOS (DÉBITO AUTOMÁTICO)
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Keys are two digits except "999", so a lookup by a two-character field never reaches
            // that entry. Most descriptions end in a run of spaces and so carry trailing blanks,
            // though code "68" has none; trim before comparing or showing them. Keys must stay
            // unique, because the collection initializer calls Add, which throws ArgumentException
            // on a repeated key every time this method runs.
            return new Dictionary<string, string>()
            {
                { "01", "REMESSA" +
                        "                                                                                   "},
                { "02", "PEDIDO DE BAIXA" +
                        "                                                                           "},
                { "04", "CONCESSÃO DE ABATIMENTO (INDICADOR 12.5)" +
                        "                                                  "},
                { "05", "CANCELAMENTO DE ABATIMENTO" +
                        "                                                                "},
                { "06", "ALTERAÇÃO DO VENCIMENTO" +
                        "                                                                   "},
                { "07", "ALTERAÇÃO DO USO DA EMPRESA" +
                        "                                                               "},
                { "08", "ALTERAÇÃO DO SEU NÚMERO " +
                        "                                                                  "},
                { "09", "PROTESTAR" +
                        "                                                                                 "},
                { "10", "NÃO PROTESTAR" +
                        "                                                                             "},
                { "11", "PROTESTO PARA FINS FALIMENTARES" +
                        "                                                           "},
                { "18", "SUSTAR O PROTESTO" +
                        "                                                                         "},
                { "30", "EXCLUSÃO DE SACADOR AVALISTA" +
                        "                                                              "},
                { "31", "ALTERAÇÃO DE OUTROS DADOS" +
                        "                                                                 "},
                { "34", "BAIXA POR TER SIDO PAGO DIRETAMENTE AO BENEFICIÁRIO" +
                        "                                       "},
                { "35", "CANCELAMENTO DE INSTRUÇÃO" +
                        "                                                                 "},
                { "37", "ALTERAÇÃO DO VENCIMENTO E SUSTAR PROTESTO" +
                        "                                                 "},
                { "38", "BENEFICIÁRIO NÃO CONCORDA COM ALEGAÇÃO DO PAGADOR" +
                        "                                         "},
                { "47", "BENEFICIÁRIO SOLICITA DISPENSA DE JUROS" +
                        "                                                   "},
                { "49", "ALTERAÇÃO DE DADOS EXTRAS (REGISTRO DE MULTA)" +
                        "                                             "},
                { "66", "ENTRADA EM NEGATIVAÇÃO EXPRESSA" +
                        "                                                           "},
                { "67", "NÃO NEGATIVAR (INIBE A ENTRADA EM NEGATIVAÇÃO EXPRESSA)" +
                        "                                   "},
                { "68", "EXCLUIR NEGATIVAÇÃO EXPRESSA (ATÉ 15 DIAS CORRIDOS APÓS A ENTRADA EM NEGATIVAÇÃO EXPRESSA)" },
                { "69",  "CANCELAR NEGATIVAÇÃO EXPRESSA (APÓS TÍTULO TER SIDO NEGATIVADO)                           " },
                { "93", "DESCONTAR TÍTULOS ENCAMINHADOS NO DIA                                                     " },
                { "999", "EXCLUSÃO DE DÉBITOS JÁ AGENDADOS NO BANCO                                                " }
            };
        }


        /// <summary>
        /// Each name is padded with trailing spaces, except code 17, which is already 30 characters
        /// long. The keys skip numbers such as 10 to 12, 14 and 19 to 98. The indexer throws
        /// KeyNotFoundException for such a code, while TryGetValue simply returns false.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // fonte https://www.itau.com.br/empresas/cobranca/codigo-859-especie-de-documentos/
            return new Dictionary<string, string>()
            {

                { "01", "DUPLICATA MERCANTIL           " },
                { "02", "NOTA PROMISSÓRIA              " },
                { "03", "NOTA DE SEGURO                " },
                { "04", "MENSALIDADE ESCOLAR           " },
                { "05", "RECIBO                        " },
                { "06", "CONTRATO                      " },
                { "07", "COSSEGUROS                    " },
                { "08", "DUPLICATA DE SERVIÇO          " },
                { "09", "LETRA DE CÂMBIO               " },
                { "13", "NOTA DE DÉBITOS               " },
                { "15", "DOCUMENTO DE DÍVIDA           " },
                { "16", "ENCARGOS CONDOMINIAIS         " },
                { "17", "CONTA DE PRESTAÇÃO DE SERVIÇOS" },
                { "18", "BOLETO DE PROPOSTA            " },
                { "99", "DIVERSOS                      " }

            };
        }

        /// <summary>
        /// Abbreviations for the same 15 keys as ObterEspeciesDeDocumentos, unpadded and two or
        /// three letters long; for example, "06" gives "CTO" here and the padded "CONTRATO" there.
        /// A kind added to only one of the two methods resolves in one dictionary and misses in the
        /// other.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // fonte https://www.itau.com.br/empresas/cobranca/codigo-859-especie-de-documentos/
            return new Dictionary<string, string>()
            {

                { "01", "DM" },
                { "02", "NP" },
                { "03", "NS" },
                { "04", "ME" },
                { "05", "RC" },
                { "06", "CTO" },
                { "07", "CS" },
                { "08", "DS" },
                { "09", "LC" },
                { "13", "ND" },
                { "15", "DD" },
                { "16", "EC" },
                { "17", "CPS" },
                { "18", "BP" },
                { "99", "DIV" }

            };
        }


        /// <summary>
        /// Holds 38 return occurrences, each with a two-character code, a description and a status
        /// stored as an int through To&lt;int&gt;(). The codes mix digit pairs "00" to "03" with
        /// letter pairs. Because this is a list rather than a dictionary, nothing rejects a
        /// repeated code; a FirstOrDefault search would take the first match, and the order written
        /// here is the order a linear search sees.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Statuses: "00" and "03" are Baixado, "02" is Cancelado, "BD" is Confirmado, "IC" is
            // NaoAlterar, and the remaining 33 are Rejeitado. For example, "IK" (debit above the
            // limit) gives Rejeitado. No entry sets Motivos, so reasons read from these entries
            // are whatever OcorrenciaBancaria holds by default.
            var tabelaDebitoAutomatico = new List<OcorrenciaBancaria>()
            {
                { new OcorrenciaBancaria() { Codigo = "00", Descricao = "DÉBITO EFETUADO" , StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "01", Descricao = "INSUFICIÊNCIA DE FUNDOS - DÉBITO NÃO EFETUADO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()} },
                { new OcorrenciaBancaria() { Codigo = "02", Descricao = "DÉBITO CANCELADO" , StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "03", Descricao = "DÉBITO AUTORIZADO PELA AGÊNCIA - EFETUADO" , StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() } },





                { new OcorrenciaBancaria() { Codigo = "HA", Descricao = "LOTE NÃO ACEITO" , StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "HB", Descricao = "INSCRIÇÃO DA EMPRESA INVÁLIDA PARA O CONTRATO" , StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "HC", Descricao = "CONVÊNIO COM A EMPRESA INEXISTENTE/INVÁLIDO PARA O CONTRATO",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AA", Descricao = "CONTROLE INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AB", Descricao = "TIPO DE OPERAÇÃO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AC", Descricao = "TIPO DE SERVIÇO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AD", Descricao = "FORMA DE LANÇAMENTO INVÁLIDA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AF", Descricao = "CÓDIGO DE CONVÊNIO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AH", Descricao = "NR. SEQUENCIAL DO REGISTRO NO LOTE INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AI", Descricao = "CÓDIGO DE SEGMENTO DE DETALHE INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AJ", Descricao = "TIPO DE MOVIMENTO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AL", Descricao = "CÓDIGO DO BANCO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AM", Descricao = "AGÊNCIA MANTEDORA DA CONTA CORRENTE DO DEBITADO INVÁLIDA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AN", Descricao = "CONTA CORRENTE/DÍGITO VERIFICADORA DO DEBITADO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AP", Descricao = "DATA LANÇAMENTO INVÁLIDA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AQ", Descricao = "TIPO/QUANTIDADE DA MOEDA INVÁLIDA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AR", Descricao = "VALOR DO LANÇAMENTO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "AS", Descricao = "PARCELA VINCULADA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "BD", Descricao = "CONFIRMAÇÃO DE AGENDAMENTO" , StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IA", Descricao = "TIPO DO ENCARGO INVÁLIDO",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IB", Descricao = "C/C COM RESTRIÇÃO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IC", Descricao = "C/C DO DEBITADO EM LIQUIDAÇÃO" ,StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "ID", Descricao = "VALOR DA MORA / TAXA DA MORA INVÁLIDA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IE", Descricao = "CONTA CORRENTE DO DEBITADO ENCERRADA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IF", Descricao = "TAXA DA MORA MAIOR QUE 50,00000 %" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IG", Descricao = "COMPLEMENTO DE HISTÓRICO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IH", Descricao = "CONTA CORRENTE PARA CRÉDITO NÃO AUTORIZADA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "II", Descricao = "CANCELAMENTO NÃO ENCONTRADO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IK", Descricao = "VALOR DO DÉBITO ACIMA DO LIMITE" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IL", Descricao = "LIMITE DIÁRIO DE DÉBITO ULTRAPASSADO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IM", Descricao = "CPF/CNPJ DO DEBITADO INVÁLIDO" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IN", Descricao = "CPF/CNPJ DO DEBITADO NÃO PERTENCE À CONTA CORRENTE INDICADA" ,StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },
                { new OcorrenciaBancaria() { Codigo = "IZ", Descricao = "RESERVADO ( DATA DA MORA)" , StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } },

                { new OcorrenciaBancaria() { Codigo = "TA", Descricao = "LOTE NÃO ACEITO - TOTAIS DO LOTE COM DIFERENÇA" , StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() } }
            };
            // A new list is built on each call, so callers may add, remove or reorder entries
            // without affecting other callers or later calls.
            return tabelaDebitoAutomatico;

        }
    }
}
