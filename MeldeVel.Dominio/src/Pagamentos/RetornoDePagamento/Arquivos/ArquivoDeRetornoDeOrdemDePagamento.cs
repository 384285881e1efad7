/*
 * Holds the record of a file tied to a payment return: its own code, the return's code, its
 * creation time and its file name.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.Arquivos.Extensoes;
using System;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Arquivos
{
    public class ArquivoDeRetornoDeOrdemDePagamento
    {
        public int Codigo { get; set; }
        public int CodigoDoRetornoDePagamento { get; set; }
        public DateTime DataDeCriacao { get; set; }
        public string NomeDoArquivo { get; set; }
    }
}
