/*
 * Describes the bank's CNAB 240 payment layout through ILayoutDePagamento: fixed identifiers, bank
 * code 756, country BR, and three lookup tables. ObterOcorrencias maps each return occurrence code
 * to a description, and ObterSituacaoDasOcorrencias maps the same five codes to a situation
 * number, so a code added to one should be added to the other. Every property and method builds a
 * new collection on each call, so a caller that changes a returned list or dictionary does not
 * affect later calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    public class TornevioCnab240Layout : ILayoutDePagamento
    {
        public string CodigoDoLayout => "756_CNAB240";
        public string DescricaoDoLayout => "Tornevio Padrão CNAB 240";
        /// <summary>
        /// This single bank code matches the CodigoDoBanco default of each record class in this
        /// namespace.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "756" };
        public List<string> Paises => new List<string>() { "BR" };
        /// <summary>
        /// The enum value is turned into an int by the To&lt;int&gt;() extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        public bool PixImplementado => false;
        /// <summary>
        /// Keys are unpadded numeric strings from "1" to "300", with gaps. Many descriptions carry
        /// trailing spaces, which callers receive unchanged.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        { 
            return new Dictionary<string, string>
                {
                    {"1", "Pagamento de Impostos, Tributos e Taxas   " },
                    {"2", "Pagamento Concessionárias Serviço Público " },
                    {"3", "Pagamento de Dividendos                   " },
                    {"4", "Pagamento de Salários                     " },
                    {"5", "Pagamento de Fornecedores                 " },
                    {"6", "Pagamentos de Honorários                  " },
                    {"7", "Pagamento de Aluguel/Condomínios          " },
                    {"8", "Pagamento de Duplicatas/Títulos           " },
                    {"9", "Pagamento de Mensalidades Escolares       " },
                    {"10", "Crédito em Conta                         " },
                    {"11", "Pagamento a Corretoras                   " },
                    {"24", "Crédito para aplicação em cliente da Instituição Financeira Destinatária - Conta de Investimento" },
                    {"25", "Crédito para aplicação em cliente da Instituição Financeira destinatária - Conta de Investimento" },
                    {"26", "Crédito em ci mantida na Instituição Financeira destinatária proveniente de Instituição         " },
                    {"27", "Pagamento de acordo / Execução judicial       " },
                    {"32", "Retirada de recursos da Conta de Investimento " },
                    {"100", "Deposito Judicial                            " },
                    {"101", "Pensão Alimentícia                           " },
                    {"200", "Transferência Internacional de reais         " },
                    {"201", "Ajuste Posição mercado futuro                " },
                    {"202", "Repasse de valores do BNDES                  " },
                    {"203", "Liquidação compromissos BNDES                " },
                    {"204", "Operações de compra e venda de ações - Bolsas de valores e Mercado de balcão" },
                    {"300", "Restituição de Imposto de Renda              " },
                };
        }
        public Dictionary<string, string> ObterOcorrencias()
        { 
            return new Dictionary<string, string>
                {
                    {"00", "Crédito ou Débito Efetivado Este código indica que o pagamento foi confirmado"},
                    {"AJ", "Tipo de Movimento Inválido / Erro CNAB "},
                    {"BD", "Inclusão Efetuada com Sucesso          "},
                    {"PD", "Transação Pendente de Assinatura       "},
                    {"BF", "Transação Rejeitada                    "},
                };
        }
        /// <summary>
        /// Add throws ArgumentException on a repeated key, so listing a code twice makes every call
        /// fail. "00" maps to Liquidado, "BD" and "PD" map to Agendado, and "AJ" and "BF" map to
        /// Rejeitado.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            var situacaoOcorrencia = new Dictionary<string, int>();

            situacaoOcorrencia.Add("00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            situacaoOcorrencia.Add("BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            situacaoOcorrencia.Add("AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            situacaoOcorrencia.Add("PD", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            situacaoOcorrencia.Add("BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            
            return situacaoOcorrencia;
        }
    }
}
