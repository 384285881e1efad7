using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// The approval rule of the payment orders, through ServicoAprovacaoPagamento with its
    /// repositories and services faked: the approver's model line, value limit and earlier
    /// signatures decide which orders get a signature, and an order opens on its last one.
    /// </summary>
    public class AprovacaoDeOrdemDePagamentoTests
    {
        private readonly DependenciasFalsas<ServicoAprovacaoPagamento> _falsos = new DependenciasFalsas<ServicoAprovacaoPagamento>();
        private readonly List<AssinaturasAprovacao> _assinaturasGravadas = new List<AssinaturasAprovacao>();
        private readonly List<OrdemDePagamento> _ordensGravadas = new List<OrdemDePagamento>();

        public AprovacaoDeOrdemDePagamentoTests()
        {
            var transacao = M<IControleDeTransacao>();
            transacao.Setup(t => t.Crie()).Returns(transacao.Object);
            M<ITodasAsOrdensDePagamento>().Setup(t => t.Atualizar(It.IsAny<List<OrdemDePagamento>>()))
                .Callback<List<OrdemDePagamento>>(o => _ordensGravadas.AddRange(o));
            M<ITodasAsAssinaturasAprovacao>().Setup(t => t.Incluir(It.IsAny<List<AssinaturasAprovacao>>()))
                .Callback<List<AssinaturasAprovacao>>(a => _assinaturasGravadas.AddRange(a));
        }

        private Mock<T> M<T>() where T : class => _falsos.M<T>();

        private void Modelo(TiposDeAprovacoesEnum tipo, decimal limite, int assinaturasExigidas)
        {
            var modelo = new AdministracaoAprovacao { DataVigencia = new DateTime(2024, 1, 1), QuantidadeAssinaturaOrdem = assinaturasExigidas };
            modelo.Linhas.Add(new AdministracaoAprovacaoLinha { Usuario = "ana", TiposDeAprovacoesEnum = tipo, ValorLimiteOrdem = limite });
            M<IServicoAdministracaoAprovacao>().Setup(s => s.ObterAdmAprovacaoDataAtual()).Returns(modelo);
        }

        private static OrdemDePagamento Ordem(int codigo, decimal valor, int assinaturas) => new OrdemDePagamento
        {
            Codigo = codigo, ValorTotal = valor, TotalAssinaturas = assinaturas,
            DataDeCriacao = new DateTime(2024, 3, 1), Status = StatusDaOrdemDePagamentoEnum.AguardandoAprovacao
        };

        [Fact]
        public void Assina_as_ordens_dentro_do_limite_e_recusa_as_demais()
        {
            Modelo(TiposDeAprovacoesEnum.Ordem, limite: 1000m, assinaturasExigidas: 2);
            var ordens = new List<OrdemDePagamento> { Ordem(1, 500m, 1), Ordem(2, 1500m, 0), Ordem(3, 100m, 0), Ordem(4, 900m, 0) };
            M<IServicoDeOrdemDePagamento>().Setup(s => s.ObterPor(It.IsAny<IFiltraOrdemDePagamento[]>())).Returns(ordens);
            M<ITodasAsAssinaturasAprovacao>().Setup(t => t.ObterPor(It.IsAny<List<string>>(), "ana"))
                .Returns(new List<AssinaturasAprovacao> { new AssinaturasAprovacao { CodigoDocumento = "OP3", NomeUsuario = "ana" } });

            var erro = Assert.Throws<Exception>(() => _falsos.Servico.AprovarOrdemPagamento(ordens, "ana"));

            // Over the limit (2) and already signed by the same approver (3) are refused.
            Assert.Contains("[2,3]", erro.Message);
            Assert.Equal(new[] { 1, 4 }, _ordensGravadas.Select(o => o.Codigo));
            Assert.Equal(new[] { "OP1", "OP4" }, _assinaturasGravadas.Select(a => a.CodigoDocumento));
            // The second of two signatures opens the order; the first leaves it waiting.
            Assert.Equal(StatusDaOrdemDePagamentoEnum.Aberto, ordens[0].Status);
            Assert.Equal(StatusDaOrdemDePagamentoEnum.AguardandoAprovacao, ordens[3].Status);
            Assert.Equal(1, ordens[3].TotalAssinaturas);
        }

        [Theory]
        [InlineData(TiposDeAprovacoesEnum.Previsao, "ana", "não tem permissão")]
        [InlineData(TiposDeAprovacoesEnum.Ordem, "rui", "não tem permissão")]
        [InlineData(TiposDeAprovacoesEnum.Ordem, "ana", "data de vigência")]
        public void Recusa_sem_permissao_ou_antes_da_vigencia_sem_assinar_nada(TiposDeAprovacoesEnum tipo, string usuario, string motivo)
        {
            Modelo(tipo, limite: 1000m, assinaturasExigidas: 1);
            var ordem = Ordem(1, 10m, 0);
            ordem.DataDeCriacao = new DateTime(2023, 12, 31);
            M<IServicoDeOrdemDePagamento>().Setup(s => s.ObterPor(It.IsAny<IFiltraOrdemDePagamento[]>())).Returns(new List<OrdemDePagamento> { ordem });

            var erro = Assert.Throws<Exception>(() => _falsos.Servico.AprovarOrdemPagamento(new List<OrdemDePagamento> { ordem }, usuario));

            Assert.Contains(motivo, erro.Message);
            Assert.Empty(_assinaturasGravadas);
            Assert.Equal(0, ordem.TotalAssinaturas);
        }
    }
}
