/*
 * Plain mutable data holder implementing INotaFiscal, carrying the identifying text, amount, issue
 * date and status of one invoice, with no logic or validation of its own.
 */
using System;

namespace MeldeVel.Infra.Arquivos.NotasFiscais
{
    public class NotaFiscal : INotaFiscal
    {
        public int Ordem { get; set; }
        
        public string Numero { get; set; }
        
        public string Parcela { get; set; }
        
        public decimal ValorNota { get; set; }
        
        public DateTime DataEmissao { get; set; }
        
        public string Chave { get; set; }
        
        public string StatusNota { get; set; }
        
        public string TipoEmissao { get; set; }
        
        public string SerieStr { get; set; }

        
    }
}
