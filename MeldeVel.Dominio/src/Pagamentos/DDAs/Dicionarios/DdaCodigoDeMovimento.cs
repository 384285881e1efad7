/*
 * Maps DDA movement codes to their descriptions, building a new dictionary on each call so callers
 * can alter the result freely. The keys are not contiguous: 1 to 24, 30, 31, 33, 34, 35 and 40 to
 * 46 are present.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios
{
    public static class DdaCodigoDeMovimento
    {
        public static Dictionary<short, string> GetDdaCodigoDeMovimento()
        {
            // Because of the gaps, a lookup such as 25 or 32 through the indexer throws
            // KeyNotFoundException, so use TryGetValue or ContainsKey when the code comes from
            // outside. Keys are short, so an int variable needs an explicit cast to short before
            // it can be used as a key.
            return new Dictionary<short, string>()
            {
                {1, "Entrada de Títulos"},
                {2, "Pedido de Baixa"},
                {3, "Protesto para Fins Falimentares"},
                {4, "Concessão de Abatimento"},
                {5, "Cancelamento de Abatimento"},
                {6, "Alteração de Vencimento"},
                {7, "Concessão de Desconto"},
                {8, "Cancelamento de Desconto"},
                {9, "Protestar"},
                {10, "Sustar Protesto e Baixar Título"},
                {11, "Sustar Protesto e Manter em Carteira"},
                {12, "Alteração de Juros de Mora"},
                {13, "Dispensar Cobrança de Juros de Mora"},
                {14, "Alteração de Valor/Percentual de Multa"},
                {15, "Dispensar Cobrança de Multa"},
                {16, "Alteração do Valor de Desconto"},
                {17, "Não conceder Desconto"},
                {18, "Alteração do Valor de Abatimento"},
                {19, "Prazo Limite de Recebimento – Alterar"},
                {20, "Prazo Limite de Recebimento – Dispensar"},
                {21, "Alterar número do título dado pelo cedente"},
                {22, "Alterar número controle do Participante"},
                {23, "Alterar dados do Sacado"},
                {24, "Alterar dados do Sacador/Avalista"},
                {30, "Recusa da Alegação do Sacado"},
                {31, "Alteração de Outros Dados"},
                {33, "Alteração dos Dados do Rateio de Crédito"},
                {34, "Pedido de Cancelamento dos Dados do Rateio de Crédito"},
                {35, "Pedido de Desagendamento do Débito Automático"},
                {40, "Alteração de Carteira"},
                {41, "Cancelar protesto"},
                {42, "Alteração de Espécie de Título"},
                {43, "Transferência de carteira/modalidade de cobrança"},
                {44, "Alteração de contrato de cobrança"},
                {45, "Negativação Sem Protesto"},
                {46, "Solicitação de Baixa de Título Negativado  Sem Protesto"},

            };
        }
    }
}
