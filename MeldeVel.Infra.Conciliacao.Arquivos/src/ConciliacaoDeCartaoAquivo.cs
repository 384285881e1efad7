/*
 * Represents one card reconciliation file and drives its reading. LeiaRetornoConciliacao asks
 * ObtenhaLeitorDeArquivoDeRetorno for a reader. That method resolves the layout code and operator,
 * detecting them from the file when no layout code is set, then looks up the matching layout among
 * all known ones and gets a reader for it from the factory. The reader is pointed back at this
 * object and then reads PathArquivo, so PathArquivo must be set before reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System.IO;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao
{
    public class ConciliacaoDeCartaoAquivo : IConciliacaoCartaoArquivo, IConciliacaoCartao
    {
        private readonly IServicoDeLayoutDeConciliacaoDeCartao _servicoDeLayoutDeConciliacaoDeCartao;
        private readonly IConciliacaoDeCartaoIdentificaLayout _conciliacaoDeCartaoIdentificaLayout;

        public string LayoutDeConciliacaoDeCartao { get; set; }
        public string Operadora { get; set; }
        public string NomeDoArquivo { get; set; }
        public string PathArquivo { get; set; }
        public DateTime DataEHoraDoArquivo { get; set; }
        public TipoDeConciliacao TipoDeConciliacao { get; set; }
        public TipoDeProcessamentoEnum TipoDeProcessamentoEnum { get; set; }
        public List<TransacaoDeCartao> TransacaoDeCartao { get; set; }
        public string WsUrl { get; set; }
        public string WsUsuario { get; set; }
        public string WsSenha { get; set; }
        public string WsChaveDeAutorizacao { get; set; }
        public DateTime DataDeOperacao { get; set; }
        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; set; }
        public TipoDeAutenticacaoGenerico TipoDeAutenticacao { get; set; }
        public string WsAdquirenteId { get; set; }
        public string ContratoAdquirente { get; set; }
        public string CodigoLoja { get; set; }
        public string WsChaveAutorizacaoRawData { get; set; }
        public string WsChaveAutorizacaoEncryptedData { get; set; }
        public bool NaoImportarDetalheDeVenda { get; set; }
        public bool AgruparParcelaLiquidada { get; set; }

        public void LeiaRetornoConciliacao()
        {
            // The result returned by LeiaArquivoDeRetorno is not kept. The file name is taken
            // after reading, so a read that throws leaves NomeDoArquivo unchanged.
            ObtenhaLeitorDeArquivoDeRetorno().LeiaArquivoDeRetorno(PathArquivo);

            ObterNomeDoArquivo();
        }
        public object ObterToken()
        {
            throw new NotImplementedException();
        }
        private void ObterNomeDoArquivo()
        {
            NomeDoArquivo = new FileInfo(PathArquivo).Name;
        }

        public ConciliacaoDeCartaoAquivo(IServicoDeLayoutDeConciliacaoDeCartao servicoDeLayoutDeConciliacaoDeCartao, IConciliacaoDeCartaoIdentificaLayout conciliacaoDeCartaoIdentificaLayout)
        {
            // Starts with an empty transaction list so the list is never null right after
            // construction.
            TransacaoDeCartao = new List<TransacaoDeCartao>();
            _servicoDeLayoutDeConciliacaoDeCartao = servicoDeLayoutDeConciliacaoDeCartao;
            _conciliacaoDeCartaoIdentificaLayout = conciliacaoDeCartaoIdentificaLayout;
        }
        public BaseLeitorDeArquivosConciliacaoDeCartao ObtenhaLeitorDeArquivoDeRetorno()
        {
            var fabricaManipuladorArquivoDeLayoutCrt = FabricaDeLeitoresDeArquivoConciliacaoDeCartao.ObtenhaInstancia();

            // Detection runs only when no layout code is set. A caller that presets the layout
            // code must also set Operadora, because the lookup below matches on both.
            if (LayoutDeConciliacaoDeCartao == null)
            {
                var layout = _conciliacaoDeCartaoIdentificaLayout.IdentiLayoutDeConciliacaoDeCartao(PathArquivo);
                LayoutDeConciliacaoDeCartao = layout.CodigoDoLayout;
                Operadora = layout.OperadoraCodigo;
            }

            var todosLayouts = _servicoDeLayoutDeConciliacaoDeCartao.ObterTodosLayouts();
            // When no layout matches both code and operator, FirstOrDefault yields null, and that
            // null is what the factory receives.
            var layoutDeConciliacaoDeCartao = todosLayouts.FirstOrDefault(c => c.CodigoDoLayout == LayoutDeConciliacaoDeCartao && c.OperadoraCodigo == Operadora);

            var manipuladorArquivoConciliacaoDeCartao = fabricaManipuladorArquivoDeLayoutCrt.CrieManipuladorDeArquivo(layoutDeConciliacaoDeCartao);

            // Gives the reader a reference to this object through its ConciliacaoDeCartao
            // property.
            manipuladorArquivoConciliacaoDeCartao.ConciliacaoDeCartao = this;

            return manipuladorArquivoConciliacaoDeCartao;
        }
    }
}
