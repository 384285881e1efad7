/*
 * Settings of a card consolidator. These include its type and layout flag, its communication and
 * authentication types with enum views over int fields, import and reconciliation switches, an
 * auto-reconciliation day count, and its lists of adjustment reasons, operators and brands. The
 * list properties have no initializer, so they stay null until assigned.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ConciliacaoDeCartao.TiposDeAutenticacao;
using MeldeVel.Infra.Tipos;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao
{
    public class ConsolidadorDeCartao
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public int Tipo { get; set; }
        public int TemLayout { get; set; }
        /// <summary>
        /// Any positive TemLayout counts as its own layout. For example, 1 or 2 give true, while 0
        /// or -1 give false.
        /// </summary>
        public bool EhLayoutProprio => TemLayout > 0;
        public int TipoDeComunicacao { get; set; }

        /// <summary>
        /// The enum only views the stored int. Setting it writes the cast int, and reading casts
        /// back without checking, so an int with no matching member round-trips unchanged.
        /// </summary>
        public MeldeVel.Infra.Tipos.TiposDeComunicacao.TipoDeComunicacaoEnum TipoDeComunicacaoEnum
        {
            get => (MeldeVel.Infra.Tipos.TiposDeComunicacao.TipoDeComunicacaoEnum) TipoDeComunicacao;
            set => TipoDeComunicacao = (int) value;
        }

        public int TipoDeAutenticacao { get; set; }

        public TipoDeAutenticacaoEnum TipoDeAutenticacaoEnum
        {
            get => (TipoDeAutenticacaoEnum) TipoDeAutenticacao;
            set => TipoDeAutenticacao = (int) value;
        }

        public List<MotivoDeAjusteDaOperadora> MotivosAjustes { get; set; }
        public bool NaoImportarDetalheDeVenda { get; set; }
        public bool PermitirAlterarMovimentoCartao { get; set; }
        public bool ImportacaoPeloServico { get; set; }
        public bool ConciliarPeloServico { get; set; }
        /// <summary>
        /// ValidadorConsolidadorDeCartao rejects negative values here, and 0 is accepted.
        /// </summary>
        public int DiasParaConciliacaoAutomatica { get; set; }
        public string DiretorioParaRetorno { get; set; }
        public bool UsarContaContabilMotivoAjuste { get; set; }
        public bool NaoValidarDataNaConciliacao { get; set; }
        public List<OperadoraDeCartao> Operadoras { get; set; }
        public List<BandeiraDaOperadora> Bandeiras { get; set; }
        public bool AgruparParcelaLiquidada { get; set; }
        public bool EstornarTarifaNoAjusteDebito { get; set; }
    }
}
