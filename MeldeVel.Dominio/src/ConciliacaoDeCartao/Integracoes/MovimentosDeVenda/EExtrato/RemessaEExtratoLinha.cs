/*
 * Data holder for one line of a remittance, with the transaction's identifiers, amount, plan,
 * instalment and store data, and a derived text for the product kind.
 */
using System;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public class RemessaEExtratoLinha
    {
        public int Id { get; set; }
        public string MovimentoCode { get; set; }
        public int Filial { get; set; }
        public int RemessaId { get; set; }
        public DateTime Data { get; set; }
        public string Nsu {get; set; }
        public string Autorizacao { get; set; }
        public string NsuTef { get; set; }
        public string Tid { get; set; }
        public decimal Valor { get; set; }
        public int Plano { get; set; }
        public string Parcela { get; set; }
        public string Rede { get; set; }
        public string Bandeira { get; set; }
        public string Loja { get; set; }
        public string Estabelecimento { get; set; }
        public string Cliente { get; set; }
        public string Caixa { get; set; }
        public string? Produto { get; set; }

        /// <summary>
        /// The comparison is exact and case-sensitive: "C" gives "Crédito" and "D" gives "Débito";
        /// null, "c" or any other value gives "Não Definido".
        /// </summary>
        public string ProdutoDescricao => Produto == "C" ? "Crédito" : Produto == "D" ? "Débito" : "Não Definido";
    }
}
