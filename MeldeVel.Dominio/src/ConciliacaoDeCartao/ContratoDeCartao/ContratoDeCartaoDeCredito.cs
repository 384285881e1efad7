/*
 * Holds one card contract's settings as a plain mutable object: contract identifiers, accounting
 * account codes, web-service connection fields, reconciliation and posting flags, cost centres and
 * four child lists. The constructor starts each child list empty, so code that adds to them right
 * after construction needs no null check. Status, OrigemConta, IdentificarComprovantePor and
 * OrigemNumeroDoComprovante store raw ints, and each has an enum-typed property that casts in both
 * directions over the same value. TarifaEditado and TarifaFixa carry LinqToDB's NotColumn
 * attribute, so that mapping leaves them out of the table's columns.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao
{
    public class ContratoDeCartaoDeCredito
    {
        /// <summary>
        /// The lists start empty, but their setters are public, so a caller can still replace any
        /// of them with null or with a shared list.
        /// </summary>
        public ContratoDeCartaoDeCredito()
        {
            TiposDeExtrato = new List<TipoDeExtratoDoContrato>();
            Produtos = new List<ProdutoDoContrato>();
            PontosDeVenda = new List<PontosDeVendaDoContrato>();
            Filiais = new List<FilialDoContrato>();
        }

        public int Codigo { get; set; }
        /// <summary>
        /// NotColumn keeps this flag and TarifaFixa out of LinqToDB column mapping, so LinqToDB
        /// neither loads nor stores them and they live only in memory.
        /// </summary>
        [LinqToDB.Mapping.NotColumn]
        public bool TarifaEditado { get; set; }
        [LinqToDB.Mapping.NotColumn]
        public decimal TarifaFixa { get; set; }
        public string Descricao { get; set; }
        public string ConsolidadorCodigo { get; set; }
        public string OperadoraCodigo { get; set; }
        public string NumeroDoContrato { get; set; }
        public DateTime DataInicio { get; set; }
        public DateTime DataCadastro { get; set; }
        public int FilialId { get; set; }
        public List<TipoDeExtratoDoContrato> TiposDeExtrato { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// This property has no storage of its own. Setting it writes Status, and reading it casts
        /// Status back. A stored int with no matching member still casts without error and gives an
        /// unnamed enum value.
        /// </summary>
        public StatusDoContratoEnum StatusEnum
        {
            get => (StatusDoContratoEnum) Status;
            set => Status = (int) value;
        }
        public int OrigemConta { get; set; }
        /// <summary>
        /// Same two-way cast as StatusEnum, over OrigemConta.
        /// </summary>
        public OrigemContaContabilCartaoEnum OrigemContaEnum
        {
            get => (OrigemContaContabilCartaoEnum) OrigemConta;
            set => OrigemConta = (int) value;
        }
        public List<ProdutoDoContrato> Produtos { get; set; }
        public List<PontosDeVendaDoContrato> PontosDeVenda { get; set; }
        public List<FilialDoContrato> Filiais { get; set; }
        public string ContaContabilProvisao { get; set; }
        public string ContaContabilBanco { get; set; }
        public string ContaContabilComissao { get; set; }
        public string ContaContabilCancelamento { get; set; }
        public string ContaContabilAluguel { get; set; }
        public string ContaContabilAntecipacao { get; set; }
        public string ContaContabilAjusteDebito { get; set; }
        public string ContaContabilAjusteCredito { get; set; }
        public int IdentificarComprovantePor { get; set; }
        /// <summary>
        /// Same two-way cast, over IdentificarComprovantePor.
        /// </summary>
        public TipoDeIdentificadorDeComprovanteEnum IdentificarComprovantePorEnum
        {
            get => (TipoDeIdentificadorDeComprovanteEnum) IdentificarComprovantePor;
            set => IdentificarComprovantePor = (int) value;
        }
        public string WsUrl { get; set; }
        public string WsUsuario { get; set; }
        public string WsSenha { get; set; }
        public string WsChaveDeAutorizacao { get; set; }
        public bool UsarDataTransacaoCartao { get; set; }
        public string CodigoLoja { get; set; }
        public bool ConciliacaoConsolidada { get; set; }
        public decimal VariacaoParaConciliacaoManual { get; set; }
        public bool RemoverZeroEsquerdaComprovante { get; set; }
        public bool ValidarValoresConciliacaoAutomatica { get; set; }
        public bool GerarComprovanteCartao { get; set; }
        public bool UsarProjetoDoEquipamento { get; set; }
        public string ContaContabilCompensacao { get; set; }
        public int CartaoCreditoId { get; set; }
        public int MetodoDePagamentoCartaoId { get; set; }
        public bool ContasReceberAgrupado { get; set; }
        public bool GerarLcmAgrupadoComprovanteCartao { get; set; }
        public string WsChaveAutorizacaoRawData { get; set; }
        public string WsChaveAutorizacaoEncryptedData { get; set; }
        public string WsCodigoDoLayout { get; set; }
        public int MatrizId { get; set; }
        public bool DepositoNaContaInformadaNoArquivo { get; set; }
        public bool GravarNrComprovanteLcmDeposito { get; set; }
        public string CentroDeCustos { get; set; }
        public string CentroDeCustos2 { get; set; }
        public string CentroDeCustos3 { get; set; }
        public string CentroDeCustos4 { get; set; }
        public string CentroDeCustos5 { get; set; }
        
        public bool HabilitarCentrosDeCustos { get; set; }
        public int OrigemNumeroDoComprovante { get; set; }
        
        /// <summary>
        /// Same two-way cast, over OrigemNumeroDoComprovante. Only the int property holds the
        /// value.
        /// </summary>
        public OrigemNumeroDoComprovanteEnum OrigemNumeroDoComprovanteEnum
        {
            get => (OrigemNumeroDoComprovanteEnum) OrigemNumeroDoComprovante;
            set => OrigemNumeroDoComprovante = (int) value;
        }
    }
}
