/*
 * Plain in-memory classes that describe an invoice. NotaFiscalSap is the header and owns lists of
 * lines, expense totals, instalments and referenced documents, plus a dictionary of extra fields.
 * None of these classes carries LinqToDB attributes, and every amount uses double rather than the
 * decimal of the mapped tables. Each collection is created empty in a constructor, so callers can
 * append without null checks; NotaFiscalParcelaSap likewise starts its own field dictionary empty.
 * Lines and referenced notes identify a document by a DocumentoId and a type number.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.NotasFiscal
{
    public class NotaFiscalDespesaSap
    {
        public int DespesaCodigo { get; set; }
        public double TotalDaLinha { get; set; }
    }

    public class NotaFiscalLinhaSap
    {
        public int DocumentoId { get; set; }

        public int DocumentoTipo { get; set; }

        public int LinhaId { get; set; }
        public string ContaRazao { get; set; }

        public string ItemCodigo { get; set; }

        public string ItemDescricao { get; set; }

        public double Quantidade { get; set; }

        public string CodigoImposto { get; set; }

        public double Preco { get; set; }

        public double TotalLinha { get; set; }

        public string UtilizacaoCodigo { get; set; }

        public bool SujeitoIrf { get; set; }
    }

    public class NotaFiscalParcelaSap
    {
        public NotaFiscalParcelaSap()
        {
            this.CamposDeUsuario = new Dictionary<string, dynamic>();
        }

        public DateTime DataVencimento { get; set; }

        /// <summary>
        /// Percentual and ValorParcela are independent properties; nothing here derives one from
        /// the other or checks that instalments add up to the document total.
        /// </summary>
        public double Percentual { get; set; }

        public double ValorParcela { get; set; }
        public Dictionary<string, dynamic> CamposDeUsuario { get; set; }
    }

    public class NotaFiscalReferenciaSap
    {
        public int DocumentoId { get; set; }

        public int DocumentotTipo { get; set; }

        public string Observacao { get; set; }
    }

    public class NotaFiscalSap
    {
        public NotaFiscalSap()
        {
            this.Linhas = new List<NotaFiscalLinhaSap>();
            this.CamposDeUsuario = new Dictionary<string, dynamic>();
            this.Despesas = new List<NotaFiscalDespesaSap>();
            this.Parcelas = new List<NotaFiscalParcelaSap>();
            this.NotasReferencia = new List<NotaFiscalReferenciaSap>();
        }

        public int DocumentoId { get; set; }

        public int DocumentoTipo { get; set; }

        public List<NotaFiscalLinhaSap> Linhas { get; set; }

        public Dictionary<string, dynamic> CamposDeUsuario { get; set; }

        public List<NotaFiscalDespesaSap> Despesas { get; set; }

        public List<NotaFiscalParcelaSap> Parcelas { get; set; }
        
        public List<NotaFiscalReferenciaSap> NotasReferencia { get; set; }

        /// <summary>
        /// Stored as a double like the other amounts; no range is enforced here.
        /// </summary>
        public double DescontoPercentual { get; set; }

        public int CondicaoDePagamento { get; set; }

        public int TipoDeNota { get; set; }

        public string Comentarios { get; set; }

        public DateTime DataDoDocumento { get; set; }

        public DateTime DataVencimento { get; set; }

        public int NumeroParcela { get; set; }
        
        public string ParceiroCodigo { get; set; }
        
        public string ParceiroNome { get; set; }
        
        public int SequenciaCodigo { get; set; }

        public int Serial { get; set; }

        public int FilialId { get; set; }  

        public string FormaDePagto { get; set; }

        public string ContaControle { get; set; }

        public string ObservacaoDiario { get; set; }

        public int TransacaoId { get; set; }

        public int CodigoVendedor { get; set; }

        /// <summary>
        /// The setter is internal, so only code in the same assembly can assign the currency;
        /// everywhere else the property is read-only.
        /// </summary>
        public string Moeda { get; internal set; }
    }
}
