/*
 * Drives ServicoAprovacaoPagamento with every dependency mocked through DependenciasFalsas. The
 * constructor records each batch of orders passed to Atualizar and each batch of signatures passed
 * to Incluir, and makes Crie return the transaction mock itself. Each test sets up an approval
 * model with Modelo or by hand, the orders or bills the service looks up, then calls approve,
 * reject or list. It checks the exception message, what was recorded, and the status and signature
 * count left on the entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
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
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so these fakes and lists never
        /// carry over between tests.
        /// </summary>
        private readonly DependenciasFalsas<ServicoAprovacaoPagamento> _falsos = new DependenciasFalsas<ServicoAprovacaoPagamento>();
        private readonly List<AssinaturasAprovacao> _assinaturasGravadas = new List<AssinaturasAprovacao>();
        private readonly List<OrdemDePagamento> _ordensGravadas = new List<OrdemDePagamento>();

        public AprovacaoDeOrdemDePagamentoTests()
        {
            // Crie returns the same mock, so any transaction the service creates is this one.
            var transacao = M<IControleDeTransacao>();
            transacao.Setup(t => t.Crie()).Returns(transacao.Object);
            // The callback appends every batch, so several calls add up in call order.
            M<ITodasAsOrdensDePagamento>().Setup(t => t.Atualizar(It.IsAny<List<OrdemDePagamento>>()))
                .Callback<List<OrdemDePagamento>>(o => _ordensGravadas.AddRange(o));
            M<ITodasAsAssinaturasAprovacao>().Setup(t => t.Incluir(It.IsAny<List<AssinaturasAprovacao>>()))
                .Callback<List<AssinaturasAprovacao>>(a => _assinaturasGravadas.AddRange(a));
        }

        /// <summary>
        /// Forwards to _falsos.M&lt;T&gt;, so setups here read as M&lt;...&gt;().Setup(...).
        /// </summary>
        private Mock<T> M<T>() where T : class => _falsos.M<T>();

        /// <summary>
        /// Builds a model in force from 1 Jan 2024 with one line, for user "ana", of the given type
        /// and order limit. QuantidadeAssinaturaOrdem is the number of signatures an order needs.
        /// </summary>
        private void Modelo(TiposDeAprovacoesEnum tipo, decimal limite, int assinaturasExigidas)
        {
            var modelo = new AdministracaoAprovacao { DataVigencia = new DateTime(2024, 1, 1), QuantidadeAssinaturaOrdem = assinaturasExigidas };
            modelo.Linhas.Add(new AdministracaoAprovacaoLinha { Usuario = "ana", TiposDeAprovacoesEnum = tipo, ValorLimiteOrdem = limite });
            M<IServicoAdministracaoAprovacao>().Setup(s => s.ObterAdmAprovacaoDataAtual()).Returns(modelo);
        }

        /// <summary>
        /// The order is created on 1 Mar 2024, after the model takes effect, and is awaiting
        /// approval with the given number of signatures already made.
        /// </summary>
        private static OrdemDePagamento Ordem(int codigo, decimal valor, int assinaturas) => new OrdemDePagamento
        {
            Codigo = codigo, ValorTotal = valor, TotalAssinaturas = assinaturas,
            DataDeCriacao = new DateTime(2024, 3, 1), Status = StatusDaOrdemDePagamentoEnum.AguardandoAprovacao
        };

        [Fact]
        public void Assina_as_ordens_dentro_do_limite_e_recusa_as_demais()
        {
            // The limit is 1000 and 2 signatures are needed. Order 1 (500, 1 signature) gets its
            // second and opens. Order 2 (1500) is over the limit. Order 3 already has ana's "OP3"
            // signature. Order 4 (900) gets its first signature.
            Modelo(TiposDeAprovacoesEnum.Ordem, limite: 1000m, assinaturasExigidas: 2);
            var ordens = new List<OrdemDePagamento> { Ordem(1, 500m, 1), Ordem(2, 1500m, 0), Ordem(3, 100m, 0), Ordem(4, 900m, 0) };
            M<IServicoDeOrdemDePagamento>().Setup(s => s.ObterPor(It.IsAny<IFiltraOrdemDePagamento[]>())).Returns(ordens);
            M<ITodasAsAssinaturasAprovacao>().Setup(t => t.ObterPor(It.IsAny<List<string>>(), "ana"))
                .Returns(new List<AssinaturasAprovacao> { new AssinaturasAprovacao { CodigoDocumento = "OP3", NomeUsuario = "ana" } });

            // The exception is thrown after the accepted orders and signatures are recorded, so
            // the checks below still see them.
            var erro = Assert.Throws<Exception>(() => _falsos.Servico.AprovarOrdemPagamento(ordens, "ana"));

            // Over the limit (2) and already signed by the same approver (3) are refused.
            Assert.Contains("[2,3]", erro.Message);
            Assert.Equal(new[] { 1, 4 }, _ordensGravadas.Select(o => o.Codigo));
            // Each signature's document code is "OP" followed by the order code.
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
            // Cases: a Previsao line gives no permission for orders; "rui" has no line at all; ana
            // with an Ordem line meets an order created on 31 Dec 2023, before the model takes
            // effect on 1 Jan 2024.
            Modelo(tipo, limite: 1000m, assinaturasExigidas: 1);
            var ordem = Ordem(1, 10m, 0);
            ordem.DataDeCriacao = new DateTime(2023, 12, 31);
            M<IServicoDeOrdemDePagamento>().Setup(s => s.ObterPor(It.IsAny<IFiltraOrdemDePagamento[]>())).Returns(new List<OrdemDePagamento> { ordem });

            // In the two permission cases the order is also dated before the model takes effect,
            // so the permission message takes precedence over the date message.
            var erro = Assert.Throws<Exception>(() => _falsos.Servico.AprovarOrdemPagamento(new List<OrdemDePagamento> { ordem }, usuario));

            Assert.Contains(motivo, erro.Message);
            Assert.Empty(_assinaturasGravadas);
            // A refused order keeps its count of 0, and no signature is recorded.
            Assert.Equal(0, ordem.TotalAssinaturas);
        }

        [Fact]
        public void Assina_a_ordem_criada_no_dia_da_vigencia()
        {
            Modelo(TiposDeAprovacoesEnum.Ordem, limite: 1000m, assinaturasExigidas: 1);
            var ordem = Ordem(1, 10m, 0);
            // The model takes effect at midnight on 1 Jan 2024, and this order was created at
            // 15:00 that same day. It is still signed, so a creation time later that day is not
            // treated as after the start.
            ordem.DataDeCriacao = new DateTime(2024, 1, 1, 15, 0, 0);
            M<IServicoDeOrdemDePagamento>().Setup(s => s.ObterPor(It.IsAny<IFiltraOrdemDePagamento[]>())).Returns(new List<OrdemDePagamento> { ordem });

            _falsos.Servico.AprovarOrdemPagamento(new List<OrdemDePagamento> { ordem }, "ana");

            // With one signature required, this first signature opens the order.
            Assert.Equal(new[] { "OP1" }, _assinaturasGravadas.Select(a => a.CodigoDocumento));
            Assert.Equal(StatusDaOrdemDePagamentoEnum.Aberto, ordem.Status);
        }

        [Fact]
        public void Reprova_so_as_previsoes_aguardando_aprovacao()
        {
            // Bill 1 is awaiting approval and bill 2 is already approved. Both documents come from
            // "PRE" and are matched to the bills by CodigoChave.
            Modelo(TiposDeAprovacoesEnum.Previsao, limite: 1000m, assinaturasExigidas: 1);
            var pendente = new Boleto { BoeKey = 1, BoletoSituacaoEnum = BoletoSituacao.AguardandoAprovacao };
            var aprovada = new Boleto { BoeKey = 2, BoletoSituacaoEnum = BoletoSituacao.Aprovado };
            M<IServicoDePagamento>().Setup(s => s.ObterPor(It.IsAny<List<long>>())).Returns(new List<Boleto> { pendente, aprovada });
            var canceladas = new List<Boleto>();
            M<IServicoDePagamento>().Setup(s => s.Cancelar(It.IsAny<List<Boleto>>(), It.IsAny<Action<ProgressoServicoPagamento>>()))
                .Callback<List<Boleto>, Action<ProgressoServicoPagamento>>((b, _) => canceladas.AddRange(b));
            var documentos = new List<DocumentoAprovacaoPagamento>
            {
                new DocumentoAprovacaoPagamento { CodigoChave = 1, Numero = "1", OrigemPag = "PRE" },
                new DocumentoAprovacaoPagamento { CodigoChave = 2, Numero = "2", OrigemPag = "PRE" }
            };

            var erro = Assert.Throws<Exception>(() => _falsos.Servico.ReprovarDocumentos(documentos, "ana", "duplicada"));

            Assert.Contains("[2]", erro.Message);
            // Only the pending bill is cancelled, and the approved one is named in the exception
            // as "[2]".
            Assert.Equal(new[] { 1 }, canceladas.Select(b => b.BoeKey));
        }

        [Fact]
        public void Lista_as_previsoes_da_filial_sem_limite_proprio_pelo_limite_geral()
        {
            // Ana's Previsao line has a general limit of 1000. Branch 1 has its own limit of 500,
            // and branch 2 has 0.
            var modelo = new AdministracaoAprovacao { DataVigencia = new DateTime(2024, 1, 1) };
            var linha = new AdministracaoAprovacaoLinha { Usuario = "ana", TiposDeAprovacoesEnum = TiposDeAprovacoesEnum.Previsao, ValorLimitePrevisao = 1000m };
            linha.Filiais.Add(new AdministracaoAprovacaoLinhaFilial { FilialCodigo = 1, ValorLimitePrevisao = 500m });
            linha.Filiais.Add(new AdministracaoAprovacaoLinhaFilial { FilialCodigo = 2, ValorLimitePrevisao = 0m });
            modelo.Linhas.Add(linha);
            M<IServicoAdministracaoAprovacao>().Setup(s => s.ObterAdmAprovacaoDataAtual()).Returns(modelo);
            M<IServicoDePagamento>().Setup(s => s.ObterPor(It.IsAny<FiltroBoletoPagamento>())).Returns(new List<Boleto>
            {
                new Boleto { BoeKey = 1, BoeNum = 1, CodigoDoContrato = 10, BoeSum = 400m, DueDate = new DateTime(2024, 3, 1) },
                new Boleto { BoeKey = 2, BoeNum = 2, CodigoDoContrato = 20, BoeSum = 800m, DueDate = new DateTime(2024, 3, 1) }
            });
            M<IServicoDoContrato>().Setup(s => s.ObterPor(It.IsAny<IFiltraContratoBancarioDePagamento[]>(), It.IsAny<bool>())).Returns(new List<ContratoBancarioDePagamento>
            {
                new ContratoBancarioDePagamento { Codigo = 10, CodigoDaFilial = 1 },
                new ContratoBancarioDePagamento { Codigo = 20, CodigoDaFilial = 2 }
            });

            var documentos = _falsos.Servico.ObterDisponiveisAprovacao(new FiltroAprovacaoPagamento { Usuario = "ana", OrigemAprovacao = EnumOrigemAprovacaoPagamento.PrevisaoPagamento });

            // Bill 1 (400, contract 10 in branch 1) is within 500. Bill 2 (800, contract 20 in
            // branch 2) has a 0 branch limit, so the general 1000 applies and 800 passes. Both are
            // therefore listed.
            Assert.Equal(new[] { 1, 2 }, documentos.Select(d => d.CodigoChave));
        }
    }
}
