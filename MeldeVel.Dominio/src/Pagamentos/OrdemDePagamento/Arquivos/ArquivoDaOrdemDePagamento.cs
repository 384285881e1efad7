/*
 * Holds one generated file of a payment order: its code, the owning order's code, creation time,
 * name and raw bytes.
 */
using System;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos
{
    public class ArquivoDaOrdemDePagamento
    {
        public int Codigo { get; set; }
        public int CodigoDaOrdemDePagamento { get; set; }
        public DateTime DataDeCriacao { get; set; }
        public string NomeDoArquivo { get; set; }
        public byte[] BinarioDoArquivo { get; set; }
    }
}
