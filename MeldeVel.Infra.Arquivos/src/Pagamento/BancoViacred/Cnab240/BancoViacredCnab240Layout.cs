/*
 * Describes a payment layout for bank code 085 in CNAB 240 format, covering both remittance and
 * return files. It exposes identifying values plus three lookup tables keyed by two-character
 * codes. ObterOcorrencias turns a return code into its text, and ObterSituacaoDasOcorrencias turns
 * the same code into a numeric situation; both tables use the identical set of 31 keys, so a code
 * found in one is also found in the other. Nothing is cached: every property read and method call
 * builds a new list or dictionary, so callers may change what they receive without affecting later
 * calls.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240
{
    /// <summary>
    /// Implements both the payment-layout and banking-layout contracts, so the same instance can be
    /// used wherever either interface is expected.
    /// </summary>
    public class BancoViacredCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// Identifier combining the three-digit bank code with the format name; it matches the
        /// single entry in CodigosDeBanco.
        /// </summary>
        public string CodigoDoLayout => "085_CNAB240";

        public string DescricaoDoLayout => "COOPCENTRAL AILOS CNAB 240";

        /// <summary>
        /// Because this is expression-bodied, each read returns a fresh list, so changes a caller
        /// makes are lost on the next access.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "085" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Converts the generic layout-type enum member to its integer form with the To extension,
        /// since the interface exposes the type as int.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Reports that PIX payments are not handled by this layout.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Returns the purpose codes 01 through 13 and 16 through 19 with their descriptions,
        /// rebuilt on each call.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // The descriptions keep trailing spaces, so trim them before comparing or when exact
            // text is needed. The collection initializer calls Add, so adding a key that is
            // already present throws ArgumentException when the method runs.
            Dictionary<string, string> dicionarioDeFinalidades = new Dictionary<string, string>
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

            return dicionarioDeFinalidades;
        }

        /// <summary>
        /// Maps return occurrence codes, which can be digits or letters, to their descriptive text.
        /// Any code added here should also be added to ObterSituacaoDasOcorrencias so both lookups
        /// succeed for it.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Descriptions keep trailing whitespace, and the "00" entry includes tab characters,
            // so trim before display or comparison. A duplicate key would throw ArgumentException
            // when the dictionary is built.
            Dictionary<string, string> dicionarioDeOcorrencias = new Dictionary<string, string>
            {
                { "00", "Débito Efetivado\t\t\t\t\t\t\t\t\t  " },
                { "01", "Insuficiência de Fundos (Débito não efetuado)       " },
                { "99", "Erro ao cadastrar agendamento                       " },
                { "AG", "Agência/Conta Corrente/DV inválido                  " },
                { "AH", "N° Sequencial do Registro no Lote Inválido          " },
                { "AI", "Código de Segmento de Detalhe Inválido              " },
                { "AJ", "Tipo de Movimento Inválido                          " },
                { "AP", "Data Lançamento Inválido                            " },
                { "BD", "Inclusão Efetuada com Sucesso                       " },
                { "BI", "Beneficiário Divergente                             " },
                { "BF", "Exclusão Efetuada com Sucesso                       " },
                { "CA", "Código de Barras - Código do Banco Inválido         " },
                { "CB", "Código de Barras - Código da Moeda Inválido         " },
                { "CC", "Código de Barras - Dígito Verificador Geral Inválido" },
                { "CD", "Código de Barras - Valor do Título Inválido         " },
                { "CE", "Código de Barras - Campo Livre Inválido             " },
                { "CF", "Valor do Documento Inválido                         " },
                { "CG", "Valor do Abatimento Inválido                        " },
                { "CH", "Valor do Desconto Inválido                          " },
                { "CI", "Valor da Mora Inválido                              " },
                { "CJ", "Valor da Multa Inválido                             " },
                { "HJ", "Tipo de Registro Inválido                           " },
                { "YA", "Título Não Encontrado                               " },
                { "AR", "Valor do Lançamento Inválido                        " },
                { "HI", "Arquivo não Aceito                                  " },
                { "HK", "Código Remessa/Retorno Inválido                     " },
                { "YD", "Código de Ocorrência Inválido                       " },
                { "OD", "Agendamento não permitido após Vencimento           " },
                { "OE", "Somatória dos valores incorreta                     " },
                { "OF", "Agendamento já existe                               " },
                { "OG", "Banco não Encontrado                                " }
            };

            return dicionarioDeOcorrencias;
        }

        /// <summary>
        /// Classifies each occurrence code as a situation, stored as the integer value of
        /// SituacaoDaOcorrenciaEnum. Only "00" maps to Liquidado, "BD" to Nenhuma and "BF" to
        /// Cancelado; every other code maps to Rejeitado. For example, a return line with code "BF"
        /// reads "Exclusão Efetuada com Sucesso" in ObterOcorrencias and is classified as Cancelado
        /// here.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Entries follow the same order and keys as ObterOcorrencias, which makes it easy to
            // check the two tables stay in step. An unknown code raises KeyNotFoundException under
            // the indexer, so callers should use TryGetValue for codes that may be absent.
            Dictionary<string, int> dicionarioDeSituacaoDeOcorrencias = new Dictionary<string, int>
            {
                { "00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "99", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BD", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>() },
                { "BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BF", SituacaoDaOcorrenciaEnum.Cancelado.To<int>() },
                { "CA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "OD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "OE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "OF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "OG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
            };

            // Returns a new dictionary on each call, so the mapping cannot be changed for other
            // callers through the returned object.
            return dicionarioDeSituacaoDeOcorrencias;
        }
    }
}
