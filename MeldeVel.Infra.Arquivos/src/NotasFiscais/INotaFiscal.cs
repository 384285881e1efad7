/*
 * Invoice data with settable order, number, installment, amount, issue date, key, status, issue
 * type and series; the number, installment and series are strings.
 */
using System;

namespace MeldeVel.Infra.Arquivos.NotasFiscais
{
        public interface INotaFiscal
        {
                int Ordem { get; set; }
                string Numero { get; set; }
                string Parcela { get; set; }
                decimal ValorNota { get; set; }
                DateTime DataEmissao { get; set; }
                string Chave { get; set; }
                string StatusNota { get; set; }
                string TipoEmissao { get; set; }
                string SerieStr { get; set; }
        }
}
