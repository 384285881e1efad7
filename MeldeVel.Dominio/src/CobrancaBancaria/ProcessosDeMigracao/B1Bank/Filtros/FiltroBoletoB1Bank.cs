/*
 * Search criteria for boletos: id, branch and status lists, document and due-date ranges, a type
 * and a carteira code.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
   public class FiltroBoletoB1Bank
   {
       /// <summary>
       /// Starts the three lists empty rather than null; the date bounds are nullable, so each
       /// bound can be left unset.
       /// </summary>
       public  FiltroBoletoB1Bank()
       {
           BoletoIds = new List<int>();
           FilialIds = new List<int>();
           StatusIds = new List<int>();
       }
       public List<int> BoletoIds { get; set; }
       public string Tipo { get; set; }
       public List<int> FilialIds { get; set; }
       public DateTime? DataDocumentoInicial { get; set; }
       public DateTime? DataDocumentoFinal { get; set; }
       public DateTime? VencimentoInicial { get; set; }
       public DateTime? VencimentoFinal { get; set; }
       public string CarteiraCodigo { get; set; }
       public List<int> StatusIds { get; set; }
   }
}
