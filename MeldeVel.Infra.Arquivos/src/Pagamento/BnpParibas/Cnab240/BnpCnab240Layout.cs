/*
 * Describes one CNAB 240 payment file layout for bank code 752, for both sending and return files.
 * It holds no state: each property returns a fixed value, and each method builds a new dictionary
 * on every call. ObterOcorrencias and ObterSituacaoDasOcorrencias use the same 35 return codes, so
 * a code that has a description also has a situation. A new code must be added to both methods to
 * keep that pairing.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240
{
    /// <summary>
    /// Implements ILayoutDePagamento through constants only, so any number of instances behave the
    /// same.
    /// </summary>
    public class BnpCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// Combines the bank code in CodigosDeBanco with the format name, so it stays unique per
        /// bank and format.
        /// </summary>
        public string CodigoDoLayout => "752_CNAB240";

        public string DescricaoDoLayout => "BNP Padrao Febraban CNAB 240";

        /// <summary>
        /// The expression body creates a new list on each read, so a caller that edits the result
        /// does not change later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "752" };

        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// The stored number is whatever the To extension gives for this enum member, so reordering
        /// that enum changes this value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        public bool PixImplementado => false;

        public Dictionary<string, string> ObterFinalidades()
        {
            // Keys have different lengths: "01" and "11" have two digits and "00010" has five.
            // Lookups are exact and ordinal, so "10" or "0010" finds nothing.
            var finalidades = new Dictionary<string, string>
            {
                //codigo da finalidade do titulo                                         
                { "01", "Credito em  Conta Corrente" },
                { "11", "Credito em  Conta de  Poupança" },                
                { "00010", "Credito  em Conta" }
            };

            return finalidades;
        }

        public Dictionary<string, string> ObterOcorrencias()
        {
            // Collection initializers call Add, so a repeated key makes this method throw
            // ArgumentException every time it runs. Keys are case-sensitive: "bd" does not match
            // "BD".
            var ocorrencias = new Dictionary<string, string>
            {
                //codigo da ocorrencia no titulo
                { "00", "Pagamento efetivado" },
                { "01", "Fundos não suficientes para o pagamento" },
                { "02", "Pagamento Cancelado pelo Cliente" },
                { "03", "Débito Efetivado" },

                { "BD", "Nova instrução de Pagamento Registrado com sucesso" },
                { "BE", "Alteração do Pagamento Registrada com sucesso" },
                { "BF", "Cancelamento do Pagamento Registrado com sucesso" },

                { "AB", "Tipo de Operação Diferente de C Credito" },
                { "AC", "Tipo de Serviço Invalido" },
                { "AD", "Tipo de Pagamento Invalido" },
                { "AE", "Tipo de identificação do cliente ou o Numero de identificação do cliente Invalido" },
                { "AF", "Numero do Cliente Invalido" },
                { "AG", "Conta do Cliente Invalida" },
                { "AH", "Registro Detalhe fora de sequencia ou invalido" },
                { "AI", "Tipo de Registro diferente de A, B, C or J" },
                { "AJ", "Instrução Invalida" },
                { "AK", "Código da Clearing Invalida (018 - TED)" },
                { "AL", "Numero do Banco Invalido" },
                { "AM", "Numero da Agencia Invalida" },
                { "AO", "Nome do Beneficiário esta vazio" },
                { "AP", "Inválidos datas de Pagamento ou Vencimento" },
                { "AQ", "Moeda diferente de Real GALTAVEX" },
                { "AR", "Valor de pagamento Invalido" },
                { "AT", "Tipo de documento ou numero do documento do beneficiário inválidos" },
                { "AZ", "Numero do BNPP diferente de 752" },
                { "BB", "Seu Numero Invalido – Numero de referencia do cliente" },
                { "BC", "Nosso Numero Invalido ou Não encontrado no Connexis" },
                { "H4", "Pagamento devolvido pelo banco beneficiário" },

                { "HE", "Tipo de serviço invalido para o cliente" },
                { "HG", "Lote de serviço for a de sequencia ou invalido" },
                { "HI", "Arquivo não aceito – Tamanho dos registros Header ou Trailer diferente de 240 bytes falha de estrutura" },
                { "HJ", "Tipo de Registro Invalido" },
                { "HK", "Tipo de arquivo diferente de 1 – Remessa" },
                { "HL", "versão invalida" },

                { "TA", "Totais no campo Trailer não conferem com os detalhes" }
            };

            // Each caller gets its own dictionary, so edits are lost on the next call.
            return ocorrencias;
        }

        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Maps each return code to a situation number: "00" and "03" become Liquidado, "BD",
            // "BE" and "BF" become Agendado, and all other codes ("01", "02" and every other
            // letter code) become Rejeitado. For example, a return of "AR" gives the number of
            // Rejeitado, and its text from ObterOcorrencias says the payment value is invalid. A
            // code not listed here throws KeyNotFoundException with the indexer and returns false
            // with TryGetValue.
            var situacao = new Dictionary<string, int>
            {
                { "00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },

                { "BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "BE", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "BF", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },

                { "AB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },

                { "HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },

                { "TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
            };

            // Values are stored as integers, not enum members, so a caller must convert them back
            // to SituacaoDaOcorrenciaEnum to compare them by name.
            return situacao;
        }
    }
}
