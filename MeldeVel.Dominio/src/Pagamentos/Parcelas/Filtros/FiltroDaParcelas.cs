/*
 * Gathers installment search criteria: CheveParcela names one installment by internal number,
 * installment number and document type, and FiltroDaParcela bundles branch, date ranges, document
 * and payment types, open or closed state and other conditions. The constructor creates the key
 * and all five lists, so callers can add items straight away. Dates are nullable, so an unset
 * range end is null rather than DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Dominio.Pagamentos.Parcelas.Filtros
{
    public class CheveParcela
    {
        public int NumeroInterno { get; set; }
        public int NumeroDaParcela { get; set; }
        public TiposDeDocumentosDaParcelaEnum TipoDeDocumento { get; set; }
    }

    public class FiltroDaParcela
    {
        public FiltroDaParcela()
        {
            ChaveDaParcela = new CheveParcela();
            NumerosDaNotaFiscal = new List<int>();
            CodigoDaFilial = new List<int>();
            TiposDeDocumentosDaParcelas = new List<TiposDeDocumentosDaParcelaEnum>();
            TiposDeMeioPagamento = new List<TiposDeMeioPagamento>();
            NumeroDoDocumento = new List<int>();
        }
        
        public bool BloqueioDePagamento { get; set; }
        /// <summary>
        /// The setters are public, so the key or any list created in the constructor can still be
        /// replaced, including with null, after construction.
        /// </summary>
        public CheveParcela ChaveDaParcela { get; set; }
        public string ChaveDaNfe { get; set; }
        public List<int> CodigoDaFilial { get; set; }
        public string FormaDePagamento { get; set; }
        public string ParceiroCodigo { get; set; }
        public int CodigoGrupo { get; set; }
        public DateTime? DataLancamentoInicio { get; set; }
        public DateTime? DataLancamentoTermino { get; set; }
        public List<TiposDeMeioPagamento> TiposDeMeioPagamento {get; set;}
        public List<int> NumerosDaNotaFiscal { get; set; }
        public List<int> NumeroDoDocumento { get; set; }
        public string NumRefFornecedor { get; set; }
        public int CodigoDoPagamento { get; set; }
        /// <summary>
        /// These two flags are independent booleans; nothing here stops both being true or both
        /// false at once.
        /// </summary>
        public bool ComPagamentoVinculado { get; set; }
        public bool SemPagamentoVinculado { get; set; }
        public string Projeto { get; set; }
        /// <summary>
        /// As with the linked-payment flags, open and closed are separate booleans with no rule
        /// tying them together.
        /// </summary>
        public bool ParcelasAbertas { get; set; }
        public bool ParcelasFechadas { get; set; }
        public List<TiposDeDocumentosDaParcelaEnum> TiposDeDocumentosDaParcelas { get; set; }
        public DateTime? DataVencimentoInicio { get; set; }
        public DateTime? DataVencimentoTermino { get; set; }
        public bool PreencherCombo { get; set; }
    }
}
