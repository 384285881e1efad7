/*
 * Plain data holder for a carteira record: bank account, remittance and return directories and
 * layouts, the nosso número range, ledger accounts, and interest, fine and discount settings, with
 * its layouts in LayoutsB1Bank.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank
{
    public class CarteiraB1Bank
    {
        /// <summary>
        /// Starts LayoutsB1Bank empty so that layouts can be added directly.
        /// </summary>
        public CarteiraB1Bank()
        {
            LayoutsB1Bank = new List<CarteiraLayoutB1Bank>();
        }
        public int Id { get; set; }
        
        public string Codigo { get; set; }
        public DateTime DataCriacao { get; set; }
        public string Descricao { get; set; }
        public int Tipo { get; set; }
        public string Convenio { get; set; }
        public string DiretorioRemessa { get; set; }
        public string DiretorioRetorno { get; set; }
        public string LayoutRemessa { get; set; }
        public string LayoutRetorno { get; set; }
        public string InstrucaoCaixa { get; set; }
        public int SeqRemessa { get; set; }
        public string NomeArquivo { get; set; }
        public string ComplArquivo { get; set; }
        public int FilialId { get; set; }

        public string CodigoBanco { get; set; }
        public string Agencia { get; set; }
        public string Conta { get; set; }
        public string BancoGeraNossoNumero { get; set; }
        /// <summary>
        /// The nosso número range and the last number used are kept as strings, so any comparison
        /// or arithmetic on them needs a conversion first.
        /// </summary>
        public string NossoNumeroIni { get; set; }
        public string NossoNumeroFim { get; set; }
        public string UltimoNossoNumero { get; set; }
        public string ContaContabilBanco { get; set; }
        public string ContaContabilDespesas { get; set; }
        public string BaixaNaContaBanco { get; set; }
        public string ContaContabilBaixa { get; set; }
        public string ContaContabilDesconto { get; set; }
        public string ContaContabilTaxas { get; set; }
        public int TipoDataBaixa { get; set; }
        public string BancoEmiteBoleto { get; set; }
        public string Layout { get; set; }
        public string SomaTaxa { get; set; }
        public string TipoEndereco { get; set; }
        public string TipoCarteira { get; set; }
        /// <summary>
        /// Discount, interest and fine each have both a percentage field and a fixed-value field;
        /// nothing here decides which one applies.
        /// </summary>
        public decimal PercDesc { get; set; }
        public decimal PercJuros { get; set; }
        public decimal PercMulta { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorJuros { get; set; }
        public decimal ValorMulta { get; set; }
        public List<CarteiraLayoutB1Bank> LayoutsB1Bank { get; set; } 
        public string NumeroCarteira { get; set; }
        public int DiasParaJuros { get; set; }
        public int DiasParaMulta { get; set; }
    }
}
