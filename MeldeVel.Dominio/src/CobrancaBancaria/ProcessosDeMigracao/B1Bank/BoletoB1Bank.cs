/*
 * Holds a boleto with its installment rows and derives one status from the boleto's flag strings.
 * StatusEnum checks its rules in a fixed order and returns the first that matches, falling back to
 * Cancelado or Pendente. Each flag is compared with the strings that SimNaoClasse produces for Sim
 * and Nao, so a flag holding any other value satisfies neither side of a check.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Comum;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;


namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank
{
   /// <summary>
   /// Flags such as Gerado or Liquidado are strings rather than booleans, and they feed StatusEnum.
   /// The constructor starts Parcelas empty.
   /// </summary>
   public class BoletoB1Bank
   {
       public  BoletoB1Bank()
       {
           Parcelas = new List<BoletoParcelaB1Bank>();
       }
       
       public int Codigo { get; set; }
       public string Gerado { get; set; }
       public string Enviado { get; set; }
       public string Confirmado { get; set; }
       public string Liquidado { get; set; }
       public string Rejeitado { get; set; }
       public string Cancelado { get; set; }
       public string BaixaManual { get; set; }
       public string LiquidacaoCartorio { get; set; }
       public string Descontado { get; set; }
       public string NossoNumero { get; set; }
       public string NumeroControle { get; set; }
       public string TipoDocumento { get; set; }
       public int DocumentoId { get; set; }
       public string SerialNf { get; set; }
       public string ParceiroCodigo { get; set; }
       public string ParceiroNome  { get; set; }
       public string CodCarteira { get; set; }
       public int FilialId { get; set; }
       public DateTime DataVencimento { get; set; }
       public DateTime DataLancamento { get; set; }
       public int ParcelaId { get; set; }
       public decimal ValorParcela { get; set; }
       public decimal ValorDesconto { get; set; }
       public decimal ValorDocumento { get; set; }
       public string LinhaDigitavel { get; set; }
       public string Observacao { get; set; }
       public int ContaReceberId { get; set; }
       public string ParcelaAgrupada { get; set; }
       public DateTime DataGeracao { get; set; }
       public string NumeroNfse { get; set; }
       public string EspecieCod { get; set; }
       public string Especie { get; set; }
       public decimal ImpostoRetido { get; set; }

       /// <summary>
       /// Rule order matters because the conditions overlap. For example, Gerado, Enviado and
       /// Confirmado all Sim with every other flag Nao matches the Confirmado rule. The same boleto
       /// with Descontado set to Sim fails that rule and reaches the Descontado rule.
       /// </summary>
       public StatusDeBoletoEnum StatusEnum
       {
           get
           {
               if (Gerado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Enviado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && Confirmado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && Liquidado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && BaixaManual == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && LiquidacaoCartorio == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao))
                   return StatusDeBoletoEnum.Gerado;
               
               if (Gerado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Enviado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Confirmado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && Liquidado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && BaixaManual == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && LiquidacaoCartorio == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao))
                   return StatusDeBoletoEnum.Enviado;
               
               // Unlike the first two rules, this one ignores Enviado, and it requires Descontado
               // to be Nao.
               if (Gerado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   &&  Confirmado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Liquidado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && BaixaManual == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && LiquidacaoCartorio == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && Descontado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao))
                   return StatusDeBoletoEnum.Confirmado;
               
               // Any boleto with Liquidado or BaixaManual set to Sim ends here, because each
               // earlier rule requires both to be Nao. This also puts it ahead of the Descontado
               // and LiquidacaoCartorio rules.
               if ( Liquidado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   ||  BaixaManual == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim))
                   return StatusDeBoletoEnum.Liquidado;
               
               if (Gerado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Enviado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Confirmado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Descontado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Liquidado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && BaixaManual == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao) 
                   && LiquidacaoCartorio == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Nao)) 
                   return StatusDeBoletoEnum.Descontado;
               
               // LiquidacaoCartorio set to Sim after Gerado, Enviado and Confirmado are Sim maps
               // to TituloJaBaixado.
               if (Gerado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Enviado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Confirmado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && LiquidacaoCartorio == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim))
                   return StatusDeBoletoEnum.TituloJaBaixado;
               
               // Rejeitado is checked after all the rules above, so it applies only when none of
               // them matched.
               if (Gerado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Enviado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) 
                   && Rejeitado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim))
                   return StatusDeBoletoEnum.Rejeitado;
               
               // When no rule matched, Cancelado set to Sim gives Cancelado and any other value
               // gives Pendente.
               return Cancelado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) ? StatusDeBoletoEnum.Cancelado : StatusDeBoletoEnum.Pendente;
           }
       }

       public string Agrupado { get; set; }
       
       /// <summary>
       /// True only when Agrupado equals the Sim string.
       /// </summary>
       public bool ParcelasAgrupadas => Agrupado == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim);
       public decimal ValorTotal { get; set; }
       public ContratoBancario Contrato { get; set; }
       public List<BoletoParcelaB1Bank> Parcelas { get; set; }
   }
   
    /// <summary>
    /// One installment tied to its boleto through BoletoId. Unlike the boleto, it stores the
    /// document type as an int.
    /// </summary>
    public class BoletoParcelaB1Bank
    {
        public int BoletoId { get; set; }
        public int DocumentoId { get; set; }
        public int DocumentoTipo { get; set; }
        public int ParcelaId { get; set; }
        public string SerialNf { get; set; }
        public decimal ValorParcela { get; set; }
        public int FilialId { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
    }
}
